/*
 * Moves three floats together from start values to end values over a time in seconds, timed by the
 * system clock from the first Update after StartTween. Each frame it passes the current values and
 * their change since the previous frame to the Lua callBack and to the onChange event. When the
 * time is up it reports the exact end values once and sets isOver. Motion is linear unless setA
 * gives an acceleration.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    using LuaInterface;

    public class TweenValue : MonoBehaviour
    {
        private LuaInterface.LuaFunction callBack;
        private float value1;
        private float value2;
        private float value3;
        private float endValue1;
        private float endValue2;
        private float endValue3;
        /// <summary>
        /// Values reported in the previous frame, used to work out each frame's step; they start as
        /// the start values.
        /// </summary>
        private float lastValue1;
        private float lastValue2;
        private float lastValue3;
        private float time;
        /// <summary>
        /// StartTween leaves this at DateTime's default. Update sees year 1 and records the real
        /// start, so timing begins at the first frame rather than at the call.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Set when the end values are delivered; Update does nothing from then on until StartTween
        /// clears it.
        /// </summary>
        public bool isOver;
        /// <summary>
        /// Acceleration in units per second squared; zero selects linear interpolation.
        /// </summary>
        private float a;
        private float v1;
        private float v2;
        private float v3;

        public void StartTween(float value1, float value2, float value3, float endValue1, float endValue2, float endValue3, float time, LuaInterface.LuaFunction fuc)
        {
            this.value1 = value1;
            this.value2 = value2;
            this.value3 = value3;
            this.endValue1 = endValue1;
            this.endValue2 = endValue2;
            this.endValue3 = endValue3;
            this.lastValue1 = value1;
            this.lastValue2 = value2;
            this.lastValue3 = value3;
            this.time = time;
            this.callBack = fuc;
            this.isOver = false;
            this.startTime = default(DateTime);
        }

        /// <summary>
        /// Chooses start velocities so the curve still ends on target: v = (end - start - a·T²/2) /
        /// T. For example, start 0, end 10, T 2 and a 2 give v = (10 - 4) / 2 = 3, and 3·2 + 2·4/2
        /// = 10. It reads the start, end and time fields, so it has to follow StartTween, which
        /// leaves a and the velocities unchanged.
        /// </summary>
        public void setA(float a)
        {
            this.a = a;
            this.v1 = ((this.endValue1 - this.value1) - (((a * this.time) * this.time) / 2f)) / this.time;
            this.v2 = ((this.endValue2 - this.value2) - (((a * this.time) * this.time) / 2f)) / this.time;
            this.v3 = ((this.endValue3 - this.value3) - (((a * this.time) * this.time) / 2f)) / this.time;
        }

        private void Update()
        {
            if (this.isOver)
            {
                return;
            }
            if (this.startTime.Year == 1)
            {
                this.startTime = DateTime.Now;
            }
            // Elapsed seconds by the system clock, so neither frame rate nor Time.timeScale
            // changes the tween's length.
            float elapsed = (float) ((DateTime.Now - this.startTime).TotalMilliseconds * 0.001);
            float value1Now;
            float value2Now;
            float value3Now;
            if (elapsed >= this.time)
            {
                // The final step is the end value minus the last reported value, so all the steps
                // reported add up to end minus start.
                float lastStep1 = this.endValue1 - this.lastValue1;
                float lastStep2 = this.endValue2 - this.lastValue2;
                float lastStep3 = this.endValue3 - this.lastValue3;
                if (this.callBack != null)
                {
                    this.callBack.Call(new object[] { this.endValue1, this.endValue2, this.endValue3, lastStep1, lastStep2, lastStep3 });
                }
                if (this.onChange != null)
                {
                    this.onChange(this.endValue1, this.endValue2, this.endValue3, lastStep1, lastStep2, lastStep3);
                }
                this.isOver = true;
                return;
            }
            // A zero a means linear interpolation; otherwise setA's start + v·t + a·t²/2, with t in
            // seconds.
            if (this.a == 0f)
            {
                value1Now = this.value1 + ((this.endValue1 - this.value1) * elapsed / this.time);
                value2Now = this.value2 + ((this.endValue2 - this.value2) * elapsed / this.time);
                value3Now = this.value3 + ((this.endValue3 - this.value3) * elapsed / this.time);
            }
            else
            {
                value1Now = ((this.v1 * elapsed) + (((this.a * elapsed) * elapsed) / 2f)) + this.value1;
                value2Now = ((this.v2 * elapsed) + (((this.a * elapsed) * elapsed) / 2f)) + this.value2;
                value3Now = ((this.v3 * elapsed) + (((this.a * elapsed) * elapsed) / 2f)) + this.value3;
            }
            float valueStep1 = value1Now - this.lastValue1;
            float valueStep2 = value2Now - this.lastValue2;
            float valueStep3 = value3Now - this.lastValue3;
            this.lastValue1 = value1Now;
            this.lastValue2 = value2Now;
            this.lastValue3 = value3Now;
            if (this.callBack != null)
            {
                this.callBack.Call(new object[] { value1Now, value2Now, value3Now, valueStep1, valueStep2, valueStep3 });
            }
            if (this.onChange != null)
            {
                this.onChange(value1Now, value2Now, value3Now, valueStep1, valueStep2, valueStep3);
            }
        }

        public event ValueChange onChange;

        private void OnDestroy()
        {
            if (this.callBack != null)
            {
                this.callBack.Dispose();
            }
            if (this.onChange != null)
            {
                DelegateFactory.RemoveDelegate(this.onChange, this.onChange);
            }
        }

        public delegate void ValueChange(float value1Now, float value2Now, float value3Now, float valueStep1, float valueStep2, float valueStep3);
    }
}
