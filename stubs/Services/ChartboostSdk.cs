// Stand-in for Chartboost's Java SDK (an ad service): the Java class com/chartboost/sdk/Chartboost behind the
// binding in ComChartboostSdk, reached through the JNI stand-in. There is no ad network: nothing is
// ever cached, and every ad asked for fails to load, which a delegate or callback is told.
using System;
using Android.Runtime;

namespace ChartboostJava
{
	[Register("com/chartboost/sdk/Chartboost")]
	class Chartboost
	{
		static readonly Chartboost s_shared = new Chartboost();

		object m_activity;
		object m_delegate;
		object m_orientation;
		string m_appId;
		string m_appSignature;
		string m_framework;
		bool m_animationsOff;
		bool m_identityTrackingDisabled;
		bool m_ignoreErrors;
		bool m_impressionsUseActivities;
		int m_timeout;

		[Register("sharedChartboost", "()Lcom/chartboost/sdk/Chartboost;", "")]
		static Chartboost sharedChartboost() { return s_shared; }

		[Register("onCreate", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Lcom/chartboost/sdk/ChartboostDelegate;)V", "")]
		void onCreate(object p_activity, string p_appId, string p_appSignature, object p_delegate)
		{
			m_activity = p_activity;
			m_appId = p_appId;
			m_appSignature = p_appSignature;
			m_delegate = p_delegate;
		}

		[Register("onStart", "(Landroid/app/Activity;)V", "")]
		void onStart(object p_activity) { m_activity = p_activity; Say("onStart"); }

		[Register("onStop", "(Landroid/app/Activity;)V", "")]
		void onStop(object p_activity) { Say("onStop"); }

		[Register("onDestroy", "(Landroid/app/Activity;)V", "")]
		void onDestroy(object p_activity) { Say("onDestroy"); }

		[Register("onBackPressed", "()Z", "")]
		bool onBackPressed() { Say("onBackPressed, no ad on screen"); return false; }

		/// <summary>
		/// Only logs the app id; the SDK's startSession reports a session for the app to
		/// Chartboost's servers.
		/// </summary>
		[Register("startSession", "()V", "")]
		void startSession() { Say("startSession for app " + m_appId); }

		[Register("cacheInterstitial", "()V", "")]
		void cacheInterstitial() { cacheInterstitial(null); }

		[Register("cacheInterstitial", "(Ljava/lang/String;)V", "")]
		void cacheInterstitial(string p_location) { FailInterstitial("cacheInterstitial", p_location); }

		[Register("showInterstitial", "()V", "")]
		void showInterstitial() { showInterstitial(null); }

		[Register("showInterstitial", "(Ljava/lang/String;)V", "")]
		void showInterstitial(string p_location) { FailInterstitial("showInterstitial", p_location); }

		[Register("cacheMoreApps", "()V", "")]
		void cacheMoreApps() { FailMoreApps("cacheMoreApps"); }

		[Register("showMoreApps", "()V", "")]
		void showMoreApps() { FailMoreApps("showMoreApps"); }

		[Register("showMoreAppsData", "(Lcom/chartboost/sdk/Chartboost$CBAPIResponseCallback;)V", "")]
		void showMoreAppsData(object p_callback)
		{
			Say("showMoreAppsData: no ad network, failed to load");
			if (p_callback != null)
				JNIEnv.CallJava(p_callback, "onFailure", "(Ljava/lang/String;)V", "no ad network");
		}

		[Register("clearCache", "()V", "")]
		void clearCache() { }

		[Register("clearImageCache", "()V", "")]
		void clearImageCache() { }

		[Register("hasCachedInterstitial", "()Z", "")]
		bool hasCachedInterstitial() { return false; }

		[Register("hasCachedInterstitial", "(Ljava/lang/String;)Z", "")]
		bool hasCachedInterstitial(string p_location) { return false; }

		[Register("hasCachedMoreApps", "()Z", "")]
		bool hasCachedMoreApps() { return false; }

		[Register("getAnalytics", "()Lcom/chartboost/sdk/Analytics/CBAnalytics;", "")]
		object getAnalytics() { return null; }

		[Register("getContext", "()Landroid/content/Context;", "")]
		object getContext() { return m_activity; }

		[Register("getHostActivity", "()Landroid/app/Activity;", "")]
		object getHostActivity() { return m_activity; }

		[Register("getHandler", "()Landroid/os/Handler;", "")]
		object getHandler() { return null; }

		[Register("getForcedOrientationDifference", "()Lcom/chartboost/sdk/Libraries/CBOrientation$Difference;", "")]
		object getForcedOrientationDifference() { return null; }

		[Register("getAppID", "()Ljava/lang/String;", "")]
		string getAppID() { return m_appId; }

		[Register("setAppID", "(Ljava/lang/String;)V", "")]
		void setAppID(string p_value) { m_appId = p_value; }

		[Register("getAppSignature", "()Ljava/lang/String;", "")]
		string getAppSignature() { return m_appSignature; }

		[Register("setAppSignature", "(Ljava/lang/String;)V", "")]
		void setAppSignature(string p_value) { m_appSignature = p_value; }

		[Register("getFramework", "()Ljava/lang/String;", "")]
		string getFramework() { return m_framework; }

		[Register("setFramework", "(Ljava/lang/String;)V", "")]
		void setFramework(string p_value) { m_framework = p_value; }

		[Register("getDelegate", "()Lcom/chartboost/sdk/ChartboostDelegate;", "")]
		object getDelegate() { return m_delegate; }

		[Register("setDelegate", "(Lcom/chartboost/sdk/ChartboostDelegate;)V", "")]
		void setDelegate(object p_value) { m_delegate = p_value; }

		[Register("getOrientation", "()Lcom/chartboost/sdk/Libraries/CBOrientation;", "")]
		object getOrientation() { return m_orientation; }

		[Register("setOrientation", "(Lcom/chartboost/sdk/Libraries/CBOrientation;)V", "")]
		void setOrientation(object p_value) { m_orientation = p_value; }

		[Register("getAnimationsOff", "()Z", "")]
		bool getAnimationsOff() { return m_animationsOff; }

		[Register("setAnimationsOff", "(Z)V", "")]
		void setAnimationsOff(bool p_value) { m_animationsOff = p_value; }

		[Register("isIdentityTrackingDisabledOnThisDevice", "()Z", "")]
		bool isIdentityTrackingDisabledOnThisDevice() { return m_identityTrackingDisabled; }

		[Register("setIdentityTrackingDisabledOnThisDevice", "(Z)V", "")]
		void setIdentityTrackingDisabledOnThisDevice(bool p_value) { m_identityTrackingDisabled = p_value; }

		[Register("getIgnoreErrors", "()Z", "")]
		bool getIgnoreErrors() { return m_ignoreErrors; }

		[Register("setIgnoreErrors", "(Z)V", "")]
		void setIgnoreErrors(bool p_value) { m_ignoreErrors = p_value; }

		[Register("getImpressionsUseActivities", "()Z", "")]
		bool getImpressionsUseActivities() { return m_impressionsUseActivities; }

		[Register("setImpressionsUseActivities", "(Z)V", "")]
		void setImpressionsUseActivities(bool p_value) { m_impressionsUseActivities = p_value; }

		[Register("getTimeout", "()I", "")]
		int getTimeout() { return m_timeout; }

		[Register("setTimeout", "(I)V", "")]
		void setTimeout(int p_value) { m_timeout = p_value; }

		// The SDK's obfuscated internals: they hand the host activity over to it.
		[Register("a", "(Landroid/app/Activity;)V", "")]
		void a(object p_activity) { m_activity = p_activity; }

		[Register("a", "(Lcom/chartboost/sdk/CBImpressionActivity;)V", "")]
		void aImpression(object p_activity) { }

		[Register("b", "()Z", "")]
		bool b() { return m_activity != null; }

		[Register("b", "(Landroid/app/Activity;)V", "")]
		void b(object p_activity) { m_activity = p_activity; }

		[Register("c", "()Landroid/app/Activity;", "")]
		object c() { return m_activity; }

		[Register("c", "(Landroid/app/Activity;)V", "")]
		void c(object p_activity) { m_activity = p_activity; }

		[Register("d", "()V", "")]
		void d() { }

		static string Location(string p_location)
		{
			return p_location ?? "Default";
		}

		static void Say(string p_what)
		{
			Console.WriteLine("Chartboost: " + p_what);
		}

		/// <summary>Says what was asked and that it failed to load, and tells the delegate.</summary>
		void FailInterstitial(string p_asked, string p_location)
		{
			Say(p_asked + " " + Location(p_location) + ": no ad network, failed to load");
			if (m_delegate != null)
				JNIEnv.CallJava(m_delegate, "didFailToLoadInterstitial", "(Ljava/lang/String;)V", Location(p_location));
		}

		void FailMoreApps(string p_asked)
		{
			Say(p_asked + ": no ad network, failed to load");
			if (m_delegate != null)
				JNIEnv.CallJava(m_delegate, "didFailToLoadMoreApps", "()V");
		}
	}
}
