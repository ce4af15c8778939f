// Stand-in for the Spine animation runtime: skeleton data, skins and animation tracks timed by Update; there are no bones, so posing does nothing.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class SkeletonData
    {
        public List<Animation> animations = new List<Animation>();
        public List<Skin> skins = new List<Skin>();

        public Animation FindAnimation(string name) => animations.Find(a => a.name == name);
        public Skin FindSkin(string name) => skins.Find(s => s.name == name);
    }

    public class Animation
    {
        public string name;
        public float duration;
    }

    public class Skin
    {
        public string name;
    }

    public class Event
    {
    }

    public class Skeleton
    {
        public Skin skin;

        public void SetSkin(Skin newSkin) => skin = newSkin;
        public void UpdateWorldTransform() { }
        public void Update(float delta) { }
    }

    public class TrackEntry
    {
        public Animation animation;
        internal bool loop;
        internal float time;
        public event AnimationState.CompleteDelegate Complete;

        internal void OnComplete(AnimationState state, int trackIndex, int loopCount) => Complete?.Invoke(state, trackIndex, loopCount);
    }

    public class AnimationState
    {
        public delegate void StartEndDelegate(AnimationState state, int trackIndex);
        public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);
        public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

        readonly SkeletonData data;
        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public AnimationState(SkeletonData data) => this.data = data;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Animation animation = data.FindAnimation(animationName) ?? throw new ArgumentException("Animation not found: " + animationName);
            while (tracks.Count <= trackIndex) tracks.Add(null);
            return tracks[trackIndex] = new TrackEntry { animation = animation, loop = loop };
        }

        public TrackEntry GetCurrent(int trackIndex) => trackIndex < tracks.Count ? tracks[trackIndex] : null;

        // Complete is raised when a track passes the end of its animation: once, or on each loop if it loops.
        public void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry entry = tracks[i];
                if (entry == null) continue;
                int before = Loops(entry);
                entry.time += delta;
                int after = Loops(entry);
                // In this stub, Complete is raised from Update, and Apply does nothing. In the
                // Spine runtime, Complete comes from Apply, which also poses the skeleton. Example
                // here: duration 0.5, time 0.4 and delta 0.2 give 0 loops before and 1 after, so
                // Complete fires with loopCount 1.
                if (after > before && (entry.loop || before == 0)) entry.OnComplete(this, i, after);
            }
        }

        static int Loops(TrackEntry entry)
        {
            float d = entry.animation.duration;
            return d > 0 ? (int)(entry.time / d) : entry.time > 0 ? 1 : 0;
        }

        public void Apply(Skeleton skeleton) { }
    }
}
