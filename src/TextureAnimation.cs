/*
 * Cycles a renderer's main texture through named textures on a repeating timer. Play starts the
 * timer once, playNextFrame advances one frame each tick, and Stop cancels the timer.
 */
using UnityEngine;

public class TextureAnimation : MonoBehaviour
{
    public string[] TexBase;
    public float Interval;
    public bool AutoPlay = true;
    public bool Loop;
    public Renderer render;

    bool isPlay = false;
    int CurIndex = 0;
    int id = -1;

    void OnEnable()
    {
        if (AutoPlay)
            Play();
    }

    public void Play()
    {
        CurIndex = 0;
        // A second Play while running only rewinds to frame 0 and does not start another timer.
        if (isPlay)
            return;

        isPlay = true;
        id = LeanTweenExt.RepeatCall(Interval, playNextFrame);
    }

    bool playNextFrame()
    {
        if (!isPlay)
            return false;

        if (render == null)
        {
            isPlay = false;
            return false;
        }

        if (CurIndex < TexBase.Length)
        {
            render.material.mainTexture = ResHelper.LoadTexture(TexBase[CurIndex]);
        }

        CurIndex++;

        if (Loop)
        {
            if (CurIndex >= TexBase.Length)
                CurIndex = 0;
            return true;
        }
        else
        {
            // Without Loop, three names show frames 0, 1 and 2, then CurIndex reaches 3 and
            // playback ends. An empty array ends on the first tick.
            if (CurIndex >= TexBase.Length)
            {
                isPlay = false;
                return false;
            }
            return true;
        }
    }

    public void Stop()
    {
        isPlay = false;
        if (id != -1)
        {
            LeanTween.cancel(id);
            id = -1;
        }
    }
}
