// Stand-in for Fabric's Answers analytics (Fabric.Answers): each call logs what it is asked through UnityEngine.Debug.Log.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Fabric.Answers
{
    public static class Answers
    {
        public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null)
        {
            string ek = customAttributes == null || customAttributes.Count == 0 ? ""
                : " {" + string.Join(", ", customAttributes.Select(kv => kv.Key + "=" + kv.Value)) + "}";
            Debug.Log("[Answers] LogCustom " + eventName + ek);
        }
    }
}
