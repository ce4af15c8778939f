/*
 * Pings several addresses at once and reports the fastest. StartPing starts pingTimes pings per
 * address, and Update waits until all of them finish or waitTime seconds pass. It then averages
 * each address's finished pings and destroys every Ping. It passes the index and average of the
 * lowest average to pingResult and destroys the component, so each instance runs a single search.
 */
using System;
using System.Collections;
using UnityEngine;

namespace LuaFramework
{
    public class TeldarexPingSearch : MonoBehaviour
    {
        public PingResult pingResult;
        /// <summary>
        /// One ArrayList of Ping objects per address, in the order of the address array.
        /// </summary>
        public ArrayList allPingList = new ArrayList();
        private float speedTime;
        /// <summary>
        /// Time limit in seconds, taken from StartPing's whole-second argument.
        /// </summary>
        private float waitTime;

        public void StartPing(string[] address, int pingTimes, int waitTime)
        {
            for (int i = 0; i < address.Length; i++)
            {
                ArrayList pings = new ArrayList();
                for (int j = 0; j < pingTimes; j++)
                {
                    pings.Add(new Ping(address[i]));
                }
                this.allPingList.Add(pings);
            }
            this.waitTime = waitTime;
        }

        public void Update()
        {
            // Update also runs before StartPing. An empty list leaves allDone true, and the search
            // would end at once with index 0 and -1 ms, so StartPing has to be called before the
            // first Update.
            bool allDone = true;
            for (int i = 0; i < this.allPingList.Count; i++)
            {
                ArrayList pings = (ArrayList) this.allPingList[i];
                for (int j = 0; j < pings.Count; j++)
                {
                    Ping ping = (Ping) pings[j];
                    if (!ping.isDone)
                    {
                        allDone = false;
                    }
                }
            }
            this.speedTime += Time.deltaTime;
            // The search ends when every ping is done or the time limit is passed; with waitTime
            // 3, unfinished pings are cut off after just over 3 s.
            if ((this.speedTime <= this.waitTime) && !allDone)
            {
                return;
            }
            ArrayList averages = new ArrayList();
            for (int i = 0; i < this.allPingList.Count; i++)
            {
                ArrayList pings = (ArrayList) this.allPingList[i];
                int sum = 0;
                int doneCount = 0;
                for (int j = 0; j < pings.Count; j++)
                {
                    Ping ping = (Ping) pings[j];
                    if (ping.isDone)
                    {
                        sum += ping.time;
                        doneCount++;
                    }
                    ping.DestroyPing();
                }
                // An address with no finished ping gets no average. Each average keeps its
                // address's index.
                if (doneCount > 0)
                {
                    int average = sum / doneCount;
                    averages.Add(new int[] { i, average });
                }
            }
            // The smallest average wins, and the strict comparison keeps the earlier address on
            // ties, so averages 0:80, 1:45, 2:45 give index 1 and 45 ms. With no averages the
            // result is index 0 and -1 ms.
            int bestIndex = 0;
            int bestMs = -1;
            for (int i = 0; i < averages.Count; i++)
            {
                int value = ((int[]) averages[i])[1];
                if ((bestMs == -1) || (bestMs > value))
                {
                    bestMs = value;
                    bestIndex = ((int[]) averages[i])[0];
                }
            }
            if (this.pingResult != null)
            {
                this.pingResult(bestIndex, bestMs);
            }
            // Destroying the component ends the search, and OnDestroy then hands the callback to
            // DelegateFactory.RemoveDelegate.
            UnityEngine.Object.Destroy(this);
        }

        protected void OnDestroy()
        {
            if (this.pingResult != null)
            {
                DelegateFactory.RemoveDelegate(this.pingResult, this.pingResult);
            }
        }


        public delegate void PingResult(int index, int ms);

    }
}
