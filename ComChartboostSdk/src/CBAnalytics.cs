/*
 * Wraps a JNI handle to the Java CBAnalytics object; only this assembly can construct one.
 */
using System;
using Android.Runtime;

namespace Com.Chartboost.Sdk.Analytics {

	[Register ("com/chartboost/sdk/Analytics/CBAnalytics", DoNotGenerateAcw=true)]
	public sealed class CBAnalytics : Java.Lang.Object {

		internal CBAnalytics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
