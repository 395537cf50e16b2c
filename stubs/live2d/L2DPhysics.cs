// Stand-in for the Live2D framework's physics: each entry is a pendulum whose pivot the source
// parameters move; its swing angle (radians) goes to the target parameters. Steps on the engine's
// simulated time. Built from the physics JSON:
// {"physics_hair":[{"setup":{"length":L,"regist":R,"mass":M},
//   "src":[{"id":"...","scale":S,"weight":W}],"targets":[{"id":"...","scale":S,"weight":W}]}]}.
using System;
using System.Text;
using System.Text.Json;
using UnityEngine;

namespace live2d.framework
{
    public class L2DPhysics
    {
        private const float Gravity = 9.8f;
        private Hair[] hairs = new Hair[0];
        private bool started;
        private float lastTime;

        public static L2DPhysics load(byte[] buf)
        {
            return load(Encoding.UTF8.GetString(buf));
        }

        public static L2DPhysics load(char[] buf)
        {
            return load(new string(buf));
        }

        public static L2DPhysics load(string json)
        {
            var data = JsonSerializer.Deserialize<PhysicsData>(json, new JsonSerializerOptions { IncludeFields = true });
            return new L2DPhysics { hairs = data.physics_hair };
        }

        /// <summary>Steps every pendulum by the time since the last call and sets its targets.</summary>
        public void updateParam(ALive2DModel model)
        {
            float dt = started ? Time.time - lastTime : 0f;
            lastTime = Time.time;
            started = true;
            foreach (Hair h in hairs)
            {
                float pivot = 0f;
                foreach (ParamData p in h.src)
                {
                    pivot += model.getParamFloat(p.id) * p.scale * p.weight;
                }
                if (dt > 0f)
                {
                    float speed = (pivot - h.pivot) / dt;
                    float accel = (speed - h.pivotSpeed) / dt;
                    h.pivotSpeed = speed;
                    // Gravity pulls it down, the pivot's acceleration swings it, resistance damps it.
                    h.angleSpeed += (-Gravity * (float)Math.Sin(h.angle) - accel * (float)Math.Cos(h.angle)) / h.setup.length * dt
                        - h.setup.regist / h.setup.mass * h.angleSpeed * dt;
                    h.angle += h.angleSpeed * dt;
                }
                h.pivot = pivot;
                foreach (ParamData t in h.targets)
                {
                    model.setParamFloat(t.id, h.angle * t.scale * t.weight);
                }
            }
        }

        private class PhysicsData
        {
            public Hair[] physics_hair;
        }

        private class Hair
        {
            public SetupData setup;
            public ParamData[] src;
            public ParamData[] targets;
            internal float pivot;
            internal float pivotSpeed;
            internal float angle;
            internal float angleSpeed;
        }

        private class SetupData
        {
            public float length;
            public float regist;
            public float mass;
        }

        private class ParamData
        {
            public string id;
            public float scale;
            public float weight;
        }
    }
}
