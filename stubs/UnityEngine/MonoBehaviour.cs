// Stand-in for the Unity engine (UnityEngine): scripts, their messages, coroutines and frames.
// Host is the stand-in's own side: one Host.Frame() call runs one frame, as the engine's loop would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal static readonly List<MonoBehaviour> sLive = new List<MonoBehaviour>();
        internal bool mAwake;
        internal bool mStarted;
        private List<Routine> mRoutines;

        internal void Born()
        {
            mAwake = mStarted = false;
            mRoutines = new List<Routine>();
            sLive.Add(this);
        }

        /// <summary>Awake (first time) and OnEnable when the object turns active; OnDisable when it turns inactive.</summary>
        internal void Activated(bool active)
        {
            if (active)
            {
                if (!mAwake)
                {
                    mAwake = true;
                    Send("Awake");
                }
                if (enabled)
                    Send("OnEnable");
            }
            else
            {
                if (enabled && mAwake)
                    Send("OnDisable");
                mRoutines.Clear();
            }
        }

        internal override void Destroyed()
        {
            base.Destroyed();
            sLive.Remove(this);
            if (mAwake)
                Send("OnDestroy");
        }

        /// <summary>Calls the message method of that name, private ones too, as Unity does.</summary>
        internal void Send(string message)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    ((Action)Delegate.CreateDelegate(typeof(Action), this, method))();
                    return;
                }
            }
        }

        /// <summary>Runs the routine up to its first yield; the frames resume it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var started = new Routine { Body = routine };
            if (started.Step())
                mRoutines.Add(started);
        }

        internal void Resume(bool endOfFrame)
        {
            foreach (Routine routine in mRoutines.ToArray())
            {
                if (routine.EndOfFrame == endOfFrame && Time.frameCount >= routine.Frame && Time.time >= routine.Time && !routine.Step())
                    mRoutines.Remove(routine);
            }
        }

        class Routine
        {
            public IEnumerator Body;
            public bool EndOfFrame;
            public int Frame;
            public float Time;

            /// <summary>Moves on to the next yield and notes when to resume; false once the routine ends.</summary>
            public bool Step()
            {
                if (!Body.MoveNext())
                    return false;
                EndOfFrame = Body.Current is WaitForEndOfFrame;
                Frame = UnityEngine.Time.frameCount + (EndOfFrame ? 0 : 1);
                var wait = Body.Current as WaitForSeconds;
                Time = UnityEngine.Time.time + (wait == null ? 0f : wait.Seconds);
                return true;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Time
    {
        public static int frameCount { get; internal set; }
        public static float time { get; internal set; }

        public static float deltaTime
        {
            get { return 1f / 60f; }
        }
    }

    public static class Host
    {
        /// <summary>Assets that Resources.Load finds, by path.</summary>
        public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();

        /// <summary>
        /// Runs frames: the frame count and time advance, Start runs before the first Update of each
        /// active enabled behaviour, then Update, then coroutines (WaitForEndOfFrame ones last).
        /// </summary>
        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                Time.frameCount++;
                Time.time += Time.deltaTime;
                MonoBehaviour[] live = MonoBehaviour.sLive.ToArray();
                foreach (MonoBehaviour behaviour in live)
                {
                    if (!behaviour.mStarted && behaviour.isActiveAndEnabled)
                    {
                        behaviour.mStarted = true;
                        behaviour.Send("Start");
                    }
                }
                foreach (MonoBehaviour behaviour in live)
                {
                    if (behaviour.mStarted && behaviour.isActiveAndEnabled)
                        behaviour.Send("Update");
                }
                foreach (MonoBehaviour behaviour in live)
                    behaviour.Resume(false);
                foreach (MonoBehaviour behaviour in live)
                    behaviour.Resume(true);
            }
        }
    }

    public static class Resources
    {
        /// <summary>The asset registered at path; a missing GameObject is a blank inactive placeholder named after it.</summary>
        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            if (Host.Assets.TryGetValue(path, out asset))
                return asset as T;
            if (typeof(T) != typeof(GameObject))
                return null;
            var placeholder = new GameObject(path);
            placeholder.SetActive(false);
            return placeholder as T;
        }
    }
}
