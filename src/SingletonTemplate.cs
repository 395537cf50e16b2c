/// <summary>
/// Base of the plain singletons: the instance is made on first use.
/// </summary>
public class SingletonTemplate<T> where T : class, new()
{
    private static T mSingleton;

    public static T Singleton
    {
        get
        {
            if (mSingleton == null)
            {
                mSingleton = new T();
            }

            return mSingleton;
        }
    }
}
