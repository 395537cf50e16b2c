// Stand-in for the Live2D framework's pose: groups of parts of which one is shown at a time (the
// first whose parameter "VISIBLE:<part id>" is not 0, else the first), fading in over half a
// second while the others give way; linked parts copy their part's opacity. Built from the pose
// JSON: {"parts_visible":[{"group":[{"id":"...","link":["..."]}]}]}.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using UnityEngine;

namespace live2d.framework
{
    public class L2DPose
    {
        private const float FadeTime = 0.5f;
        private readonly List<L2DPartsParam[]> partsGroups = new List<L2DPartsParam[]>();
        private ALive2DModel lastModel;
        private float lastTime;

        public static L2DPose load(byte[] buf)
        {
            return load(Encoding.UTF8.GetString(buf));
        }

        public static L2DPose load(char[] buf)
        {
            return load(new string(buf));
        }

        public static L2DPose load(string json)
        {
            var data = JsonSerializer.Deserialize<PoseData>(json, new JsonSerializerOptions { IncludeFields = true });
            var pose = new L2DPose();
            foreach (GroupData group in data.parts_visible)
            {
                pose.addPartsGroup(Array.ConvertAll(group.group, part => new L2DPartsParam(part.id)
                {
                    link = part.link == null ? null : Array.ConvertAll(part.link, id => new L2DPartsParam(id))
                }));
            }
            return pose;
        }

        public void addPartsGroup(L2DPartsParam[] partsGroup)
        {
            partsGroups.Add(partsGroup);
        }

        public void addPartsGroup(string[] partsIds)
        {
            addPartsGroup(Array.ConvertAll(partsIds, id => new L2DPartsParam(id)));
        }

        /// <summary>Moves every group toward its shown part by the time since the last call; a new
        /// model starts from initParam.</summary>
        public void updateParam(ALive2DModel model)
        {
            if (model != lastModel)
            {
                initParam(model);
                lastModel = model;
                lastTime = Time.time;
            }
            float deltaTime = Time.time - lastTime;
            lastTime = Time.time;
            foreach (L2DPartsParam[] group in partsGroups)
            {
                normalizePartsOpacityGroup(model, group, deltaTime);
                copyOpacityOtherParts(model, group);
            }
        }

        /// <summary>Shows each group's shown part at once and hides the others.</summary>
        public void initParam(ALive2DModel model)
        {
            foreach (L2DPartsParam[] group in partsGroups)
            {
                int shown = ShownIndex(model, group);
                for (int i = 0; i < group.Length; i++)
                {
                    model.setPartsOpacity(group[i].id, i == shown ? 1f : 0f);
                }
                copyOpacityOtherParts(model, group);
            }
        }

        /// <summary>Fades the shown part in by deltaTime; the others keep at most what it leaves.</summary>
        public void normalizePartsOpacityGroup(ALive2DModel model, L2DPartsParam[] partsGroup, float deltaTime)
        {
            int shown = ShownIndex(model, partsGroup);
            float opacity = Math.Min(1f, model.getPartsOpacity(partsGroup[shown].id) + deltaTime / FadeTime);
            model.setPartsOpacity(partsGroup[shown].id, opacity);
            for (int i = 0; i < partsGroup.Length; i++)
            {
                if (i != shown)
                {
                    string id = partsGroup[i].id;
                    model.setPartsOpacity(id, Math.Min(model.getPartsOpacity(id), 1f - opacity));
                }
            }
        }

        public void copyOpacityOtherParts(ALive2DModel model, L2DPartsParam[] partsGroup)
        {
            foreach (L2DPartsParam part in partsGroup)
            {
                if (part.link == null)
                {
                    continue;
                }
                foreach (L2DPartsParam linked in part.link)
                {
                    model.setPartsOpacity(linked.id, model.getPartsOpacity(part.id));
                }
            }
        }

        private static int ShownIndex(ALive2DModel model, L2DPartsParam[] group)
        {
            for (int i = 0; i < group.Length; i++)
            {
                if (model.getParamFloat("VISIBLE:" + group[i].id) != 0f)
                {
                    return i;
                }
            }
            return 0;
        }

        private class PoseData
        {
            public GroupData[] parts_visible;
        }

        private class GroupData
        {
            public PartData[] group;
        }

        private class PartData
        {
            public string id;
            public string[] link;
        }
    }

    /// <summary>A part of a pose group, with the parts that copy its opacity.</summary>
    public class L2DPartsParam
    {
        public string id;
        public L2DPartsParam[] link;

        public L2DPartsParam(string id)
        {
            this.id = id;
        }
    }
}
