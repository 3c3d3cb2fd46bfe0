// Stand-in for the ad networks' players (the ad services are not rebuilt). An ad loads and plays over the engine's
// frames, and its callbacks come on the main thread, as the SDKs deliver them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace StandIn
{
    public class AdPlayer : MonoBehaviour
    {
        public const float LoadSeconds = 1f;
        public const float PlaySeconds = 3f;

        /// <summary>Whether the viewer watches an ad to its end; false closes it half way (no reward).</summary>
        public static bool WatchToEnd = true;

        private static AdPlayer s_Instance;
        private readonly List<KeyValuePair<float, Action>> m_Calls = new List<KeyValuePair<float, Action>>();
        private float m_Time;

        internal static void CallLater(float seconds, Action action)
        {
            if (s_Instance == null)
            {
                s_Instance = new GameObject("AdSdk").AddComponent<AdPlayer>();
            }
            s_Instance.m_Calls.Add(new KeyValuePair<float, Action>(s_Instance.m_Time + seconds, action));
        }

        internal static float PlayTime
        {
            get { return WatchToEnd ? PlaySeconds : PlaySeconds / 2; }
        }

        private void Update()
        {
            m_Time += Time.deltaTime;
            List<KeyValuePair<float, Action>> due = m_Calls.FindAll(call => call.Key <= m_Time);
            m_Calls.RemoveAll(call => call.Key <= m_Time);
            foreach (var call in due)
            {
                call.Value();
            }
        }
    }
}
