/*
 * Wraps a Java ChartboostNativeActivity object, reached through a JNI handle, so that managed code
 * can read its app ID and app signature. Each getter looks up its Java method ID on first use and
 * caches it in a static field. It then calls that method on Handle and turns the returned Java
 * string into a managed string.
 */
namespace Com.Chartboost.Sdk
{
	using System;
	using Android.Graphics;
	using Android.Widget;
	         
	using Android.Runtime;
	using Android.Views;
	using Android.App;
	using Android.Content;
	using Android.OS;
	
	[Android.Runtime.RegisterAttribute ("com/chartboost/sdk/ChartboostNativeActivity", DoNotGenerateAcw=true)]
	internal class ChartboostNativeActivityInvoker : ChartboostNativeActivity
	{
		/// <summary>
		/// Hands the existing Java reference and its ownership mode to the base wrapper; no new
		/// Java object is created here.
		/// </summary>
		public ChartboostNativeActivityInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override System.Type ThresholdType {
			get { return typeof (ChartboostNativeActivityInvoker); }
		}

	/// <summary>
	/// Stays IntPtr.Zero until ChartboostAppID is first read; it is static because JNI method IDs
	/// belong to the class, not to an instance.
	/// </summary>
	static IntPtr id_getChartboostAppID;
		protected override string ChartboostAppID {
		[Android.Runtime.RegisterAttribute ("getChartboostAppID", "()Ljava/lang/String;", "GetGetChartboostAppIDHandler")]
		get {
			if (id_getChartboostAppID == IntPtr.Zero)
				id_getChartboostAppID = JNIEnv.GetMethodID (ChartboostNativeActivity.class_ref, "getChartboostAppID", "()Ljava/lang/String;");
			// TransferLocalRef lets GetString release the local reference returned by the call, so
			// repeated reads do not pile up local references.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getChartboostAppID), JniHandleOwnership.TransferLocalRef);
		}
	}

	static IntPtr id_getChartboostAppSignature;
		protected override string ChartboostAppSignature {
		[Android.Runtime.RegisterAttribute ("getChartboostAppSignature", "()Ljava/lang/String;", "GetGetChartboostAppSignatureHandler")]
		get {
			// Same lazy lookup and string conversion as ChartboostAppID, here for
			// getChartboostAppSignature.
			if (id_getChartboostAppSignature == IntPtr.Zero)
				id_getChartboostAppSignature = JNIEnv.GetMethodID (ChartboostNativeActivity.class_ref, "getChartboostAppSignature", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getChartboostAppSignature), JniHandleOwnership.TransferLocalRef);
		}
	}
	}
}
