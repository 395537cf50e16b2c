public class ResourceUpdate : SingletonTemplate<ResourceUpdate>
{
    public enum State
    {
        none = 0,
        checking = 1,
    }

    public State state;

    /// <summary>
    /// Starts the resource check; the downloading is not in the project, so it goes as far as the
    /// state that the download window reads.
    /// </summary>
    public void Enter()
    {
        state = State.checking;
    }
}
