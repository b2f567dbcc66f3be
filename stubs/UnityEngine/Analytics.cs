/*
 * Stand-in for the Unity Analytics service (not the service): each event is printed with its
 * values instead of being sent.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName) => Debug.Log("Analytics: " + customEventName);

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Debug.Log("Analytics: " + customEventName + " {" + string.Join(", ", eventData.Select(kv => kv.Key + ": " + System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture))) + "}");

        public static void Transaction(string productId, decimal amount, string currency) =>
            Debug.Log("Analytics: transaction " + productId + " " + amount.ToString(CultureInfo.InvariantCulture) + " " + currency);
    }
}
