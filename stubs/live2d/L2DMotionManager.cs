// Stand-in for the Live2D framework's motion manager: one motion plays at a time under its
// priority; a priority can be reserved while a motion loads. Time is the engine's simulated time.
using UnityEngine;

namespace live2d.framework
{
    public class L2DMotionManager
    {
        private int currentPriority;
        private int reservePriority;
        private AMotion motion;
        private float endTime;
        private int motionCount;

        public int getCurrentPriority()
        {
            return currentPriority;
        }

        public int getReservePriority()
        {
            return reservePriority;
        }

        /// <summary>Reserves the priority for a motion about to start; false when a motion of that
        /// priority or higher plays or is reserved.</summary>
        public bool reserveMotion(int priority)
        {
            if (priority <= reservePriority || priority <= currentPriority)
            {
                return false;
            }
            reservePriority = priority;
            return true;
        }

        public void setReservePriority(int priority)
        {
            reservePriority = priority;
        }

        /// <summary>Starts the motion in place of the playing one, freeing its reservation; returns
        /// the motion's number.</summary>
        public int startMotionPrio(AMotion motion, int priority)
        {
            endTime = Time.time + motion.duration;
            this.motion = motion;
            if (priority == reservePriority)
            {
                reservePriority = 0;
            }
            currentPriority = priority;
            return ++motionCount;
        }

        /// <summary>Sets the playing motion's parameters on the model; false when none plays. A
        /// motion past its duration ends and frees its priority.</summary>
        public bool updateParam(ALive2DModel model)
        {
            if (motion != null && Time.time >= endTime)
            {
                motion = null;
                currentPriority = 0;
            }
            if (motion == null)
            {
                return false;
            }
            foreach (var p in motion.param)
            {
                model.setParamFloat(p.Key, p.Value);
            }
            return true;
        }
    }
}
