// Stand-in for the Flurry analytics agent (a service): each call prints one line with the key or the
// event and its parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Com.Flurry.Android
{
	public static class FlurryAgent
	{
		public static void OnStartSession(Context p_context, string p_apiKey)
		{
			Console.WriteLine("Flurry: session started, key " + p_apiKey);
		}

		public static void OnEndSession(Context p_context)
		{
			Console.WriteLine("Flurry: session ended");
		}

		public static void LogEvent(string p_event)
		{
			Console.WriteLine("Flurry: event " + p_event);
		}

		public static void LogEvent(string p_event, IDictionary<string, string> p_parameters)
		{
			Console.WriteLine("Flurry: event " + p_event + " {" + string.Join(", ", p_parameters.Select(p => p.Key + "=" + p.Value)) + "}");
		}
	}
}
