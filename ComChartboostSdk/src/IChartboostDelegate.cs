using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Chartboost.Sdk 
{
  // Metadata.xml XPath interface reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']"
  [Register ("com/chartboost/sdk/ChartboostDelegate", "", "Com.Chartboost.Sdk.IChartboostDelegateInvoker")]
  public interface IChartboostDelegate : IJavaObject, IDisposable
  {
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didCacheInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("didCacheInterstitial", "(Ljava/lang/String;)V", "GetDidCacheInterstitial_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidCacheInterstitial (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didCacheMoreApps' and count(parameter)=0]"
    [Register ("didCacheMoreApps", "()V", "GetDidCacheMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidCacheMoreApps ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didClickInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("didClickInterstitial", "(Ljava/lang/String;)V", "GetDidClickInterstitial_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidClickInterstitial (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didClickMoreApps' and count(parameter)=0]"
    [Register ("didClickMoreApps", "()V", "GetDidClickMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidClickMoreApps ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didCloseInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("didCloseInterstitial", "(Ljava/lang/String;)V", "GetDidCloseInterstitial_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidCloseInterstitial (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didCloseMoreApps' and count(parameter)=0]"
    [Register ("didCloseMoreApps", "()V", "GetDidCloseMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidCloseMoreApps ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didDismissInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("didDismissInterstitial", "(Ljava/lang/String;)V", "GetDidDismissInterstitial_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidDismissInterstitial (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didDismissMoreApps' and count(parameter)=0]"
    [Register ("didDismissMoreApps", "()V", "GetDidDismissMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidDismissMoreApps ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didFailToLoadInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("didFailToLoadInterstitial", "(Ljava/lang/String;)V", "GetDidFailToLoadInterstitial_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidFailToLoadInterstitial (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didFailToLoadMoreApps' and count(parameter)=0]"
    [Register ("didFailToLoadMoreApps", "()V", "GetDidFailToLoadMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidFailToLoadMoreApps ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didFailToLoadUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("didFailToLoadUrl", "(Ljava/lang/String;)V", "GetDidFailToLoadUrl_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidFailToLoadUrl (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didShowInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("didShowInterstitial", "(Ljava/lang/String;)V", "GetDidShowInterstitial_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidShowInterstitial (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='didShowMoreApps' and count(parameter)=0]"
    [Register ("didShowMoreApps", "()V", "GetDidShowMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    void DidShowMoreApps ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='shouldDisplayInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("shouldDisplayInterstitial", "(Ljava/lang/String;)Z", "GetShouldDisplayInterstitial_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    bool ShouldDisplayInterstitial (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='shouldDisplayLoadingViewForMoreApps' and count(parameter)=0]"
    [Register ("shouldDisplayLoadingViewForMoreApps", "()Z", "GetShouldDisplayLoadingViewForMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    bool ShouldDisplayLoadingViewForMoreApps ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='shouldDisplayMoreApps' and count(parameter)=0]"
    [Register ("shouldDisplayMoreApps", "()Z", "GetShouldDisplayMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    bool ShouldDisplayMoreApps ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='shouldRequestInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("shouldRequestInterstitial", "(Ljava/lang/String;)Z", "GetShouldRequestInterstitial_Ljava_lang_String_Handler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    bool ShouldRequestInterstitial (string p0);
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='shouldRequestInterstitialsInFirstSession' and count(parameter)=0]"
    [Register ("shouldRequestInterstitialsInFirstSession", "()Z", "GetShouldRequestInterstitialsInFirstSessionHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    bool ShouldRequestInterstitialsInFirstSession ();
    // Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/interface[@name='ChartboostDelegate']/method[@name='shouldRequestMoreApps' and count(parameter)=0]"
    [Register ("shouldRequestMoreApps", "()Z", "GetShouldRequestMoreAppsHandler:Com.Chartboost.Sdk.IChartboostDelegateInvoker, ChartboostAndroid")]
    bool ShouldRequestMoreApps ();
  }
}
