// Stand-in for Google Mobile Ads (an ad service). There is no ad network: LoadAd says which banner was
// asked for, and the banner draws nothing.
using System;
using Android.Content;

namespace Android.Gms.Ads
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize("SMART_BANNER");

		readonly string m_name;

		AdSize(string p_name)
		{
			m_name = p_name;
		}

		public override string ToString()
		{
			return m_name;
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdView : Android.Views.View
	{
		public AdView(Context p_context) : base(p_context)
		{
		}

		public string AdUnitId { get; set; }
		public AdSize AdSize { get; set; }
		public Android.Graphics.Color BackgroundColor { get; private set; }
		public bool IsPaused { get; private set; }

		public void SetBackgroundColor(Android.Graphics.Color p_color)
		{
			BackgroundColor = p_color;
		}

		public void LoadAd(AdRequest p_request)
		{
			Console.WriteLine("AdMob: banner " + AdUnitId + " (" + AdSize + ") requested; no ad network, nothing shown");
		}

		public void Pause()
		{
			IsPaused = true;
		}

		public void Resume()
		{
			IsPaused = false;
		}

		public void Destroy()
		{
			Visibility = Android.Views.ViewStates.Gone;
		}
	}
}
