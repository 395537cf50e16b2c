// The host's part of the engine stand-in (not engine API): it owns the scene's objects and runs
// frames of simulated time, so that code written for the engine runs in a console or a test.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 1f / 30f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        private static readonly HashSet<string> pendingClicks = new HashSet<string>();
        internal static HashSet<string> clicks = new HashSet<string>();
        private static readonly MainThreadContext context = new MainThreadContext();

        /// <summary>Runs one frame: posted callbacks, Start, Update, tweens, LateUpdate, FixedUpdate, OnGUI.</summary>
        public static void Frame()
        {
            SynchronizationContext.SetSynchronizationContext(context);
            Time.Advance(FrameTime);
            context.Drain();
            clicks = new HashSet<string>(pendingClicks);
            pendingClicks.Clear();
            var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Behaviour>()).ToList();
            foreach (var b in live.Where(Runs))
            {
                if (!b.started)
                {
                    b.started = true;
                    b.Call("Start");
                }
            }
            Each(live, "Update");
            LeanTween.update();
            Each(live, "LateUpdate");
            Each(live, "FixedUpdate");
            Each(live, "OnGUI");
            clicks.Clear();
        }

        /// <summary>Runs frames until the given simulated seconds have passed.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameTime - 0.001);
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        /// <summary>The next frame's GUILayout.Button(label) answers true.</summary>
        public static void Click(string label)
        {
            pendingClicks.Add(label);
        }

        public static void Hold(KeyCode key, bool down)
        {
            if (down)
            {
                keys.Add(key);
            }
            else
            {
                keys.Remove(key);
            }
        }

        /// <summary>Destroys every object, reloads PlayerPrefs as at a start (empty without a prefs file), clears tweens and input, and sets time to 0.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList())
            {
                Object.Destroy(o);
            }
            objects.Clear();
            PlayerPrefs.Unload();
            LeanTween.reset();
            keys.Clear();
            pendingClicks.Clear();
            clicks.Clear();
            context.Clear();
            Time.Advance(-Time.time);
            SynchronizationContext.SetSynchronizationContext(context);
        }

        private static bool Runs(Behaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeSelf;
        }

        private static void Each(List<Behaviour> live, string method)
        {
            foreach (var b in live)
            {
                if (Runs(b))
                {
                    b.Call(method);
                }
            }
        }

        /// <summary>The main thread's context: work posted from other threads runs at the next frame.</summary>
        private class MainThreadContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<(SendOrPostCallback, object)> queue = new ConcurrentQueue<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state)
            {
                queue.Enqueue((d, state));
            }

            public void Drain()
            {
                int n = queue.Count;
                while (n-- > 0 && queue.TryDequeue(out var item))
                {
                    item.Item1(item.Item2);
                }
            }

            public void Clear()
            {
                queue.Clear();
            }
        }
    }
}
