public class LeanTweenExt
{
    /// <summary>Calls act every time seconds until it returns false; the id is the one LeanTween.cancel takes.</summary>
    public static int RepeatCall(float time, RepeatCallAction act)
    {
        int id = 0;
        // One repeating tween of the interval: it reports 1 at the end of each turn.
        id = LeanTween.value(null, 0f, 1f, time).setRepeat(-1).setOnUpdate((float t) =>
        {
            if (t >= 1f && !act())
            {
                LeanTween.cancel(id);
            }
        }).uniqueId;
        return id;
    }
}
