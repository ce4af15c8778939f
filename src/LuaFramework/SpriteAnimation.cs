/*
 * Plays a frame animation on the GameObject's SpriteRenderer, using numbered textures fetched by
 * name. Awake calls playAnimaTion with the inspector parameters. playAnimaTion loads the frames
 * and starts the AnimationUpdate coroutine, which shows one frame every 1/fps seconds and builds
 * one Sprite per texture. param_times sets the number of passes; a negative value loops forever
 * and zero plays nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class SpriteAnimation : MonoBehaviour
    {
        public string param_path;
        public int param_fps;
        public int param_times;
        /// <summary>
        /// Index into textures of the frame about to be shown.
        /// </summary>
        private int index;
        /// <summary>
        /// Counter of passes left, copied from param_times and decreased by AnimationUpdate.
        /// </summary>
        private int times;
        private SpriteRenderer render;
        private int fps;
        private ArrayList textures = new ArrayList();
        /// <summary>
        /// Maps each Texture2D to the Sprite built for it, so each texture's Sprite is created once
        /// and reused on later passes.
        /// </summary>
        private Hashtable sprites = new Hashtable();
        private Coroutine animationCoroutine;

        private void Awake()
        {
            this.playAnimaTion();
        }

        private IEnumerator AnimationUpdate()
        {
            this.index = 0;
            while (true)
            {
                if (this.index >= this.textures.Count)
                {
                    this.index = 0;
                    // The counter is checked only after a pass ends, so param_times 1 plays two
                    // passes (1 is decreased to 0, then 0 stops). A negative count never reaches
                    // zero, so it loops.
                    if (this.times == 0)
                    {
                        yield break;
                    }
                    if (this.times < 0)
                    {
                        this.index = 0;
                    }
                    else
                    {
                        this.times--;
                    }
                }
                Texture2D texture2d = (Texture2D) this.textures[this.index];
                Vector2 pivot = new Vector2(0.5f, 0.5f);
                Sprite sp = (this.sprites[texture2d] as Sprite) ?? Sprite.Create(texture2d, new Rect(0f, 0f, texture2d.width, texture2d.height), pivot);
                this.sprites[texture2d] = sp;
                this.render.sprite = sp;
                // For example, an fps of 10 waits 0.1 s between frames.
                yield return new WaitForSeconds(1f / this.fps);
                this.index++;
            }
        }

        public void playAnimaTion()
        {
            // With no path or with zero passes nothing is loaded, and any playback already running
            // continues.
            if ((this.param_path == null) || (this.param_times == 0))
            {
                return;
            }
            this.fps = this.param_fps;
            this.times = this.param_times;
            if (base.GetComponent<SpriteRenderer>() == null)
            {
                Debug.Log("playAnimaTion error SpriteRenderer ��� �ܹ������������");
                return;
            }
            this.render = base.GetComponent<SpriteRenderer>();
            // Frame names are the path plus a four-digit number from 0001, such as "walk0001.png".
            // Loading stops at the first missing number. Any running playback stops before the
            // new one starts.
            this.stop();
            this.textures.Clear();
            // At most 99 frames are loaded, numbered 1 to 99.
            for (int i = 1; i < 100; i++)
            {
                string fileName = string.Format(this.param_path + "{0:D4}.png", i);
                Texture texture = TeldaRexUtils.getTextureByName(fileName);
                if (texture == null)
                {
                    // A missing first frame leaves textures empty and starts no coroutine; the
                    // earlier playback has already been stopped by this point.
                    if (this.textures.Count == 0)
                    {
                        Debug.Log("playAnimaTion " + this.param_path + " null");
                        return;
                    }
                    break;
                }
                this.textures.Add(texture);
            }
            this.animationCoroutine = base.StartCoroutine(this.AnimationUpdate());
        }

        public void stop()
        {
            // Does nothing when no playback is running.
            if (this.animationCoroutine != null)
            {
                base.StopCoroutine(this.animationCoroutine);
                this.animationCoroutine = null;
            }
        }
    }
}
