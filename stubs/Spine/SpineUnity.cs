// Stand-in for the Spine engine components: SkeletonDataAsset, SkeletonRenderer, SkeletonAnimation, SkeletonGraphic.
// SkeletonDataAsset.CreateRuntimeInstance(TextAsset) builds an asset from a TextAsset (kept in skeletonJSON), whose text is read
// by GetSkeletonData, one entry per line, names without spaces, other lines ignored:
//   animation <name> <duration in seconds>      e.g. "animation walk 0.5"
//   skin <name>                                 e.g. "skin default"
using System;
using System.Globalization;
using UnityEngine;

namespace Spine.Unity
{
    public delegate void UpdateBonesDelegate(ISkeletonAnimation animated);

    public interface ISkeletonAnimation
    {
    }

    public class SkeletonDataAsset : UnityEngine.Object
    {
        public TextAsset skeletonJSON;
        SkeletonData data;

        public static SkeletonDataAsset CreateRuntimeInstance(TextAsset skeletonDataFile) =>
            new SkeletonDataAsset { skeletonJSON = skeletonDataFile, name = skeletonDataFile.name };

        public void Reset() => data = null;

        public SkeletonData GetSkeletonData(bool quiet)
        {
            if (data != null || skeletonJSON == null) return data;
            data = new SkeletonData();
            foreach (string line in skeletonJSON.text.TrimStart('\uFEFF').Split('\n'))
            {
                string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                if (w.Length == 3 && w[0] == "animation") data.animations.Add(new Animation { name = w[1], duration = float.Parse(w[2], CultureInfo.InvariantCulture) });
                else if (w.Length == 2 && w[0] == "skin") data.skins.Add(new Skin { name = w[1] });
            }
            return data;
        }
    }

    // SkeletonGraphic shares this base too. Each component declares its own parameterless Update, which the engine calls
    // each frame to advance the state by Time.deltaTime.
    public class SkeletonRenderer : MonoBehaviour, ISkeletonAnimation
    {
        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);
        public delegate void InstructionDelegate(SmartMesh.Instruction instruction);

        public class SmartMesh
        {
            public class Instruction
            {
            }
        }

        public SkeletonDataAsset skeletonDataAsset;
        public float timeScale = 1;
        public Skeleton skeleton;
        public AnimationState state;

        public SkeletonDataAsset SkeletonDataAsset => skeletonDataAsset;
        public Skeleton Skeleton => skeleton;
        public AnimationState AnimationState => state;

        protected void Initialize(bool overwrite, string startAnimation, bool loop)
        {
            if (state != null && !overwrite) return;
            SkeletonData data = skeletonDataAsset == null ? null : skeletonDataAsset.GetSkeletonData(false);
            skeleton = data == null ? null : new Skeleton();
            state = data == null ? null : new AnimationState(data);
            if (data != null && data.FindAnimation(startAnimation) != null) state.SetAnimation(0, startAnimation, loop);
        }

        public void Update(float deltaTime) => state?.Update(deltaTime * timeScale);
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public bool loop;
        string animationName;

        public string AnimationName
        {
            get => animationName;
            set
            {
                // Setting a null or empty name here reaches SetAnimation and throws
                // ArgumentException, because no animation has that name. spine-unity instead
                // clears track 0 for an empty name.
                if (state != null && value != animationName) state.SetAnimation(0, value, loop);
                animationName = value;
            }
        }

        public void Initialize(bool overwrite) => Initialize(overwrite, animationName, loop);

        void Update() => Update(Time.deltaTime);
    }

    public class SkeletonGraphic : SkeletonRenderer
    {
        public string startingAnimation;
        public bool startingLoop;
        public Material material;

        public void Initialize(bool overwrite) => Initialize(overwrite, startingAnimation, startingLoop);

        void Update() => Update(Time.deltaTime);

        /// <summary>
        /// LateUpdate and UpdateMesh do nothing in this stub. In spine-unity, LateUpdate calls
        /// UpdateMesh, which rebuilds the graphic's mesh from the skeleton each frame.
        /// </summary>
        public void LateUpdate() { }

        public void UpdateMesh() { }

        public void Clear()
        {
            skeleton = null;
            state = null;
        }
    }
}
