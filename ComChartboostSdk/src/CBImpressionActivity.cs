/*
 * Wraps a JNI handle to the Java impression activity; only subclasses can construct one, from a
 * handle.
 */
using System;
using Android.Runtime;

namespace Com.Chartboost.Sdk {

	[Register ("com/chartboost/sdk/CBImpressionActivity", DoNotGenerateAcw=true)]
	public class CBImpressionActivity : Android.App.Activity {

		protected CBImpressionActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
