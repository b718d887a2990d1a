// Stands in for the Unity engine: the state of one clip on an Animation component
// (keeps what is set; time does not run by itself). Instantiate copies it with its Animation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public class AnimationState
    {
        internal List<Transform> mixingTransforms = new List<Transform>();
        float stateSpeed = 1f;

        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
        }

        public AnimationClip clip { get; private set; }

        public string name { get; set; }

        public bool enabled { get; set; }

        public float weight { get; set; }

        public float time { get; set; }

        public int layer { get; set; }

        public WrapMode wrapMode { get; set; }

        public float speed
        {
            get { return stateSpeed; }
            set { stateSpeed = value; }
        }

        public float length
        {
            get { return clip != null ? clip.length : 0f; }
        }

        public void AddMixingTransform(Transform mix)
        {
            mixingTransforms.Add(mix);
        }

        public void RemoveMixingTransform(Transform mix)
        {
            mixingTransforms.Remove(mix);
        }
    }
}
