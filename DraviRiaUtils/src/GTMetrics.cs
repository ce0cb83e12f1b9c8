/*
 * Static wrappers over the Flurry Android agent. They open and close an analytics session for a
 * context and key, and log named events, with or without string parameters.
 */
using System.Collections.Generic;
using DraviRia.Utils;
using Android.Content;
using Com.Flurry.Android;


namespace DraviRia.Utils
{
    public static class GTMetrics
    {
        /// <summary>
        /// The id is passed straight to FlurryAgent.OnStartSession.
        /// </summary>
        public static void InitFlurry(Context p_context, string p_id)
        {
            FlurryAgent.OnStartSession(p_context, p_id);
        }

        public static void EndFlurry(Context p_context)
        {
            FlurryAgent.OnEndSession(p_context);
        }

        public static void LogEvent(string p_evt)
        {
            FlurryAgent.LogEvent(p_evt);
        }

        public static void LogEvent(string p_evt, Dictionary<string, string> p_params)
        {
            FlurryAgent.LogEvent(p_evt, p_params);
        }
    }
}
