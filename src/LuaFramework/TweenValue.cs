using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace LuaFramework
{
    using LuaInterface;

    /// <summary>
    /// Tweens three floats over time seconds. It reports the current values and per-update steps to
    /// a Lua callback and to the onChange event.
    /// </summary>
    public class TweenValue : MonoBehaviour
    {
        private LuaInterface.LuaFunction callBack;
        private ValueChange fo;
        private float value1;
        private float value2;
        private float value3;
        private float endValue1;
        private float endValue2;
        private float endValue3;
        private float lastValue1;
        private float lastValue2;
        private float lastValue3;
        private float time;
        private DateTime startTime;
        public bool isOver;
        private float a;
        private float v1;
        private float v2;
        private float v3;

        public TweenValue()
        {
            return;
        }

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
            return;
        }

        /// <summary>
        /// Call this after StartTween, because it reads the start, end and duration. v is the start
        /// speed that makes start + v·t + a·t²/2 land on the end value. For example, start 0, end
        /// 10, time 2 and a 1 give v 4.
        /// </summary>
        public void setA(float a)
        {
            this.a = a;
            this.v1 = ((this.endValue1 - this.value1) - (((a * this.time) * this.time) / 2f)) / this.time;
            this.v2 = ((this.endValue2 - this.value2) - (((a * this.time) * this.time) / 2f)) / this.time;
            this.v3 = ((this.endValue3 - this.value3) - (((a * this.time) * this.time) / 2f)) / this.time;
            return;
        }

        private void Update()
        {
            if (this.isOver)
            {
                return;
            }
            // A startTime still at its default (year 1) marks the first Update, so the clock
            // starts there rather than in StartTween.
            if (this.startTime.Year == 1)
            {
                this.startTime = DateTime.Now;
            }
            // Elapsed time comes from the wall clock in seconds, so Time.timeScale does not slow
            // the tween.
            float num2 = (float) ((DateTime.Now - this.startTime).TotalMilliseconds * 0.001);
            float num3;
            float num5;
            float num6;
            // Once time is reached, the end values and the remaining step are sent, and isOver
            // stops further updates.
            if (num2 >= this.time)
            {
                num3 = this.endValue1 - this.lastValue1;
                num5 = this.endValue2 - this.lastValue2;
                num6 = this.endValue3 - this.lastValue3;
                if (this.callBack != null)
                {
                    this.callBack.Call(new object[] { this.endValue1, this.endValue2, this.endValue3, num3, num5, num6 });
                }
                if (this.fo != null)
                {
                    this.fo(this.endValue1, this.endValue2, this.endValue3, num3, num5, num6);
                }
                this.isOver = true;
                return;
            }
            num3 = 0f;
            num5 = 0f;
            num6 = 0f;
            // A zero a means linear interpolation; otherwise setA's start + v·t + a·t²/2, with t in
            // seconds.
            if (this.a == 0f)
            {
                num3 = this.value1 + (float) ((this.endValue1 - this.value1) * num2 / this.time);
                num5 = this.value2 + (float) ((this.endValue2 - this.value2) * num2 / this.time);
                num6 = this.value3 + (float) ((this.endValue3 - this.value3) * num2 / this.time);
            }
            else
            {
                num3 = ((this.v1 * num2) + (((this.a * num2) * num2) / 2f)) + this.value1;
                num5 = ((this.v2 * num2) + (((this.a * num2) * num2) / 2f)) + this.value2;
                num6 = ((this.v3 * num2) + (((this.a * num2) * num2) / 2f)) + this.value3;
            }
            // Steps are differences from the previous report.
            float num7 = num3 - this.lastValue1;
            float num8 = num5 - this.lastValue2;
            float num9 = num6 - this.lastValue3;
            this.lastValue1 = num3;
            this.lastValue2 = num5;
            this.lastValue3 = num6;
            if (this.callBack != null)
            {
                this.callBack.Call(new object[] { num3, num5, num6, num7, num8, num9 });
            }
            if (this.fo != null)
            {
                this.fo(num3, num5, num6, num7, num8, num9);
            }
        }

        public event ValueChange onChange
        {
            // Retries the compare-exchange until no other thread has changed the list in between,
            // so concurrent adds and removes are not lost.
            add
            {
                ValueChange change2;
                ValueChange change = this.fo;
                do
                {
                    change2 = change;
                    change = Interlocked.CompareExchange<ValueChange>(ref this.fo, (ValueChange) Delegate.Combine(change2, value), change);
                }
                while (change != change2);
                return;
            }
            remove
            {
                ValueChange change2;
                ValueChange change = this.fo;
                do
                {
                    change2 = change;
                    change = Interlocked.CompareExchange<ValueChange>(ref this.fo, (ValueChange) Delegate.Remove(change2, value), change);
                }
                while (change != change2);
                return;
            }
        }

        private void OnDestroy()
        {
            if (this.callBack != null)
            {
                this.callBack.Dispose();
            }
            if (this.fo != null)
            {
                DelegateFactory.RemoveDelegate(this.fo, this.fo);
            }
        }

        public delegate void ValueChange(float value1Now, float value2Now, float value3Now, float valueStep1, float valueStep2, float valueStep3);
    }
}
