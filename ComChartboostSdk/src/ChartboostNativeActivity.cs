/*
 * Exposes a Java activity to managed code as an abstract activity whose subclasses supply an app
 * ID and app signature through getters registered for Java to call.
 */
using System;
using Android.Runtime;

namespace Com.Chartboost.Sdk {

	[Register ("com/chartboost/sdk/ChartboostNativeActivity", DoNotGenerateAcw=true)]
	public abstract class ChartboostNativeActivity : Android.App.Activity {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The ref argument stores the looked-up handle, so later reads reuse it.
				return JNIEnv.FindClass ("com/chartboost/sdk/ChartboostNativeActivity", ref java_class_handle);
			}
		}

		protected ChartboostNativeActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected abstract string ChartboostAppID {
			[Register ("getChartboostAppID", "()Ljava/lang/String;", "GetGetChartboostAppIDHandler")] get;
		}

		protected abstract string ChartboostAppSignature {
			[Register ("getChartboostAppSignature", "()Ljava/lang/String;", "GetGetChartboostAppSignatureHandler")] get;
		}
	}
}
