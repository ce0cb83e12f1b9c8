using System;
using Android.Runtime;
using Com.Chartboost.Sdk;
using Xunit;
using static TestGame;

public class ChartboostTests
{
	/// <summary>
	/// Only a failed interstitial load is recorded; the other callbacks do nothing and every Should
	/// query allows the request.
	/// </summary>
	class AdListener : Java.Lang.Object, IChartboostDelegate
	{
		public string Failed;

		public void DidFailToLoadInterstitial(string p0) { Failed = p0; }
		public void DidCacheInterstitial(string p0) { }
		public void DidCacheMoreApps() { }
		public void DidClickInterstitial(string p0) { }
		public void DidClickMoreApps() { }
		public void DidCloseInterstitial(string p0) { }
		public void DidCloseMoreApps() { }
		public void DidDismissInterstitial(string p0) { }
		public void DidDismissMoreApps() { }
		public void DidFailToLoadMoreApps() { }
		public void DidFailToLoadUrl(string p0) { }
		public void DidShowInterstitial(string p0) { }
		public void DidShowMoreApps() { }
		public bool ShouldDisplayInterstitial(string p0) { return true; }
		public bool ShouldDisplayLoadingViewForMoreApps() { return true; }
		public bool ShouldDisplayMoreApps() { return true; }
		public bool ShouldRequestInterstitial(string p0) { return true; }
		public bool ShouldRequestInterstitialsInFirstSession() { return true; }
		public bool ShouldRequestMoreApps() { return true; }
	}

	[Fact]
	public void TheBindingHandsCallsToTheSdkAndGivesBackWhatWasSet()
	{
		StakingClaimsAndroid.Activity1 activity = new StakingClaimsAndroid.Activity1();
		AdListener listener = new AdListener();
		Chartboost chartboost = Chartboost.SharedChartboost();
		chartboost.OnCreate(activity, "app id", "app signature", listener);

		Chartboost again = Chartboost.SharedChartboost();
		Assert.Equal("app id", again.AppID);
		Assert.Equal("app signature", again.AppSignature);
		Assert.Same(activity, again.Context);
		Assert.Same(listener, again.Delegate);
		again.AppID = "other";
		again.Timeout = 30;
		again.AnimationsOff = true;
		Assert.Equal(("other", 30, true), (chartboost.AppID, chartboost.Timeout, chartboost.AnimationsOff));
		Assert.False(chartboost.HasCachedInterstitial);

		string said = Output(() => chartboost.ShowInterstitial());
		Assert.Contains("Chartboost: showInterstitial", said);
		Assert.Equal("Default", listener.Failed);
		chartboost.ShowInterstitial("Level End");
		Assert.Equal("Level End", listener.Failed);
		// Clearing the delegate must read back as null, so later failures reach no listener.
		chartboost.Delegate = null;
		Assert.Null(chartboost.Delegate);
	}
}
