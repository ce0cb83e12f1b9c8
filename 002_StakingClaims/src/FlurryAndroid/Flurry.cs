using Android.App;
using Android.Content;
using Android.OS;


using Java.Lang;
using Android.Util;
namespace FlurryAndroid
{
	public class Flurry
	{
        /// <summary>
        /// Does nothing, so every analytics event passed in is discarded.
        /// </summary>
        static public void LogEvent(string p_event)
        {
        }
    }


}
