/*
 * Passes an event name straight to FlurryAgent.LogEvent, with no checks or extra data.
 */
using Android.App;
using Android.Content;
using Android.OS;


using Java.Lang;
using Android.Util;
namespace FlurryAndroid
{
	public class Flurry
	{
        static public void LogEvent(string p_event)
        {
            Com.Flurry.Android.FlurryAgent.LogEvent(p_event);
        }
    }


}
