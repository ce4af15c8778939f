/*
 * After StartPing sets an address, pings it again and again. Update starts a Ping and waits until
 * it finishes or 5 seconds pass, then records the result and waits 2 seconds before the next one.
 * setPingResult keeps the last five non-zero times, counting a timeout as 999. When a Lua
 * pingResult function is set, it passes that function their average, rounded down, as a string.
 */
using System;
using System.Collections;
using UnityEngine;

namespace LuaFramework
{
    using LuaInterface;

    public class TeldarexPing : MonoBehaviour
    {
        public string address;
        public LuaFunction pingResult;
        /// <summary>
        /// Latest result as text: the last ping time, or "-1" after a timeout; replaced by the
        /// average when pingResult is set.
        /// </summary>
        public string ms = string.Empty;
        /// <summary>
        /// Starts equal to waitTime so the first ping begins on the first Update after StartPing.
        /// </summary>
        private float waitTime_now = 2f;
        private float waitTime = 2f;
        private Ping ping;
        /// <summary>
        /// Seconds since the current ping started; reaching 5 counts as a timeout.
        /// </summary>
        private float speedTime;
        private ArrayList pingTimes = new ArrayList();
        private int pingTimesCount = 5;

        public void StartPing(string address)
        {
            this.address = address;
        }

        public void Update()
        {
            if (this.address == null)
            {
                return;
            }
            if (this.ping == null)
            {
                this.waitTime_now += Time.deltaTime;
                if (this.waitTime_now < this.waitTime)
                {
                    return;
                }
                this.ping = new Ping(this.address);
                this.speedTime = 0f;
                this.waitTime_now = 0f;
            }
            this.speedTime += Time.deltaTime;
            if (this.ping.isDone)
            {
                this.setPingResult();
            }
            else if (this.speedTime >= 5f)
            {
                this.setPingResult();
            }
        }

        protected void setPingResult()
        {
            int time = 0;
            if (this.speedTime >= 5f)
            {
                this.ms = "-1";
                time = 999;
            }
            else
            {
                this.ms = this.ping.time + string.Empty;
                time = this.ping.time;
            }
            // Zero times are left out of the list. Once it holds five entries, each new time drops
            // the oldest, so [20, 30, 40, 50, 60] plus 25 becomes [30, 40, 50, 60, 25].
            if (time != 0)
            {
                if (this.pingTimes.Count < this.pingTimesCount)
                {
                    this.pingTimes.Add(time);
                }
                else
                {
                    this.pingTimes.RemoveAt(0);
                    this.pingTimes.Add(time);
                }
            }
            this.ping.DestroyPing();
            this.ping = null;
            if (this.pingResult != null)
            {
                int sum = 0;
                for (int i = 0; i < this.pingTimes.Count; i++)
                {
                    sum += (int) this.pingTimes[i];
                }
                // A sum of zero means no time has been recorded yet and is reported as "-1".
                // Otherwise [20, 30, 999] averages 1049 / 3 = 349 in integer division.
                if (sum == 0)
                {
                    this.ms = "-1";
                }
                else
                {
                    this.ms = string.Empty + (sum / this.pingTimes.Count);
                }
                this.pingResult.Call(new object[] { this.ms });
            }
        }

        private void OnDestroy()
        {
            if (this.pingResult != null)
            {
                this.pingResult.Dispose();
            }
        }


        public delegate void PingResult(string ms);

    }
}
