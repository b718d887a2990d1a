// Stands in for the Unity engine: the legacy Animation component (keeps its clips and states;
// Play and CrossFade enable the named state and stop the others; the frame loop runs the
// playing states' time, and a clip that does not loop stops at its end; nothing moves).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> states = new List<AnimationState>();

        public AnimationClip clip { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState state in states)
                {
                    if (state.name == name)
                    {
                        return state;
                    }
                }
                return null;
            }
        }

        public bool isPlaying
        {
            get { return states.Exists(s => s.enabled); }
        }

        public IEnumerator GetEnumerator()
        {
            return states.ToArray().GetEnumerator();
        }

        public int GetClipCount()
        {
            return states.Count;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            states.Add(new AnimationState(clip, newName));
        }

        public void RemoveClip(string clipName)
        {
            states.RemoveAll(s => s.name == clipName);
        }

        public void RemoveClip(AnimationClip clip)
        {
            states.RemoveAll(s => s.clip == clip);
        }

        public bool Play()
        {
            return clip != null && Play(clip.name);
        }

        public bool Play(string animation)
        {
            AnimationState target = this[animation];
            if (target == null)
            {
                return false;
            }
            foreach (AnimationState state in states)
            {
                if (state != target && state.layer == target.layer)
                {
                    state.enabled = false;
                    state.weight = 0f;
                }
            }
            target.enabled = true;
            target.weight = 1f;
            // Unity's Play does not rewind a state that is already playing.
            target.time = 0f;
            EngineLoop.AddPlaying(this);
            return true;
        }

        /// <summary>
        /// Both overloads just call Play, so the switch is instant and fadeLength is ignored. Unity
        /// blends the states over the fade.
        /// </summary>
        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        public void Stop()
        {
            foreach (AnimationState state in states)
            {
                state.enabled = false;
                state.time = 0f;
            }
        }

        public void Stop(string name)
        {
            AnimationState state = this[name];
            if (state != null)
            {
                state.enabled = false;
                state.time = 0f;
            }
        }

        /// <summary>
        /// Empty here. Unity applies the current poses at once.
        /// </summary>
        public void Sample()
        {
        }

        // Runs the time of the playing states by one frame.
        internal void Advance(float deltaTime)
        {
            foreach (AnimationState state in states)
            {
                if (!state.enabled)
                {
                    continue;
                }
                state.time += deltaTime * state.speed;
                // A ClampForever state stops here too. Unity keeps it playing on its last frame.
                if (state.wrapMode != WrapMode.Loop && state.wrapMode != WrapMode.PingPong && state.time >= state.length)
                {
                    state.enabled = false;
                    state.time = 0f;
                }
            }
        }
    }
}
