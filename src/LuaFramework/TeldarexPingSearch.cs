using System;
using System.Collections;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Sends several pings to each address at once. It then reports the address with the lowest
    /// average time and destroys itself.
    /// </summary>
    public class TeldarexPingSearch : MonoBehaviour
    {
        public PingResult pingResult;
        public ArrayList allPingList = new ArrayList();
        private float speedTime;
        private float waitTime;

        public TeldarexPingSearch()
        {
            return;
        }

        /// <summary>
        /// Must run before the first Update. With an empty list the first Update reports index 0
        /// with ms -1 and removes the component.
        /// </summary>
        public void StartPing(string[] address, int pingTimes, int waitTime)
        {
            for (int num = 0; num < address.Length; num++)
            {
                string str = (string) address.GetValue(num);
                ArrayList list = new ArrayList();
                for (int num2 = 0; num2 < pingTimes; num2++)
                {
                    list.Add(new Ping(str));
                }
                this.allPingList.Add(list);
            }
            this.waitTime = waitTime;
        }

        public void Update()
        {
            bool flag = true;
            for (int num = 0; num < this.allPingList.Count; num++)
            {
                ArrayList list = (ArrayList) this.allPingList[num];
                for (int num2 = 0; num2 < list.Count; num2++)
                {
                    Ping ping = (Ping) list[num2];
                    if (!ping.isDone)
                    {
                        flag = false;
                    }
                }
            }
            this.speedTime += Time.deltaTime;
            // Waits until every ping finishes or waitTime seconds pass, whichever comes first.
            if ((this.speedTime <= this.waitTime) && !flag)
            {
                return;
            }
            ArrayList list2 = new ArrayList();
            for (int num3 = 0; num3 < this.allPingList.Count; num3++)
            {
                ArrayList pings = (ArrayList) this.allPingList[num3];
                int num4 = 0;
                int num5 = 0;
                for (int num6 = 0; num6 < pings.Count; num6++)
                {
                    Ping ping2 = (Ping) pings[num6];
                    if (ping2.isDone)
                    {
                        num4 += ping2.time;
                        num5++;
                    }
                    // Every ping is destroyed, finished or not. Unfinished ones add nothing to the
                    // average.
                    ping2.DestroyPing();
                }
                // An address with no finished ping gets no average. Each average keeps its
                // address's index.
                if (num5 > 0)
                {
                    int num7 = num4 / num5;
                    list2.Add(new int[] { num3, num7 });
                }
            }
            int num8 = 0;
            int num9 = -1;
            for (int num10 = 0; num10 < list2.Count; num10++)
            {
                int value = ((int[]) list2[num10])[1];
                // The strict comparison keeps the first of equal lowest values, so averages 80,
                // 45, 45 give index 1 and ms 45.
                if ((num9 == -1) || (num9 > value))
                {
                    num9 = value;
                    num8 = ((int[]) list2[num10])[0];
                }
            }
            if (this.pingResult != null)
            {
                this.pingResult(num8, num9);
            }
            // Removes only this component, not its GameObject.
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
