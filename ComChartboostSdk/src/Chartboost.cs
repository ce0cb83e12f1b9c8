/*
 * Wraps a Java class for managed Android code through JNI. Every property and method looks up a
 * JNI method ID on first use, caches it in a static field, and then calls the Java method on the
 * wrapped object's Handle, converting results back to managed types. String arguments become
 * temporary local references that are created before each call and deleted after it. Returned
 * objects go to Java.Lang.Object.GetObject, which takes ownership of the local reference.
 * Instances come from the static SharedChartboost call or from the runtime wrapping an existing
 * handle, because the only constructor is internal. The nested invoker and interface carry the
 * callback given to ShowMoreAppsData in both directions.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Chartboost.Sdk {
	/// <summary>
	/// The Register attribute ties this managed type to the JNI class name used in every lookup
	/// below. DoNotGenerateAcw=true means no Java-side wrapper class is produced for it, so the
	/// type only wraps instances of the existing Java class.
	/// </summary>
	[Register ("com/chartboost/sdk/Chartboost", DoNotGenerateAcw=true)]
	public sealed class Chartboost : Java.Lang.Object {

		/// <summary>
		/// Stays IntPtr.Zero until class_ref is first read. FindClass fills it through the ref
		/// parameter, so later reads reuse the stored handle and skip the lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every method-ID lookup in this class passes class_ref. The class lookup
				// therefore happens on the first call to any bound member, before that member's
				// own method ID is resolved.
				return JNIEnv.FindClass ("com/chartboost/sdk/Chartboost", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type where this
		/// binding sits, and the Java.Lang.Object base reads them. They must keep naming this class
		/// and this type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (Chartboost); }
		}

		/// <summary>
		/// The only constructor is internal and wraps a Java reference that already exists. The
		/// transfer value tells the base whether this wrapper takes over that reference or leaves
		/// it with the caller.
		/// </summary>
		internal Chartboost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}
		/// <summary>
		/// Like every id_ field in this class, this starts at IntPtr.Zero and receives the JNI
		/// method ID on the first call. The ID depends only on class, name and signature, so one
		/// static copy serves all instances.
		/// </summary>
		static IntPtr id_getAnalytics;
		public Com.Chartboost.Sdk.Analytics.CBAnalytics Analytics {
			// The name and signature strings must match the Java method exactly. A mismatch is not
			// caught when compiling; it shows up at the first call, when GetMethodID cannot
			// resolve the method.
			[Register ("getAnalytics", "()Lcom/chartboost/sdk/Analytics/CBAnalytics;", "GetGetAnalyticsHandler")]
			get {
				if (id_getAnalytics == IntPtr.Zero)
					id_getAnalytics = JNIEnv.GetMethodID (class_ref, "getAnalytics", "()Lcom/chartboost/sdk/Analytics/CBAnalytics;");
				// CallObjectMethod returns a JNI local reference. TransferLocalRef hands that
				// reference to the wrapper that GetObject returns, so this getter does not delete
				// it itself.
				return Java.Lang.Object.GetObject<Com.Chartboost.Sdk.Analytics.CBAnalytics> (JNIEnv.CallObjectMethod (Handle, id_getAnalytics), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAnimationsOff;
		static IntPtr id_setAnimationsOff_Z;
		/// <summary>
		/// AnimationsOff pairs a Java getter and setter, and each keeps its own cached ID. Booleans
		/// cross JNI as primitives, so no references are created or freed on either path.
		/// </summary>
		public bool AnimationsOff {
			[Register ("getAnimationsOff", "()Z", "GetGetAnimationsOffHandler")]
			get {
				if (id_getAnimationsOff == IntPtr.Zero)
					id_getAnimationsOff = JNIEnv.GetMethodID (class_ref, "getAnimationsOff", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getAnimationsOff);
			}
			[Register ("setAnimationsOff", "(Z)V", "GetSetAnimationsOff_ZHandler")]
			set {
				if (id_setAnimationsOff_Z == IntPtr.Zero)
					id_setAnimationsOff_Z = JNIEnv.GetMethodID (class_ref, "setAnimationsOff", "(Z)V");
				// JValue(bool) passes the value as a JNI boolean, matching the "(Z)V" signature
				// the ID was looked up with.
				JNIEnv.CallVoidMethod (Handle, id_setAnimationsOff_Z, new JValue (value));
			}
		}

		static IntPtr id_getAppID;
		static IntPtr id_setAppID_Ljava_lang_String_;
		/// <summary>
		/// AppID shows the string pattern used throughout this class: reading converts a returned
		/// Java string, and writing builds a temporary Java string for the call.
		/// </summary>
		public string AppID {
			[Register ("getAppID", "()Ljava/lang/String;", "GetGetAppIDHandler")]
			get {
				if (id_getAppID == IntPtr.Zero)
					id_getAppID = JNIEnv.GetMethodID (class_ref, "getAppID", "()Ljava/lang/String;");
				// GetString with TransferLocalRef copies the Java string into a managed string and
				// releases the local reference in the same step.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppID), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAppID", "(Ljava/lang/String;)V", "GetSetAppID_Ljava_lang_String_Handler")]
			set {
				if (id_setAppID_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppID", "(Ljava/lang/String;)V");
				// NewString creates a local reference to a new Java string holding value. It is
				// needed only for the duration of the call below.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setAppID_Ljava_lang_String_, new JValue (native_value));
				// Deleting the reference right after the call keeps repeated sets from piling up
				// references in the current JNI frame, whose local reference capacity is limited.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getAppSignature;
		static IntPtr id_setAppSignature_Ljava_lang_String_;
		/// <summary>
		/// AppSignature follows the same get/set string handling as AppID, with its own pair of
		/// cached method IDs.
		/// </summary>
		public string AppSignature {
			[Register ("getAppSignature", "()Ljava/lang/String;", "GetGetAppSignatureHandler")]
			get {
				if (id_getAppSignature == IntPtr.Zero)
					id_getAppSignature = JNIEnv.GetMethodID (class_ref, "getAppSignature", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppSignature), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAppSignature", "(Ljava/lang/String;)V", "GetSetAppSignature_Ljava_lang_String_Handler")]
			set {
				if (id_setAppSignature_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppSignature_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppSignature", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setAppSignature_Ljava_lang_String_, new JValue (native_value));
				// The temporary string is released only after the Java call has returned, so Java
				// never sees a deleted reference.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getContext;
		/// <summary>
		/// Read-only: only a Java getter is bound, so there is no managed way to assign Context
		/// through this property.
		/// </summary>
		public Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				// As with the other object getters, ownership of the local reference passes to the
				// returned wrapper.
				return Java.Lang.Object.GetObject<Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDelegate;
		static IntPtr id_setDelegate_Lcom_chartboost_sdk_ChartboostDelegate_;
		/// <summary>
		/// Delegate is typed as the IChartboostDelegate interface. The setter sends the value to
		/// Java through its JNI handle, so the assigned object must be Java-backed.
		/// </summary>
		public IChartboostDelegate Delegate {
			[Register ("getDelegate", "()Lcom/chartboost/sdk/ChartboostDelegate;", "GetGetDelegateHandler")]
			get {
				if (id_getDelegate == IntPtr.Zero)
					id_getDelegate = JNIEnv.GetMethodID (class_ref, "getDelegate", "()Lcom/chartboost/sdk/ChartboostDelegate;");
				return Java.Lang.Object.GetObject<IChartboostDelegate> (JNIEnv.CallObjectMethod (Handle, id_getDelegate), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDelegate", "(Lcom/chartboost/sdk/ChartboostDelegate;)V", "GetSetDelegate_Lcom_chartboost_sdk_ChartboostDelegate_Handler")]
			set {
				if (id_setDelegate_Lcom_chartboost_sdk_ChartboostDelegate_ == IntPtr.Zero)
					id_setDelegate_Lcom_chartboost_sdk_ChartboostDelegate_ = JNIEnv.GetMethodID (class_ref, "setDelegate", "(Lcom/chartboost/sdk/ChartboostDelegate;)V");
				// new JValue(value) uses the object's existing Handle as the jobject argument. No
				// temporary reference is made, so none is deleted afterwards.
				JNIEnv.CallVoidMethod (Handle, id_setDelegate_Lcom_chartboost_sdk_ChartboostDelegate_, new JValue (value));
			}
		}

		static IntPtr id_getForcedOrientationDifference;
		/// <summary>
		/// Read-only. The result type is the nested Difference class of CBOrientation, and the
		/// getter wraps the returned reference like the other object getters.
		/// </summary>
		public Com.Chartboost.Sdk.Libraries.CBOrientation.Difference ForcedOrientationDifference {
			[Register ("getForcedOrientationDifference", "()Lcom/chartboost/sdk/Libraries/CBOrientation$Difference;", "GetGetForcedOrientationDifferenceHandler")]
			get {
				if (id_getForcedOrientationDifference == IntPtr.Zero)
					id_getForcedOrientationDifference = JNIEnv.GetMethodID (class_ref, "getForcedOrientationDifference", "()Lcom/chartboost/sdk/Libraries/CBOrientation$Difference;");
				return Java.Lang.Object.GetObject<Com.Chartboost.Sdk.Libraries.CBOrientation.Difference> (JNIEnv.CallObjectMethod (Handle, id_getForcedOrientationDifference), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getFramework;
		static IntPtr id_setFramework_Ljava_lang_String_;
		/// <summary>
		/// Framework uses the same temporary-string handling as AppID: create, call, then delete.
		/// </summary>
		public string Framework {
			[Register ("getFramework", "()Ljava/lang/String;", "GetGetFrameworkHandler")]
			get {
				if (id_getFramework == IntPtr.Zero)
					id_getFramework = JNIEnv.GetMethodID (class_ref, "getFramework", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getFramework), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFramework", "(Ljava/lang/String;)V", "GetSetFramework_Ljava_lang_String_Handler")]
			set {
				if (id_setFramework_Ljava_lang_String_ == IntPtr.Zero)
					id_setFramework_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFramework", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setFramework_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getHandler;
		/// <summary>
		/// Read-only. The Java Handler returned by getHandler is wrapped as Android.OS.Handler, and
		/// the wrapper owns the local reference.
		/// </summary>
		public Android.OS.Handler Handler {
			[Register ("getHandler", "()Landroid/os/Handler;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Landroid/os/Handler;");
				return Java.Lang.Object.GetObject<Android.OS.Handler> (JNIEnv.CallObjectMethod (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_hasCachedInterstitial;
		/// <summary>
		/// Binds the zero-argument hasCachedInterstitial. The one-string overload is exposed as the
		/// method InvokeHasCachedInterstitial further down, because C# cannot give a property and a
		/// method the same name.
		/// </summary>
		public bool HasCachedInterstitial {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='hasCachedInterstitial' and count(parameter)=0]"
			[Register ("hasCachedInterstitial", "()Z", "GetHasCachedInterstitialHandler")]
			get {
				if (id_hasCachedInterstitial == IntPtr.Zero)
					id_hasCachedInterstitial = JNIEnv.GetMethodID (class_ref, "hasCachedInterstitial", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_hasCachedInterstitial);
			}
		}

		static IntPtr id_hasCachedMoreApps;
		/// <summary>
		/// A zero-argument boolean query exposed as a read-only property. The Java result is
		/// returned unchanged.
		/// </summary>
		public bool HasCachedMoreApps {
			[Register ("hasCachedMoreApps", "()Z", "GetHasCachedMoreAppsHandler")]
			get {
				if (id_hasCachedMoreApps == IntPtr.Zero)
					id_hasCachedMoreApps = JNIEnv.GetMethodID (class_ref, "hasCachedMoreApps", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_hasCachedMoreApps);
			}
		}

		static IntPtr id_getHostActivity;
		/// <summary>
		/// A protected member of a sealed class can be reached only from inside this class and its
		/// nested types. That applies to HostActivity and to the one-letter methods below.
		/// </summary>
		protected Android.App.Activity HostActivity {
			[Register ("getHostActivity", "()Landroid/app/Activity;", "GetGetHostActivityHandler")]
			get {
				if (id_getHostActivity == IntPtr.Zero)
					id_getHostActivity = JNIEnv.GetMethodID (class_ref, "getHostActivity", "()Landroid/app/Activity;");
				return Java.Lang.Object.GetObject<Android.App.Activity> (JNIEnv.CallObjectMethod (Handle, id_getHostActivity), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isIdentityTrackingDisabledOnThisDevice;
		static IntPtr id_setIdentityTrackingDisabledOnThisDevice_Z;
		/// <summary>
		/// Binds an "is"-prefixed Java getter and a matching setter. The property name drops the
		/// prefix, while the JNI lookup strings keep the Java names.
		/// </summary>
		public bool IdentityTrackingDisabledOnThisDevice {
			[Register ("isIdentityTrackingDisabledOnThisDevice", "()Z", "GetIsIdentityTrackingDisabledOnThisDeviceHandler")]
			get {
				if (id_isIdentityTrackingDisabledOnThisDevice == IntPtr.Zero)
					id_isIdentityTrackingDisabledOnThisDevice = JNIEnv.GetMethodID (class_ref, "isIdentityTrackingDisabledOnThisDevice", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isIdentityTrackingDisabledOnThisDevice);
			}
			[Register ("setIdentityTrackingDisabledOnThisDevice", "(Z)V", "GetSetIdentityTrackingDisabledOnThisDevice_ZHandler")]
			set {
				if (id_setIdentityTrackingDisabledOnThisDevice_Z == IntPtr.Zero)
					id_setIdentityTrackingDisabledOnThisDevice_Z = JNIEnv.GetMethodID (class_ref, "setIdentityTrackingDisabledOnThisDevice", "(Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setIdentityTrackingDisabledOnThisDevice_Z, new JValue (value));
			}
		}

		static IntPtr id_getIgnoreErrors;
		static IntPtr id_setIgnoreErrors_Z;
		/// <summary>
		/// IgnoreErrors is a boolean get/set pair with the same cached-ID pattern as AnimationsOff.
		/// </summary>
		public bool IgnoreErrors {
			[Register ("getIgnoreErrors", "()Z", "GetGetIgnoreErrorsHandler")]
			get {
				if (id_getIgnoreErrors == IntPtr.Zero)
					id_getIgnoreErrors = JNIEnv.GetMethodID (class_ref, "getIgnoreErrors", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getIgnoreErrors);
			}
			[Register ("setIgnoreErrors", "(Z)V", "GetSetIgnoreErrors_ZHandler")]
			set {
				if (id_setIgnoreErrors_Z == IntPtr.Zero)
					id_setIgnoreErrors_Z = JNIEnv.GetMethodID (class_ref, "setIgnoreErrors", "(Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setIgnoreErrors_Z, new JValue (value));
			}
		}

		static IntPtr id_getImpressionsUseActivities;
		static IntPtr id_setImpressionsUseActivities_Z;
		/// <summary>
		/// ImpressionsUseActivities is another boolean get/set pair. Each accessor resolves its own
		/// method ID on first use.
		/// </summary>
		public bool ImpressionsUseActivities {
			[Register ("getImpressionsUseActivities", "()Z", "GetGetImpressionsUseActivitiesHandler")]
			get {
				if (id_getImpressionsUseActivities == IntPtr.Zero)
					id_getImpressionsUseActivities = JNIEnv.GetMethodID (class_ref, "getImpressionsUseActivities", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getImpressionsUseActivities);
			}
			[Register ("setImpressionsUseActivities", "(Z)V", "GetSetImpressionsUseActivities_ZHandler")]
			set {
				if (id_setImpressionsUseActivities_Z == IntPtr.Zero)
					id_setImpressionsUseActivities_Z = JNIEnv.GetMethodID (class_ref, "setImpressionsUseActivities", "(Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setImpressionsUseActivities_Z, new JValue (value));
			}
		}

		static IntPtr id_getOrientation;
		static IntPtr id_setOrientation_Lcom_chartboost_sdk_Libraries_CBOrientation_;
		/// <summary>
		/// Both accessors exchange CBOrientation wrappers. The setter passes value's handle
		/// directly, and the getter's wrapper takes the returned local reference.
		/// </summary>
		public Com.Chartboost.Sdk.Libraries.CBOrientation Orientation {
			[Register ("getOrientation", "()Lcom/chartboost/sdk/Libraries/CBOrientation;", "GetGetOrientationHandler")]
			get {
				if (id_getOrientation == IntPtr.Zero)
					id_getOrientation = JNIEnv.GetMethodID (class_ref, "getOrientation", "()Lcom/chartboost/sdk/Libraries/CBOrientation;");
				return Java.Lang.Object.GetObject<Com.Chartboost.Sdk.Libraries.CBOrientation> (JNIEnv.CallObjectMethod (Handle, id_getOrientation), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOrientation", "(Lcom/chartboost/sdk/Libraries/CBOrientation;)V", "GetSetOrientation_Lcom_chartboost_sdk_Libraries_CBOrientation_Handler")]
			set {
				if (id_setOrientation_Lcom_chartboost_sdk_Libraries_CBOrientation_ == IntPtr.Zero)
					id_setOrientation_Lcom_chartboost_sdk_Libraries_CBOrientation_ = JNIEnv.GetMethodID (class_ref, "setOrientation", "(Lcom/chartboost/sdk/Libraries/CBOrientation;)V");
				JNIEnv.CallVoidMethod (Handle, id_setOrientation_Lcom_chartboost_sdk_Libraries_CBOrientation_, new JValue (value));
			}
		}

		static IntPtr id_getTimeout;
		static IntPtr id_setTimeout_I;
		/// <summary>
		/// Timeout crosses JNI as a Java int ("I"). Both are 32-bit signed, so every C# int value
		/// maps one-to-one with no conversion.
		/// </summary>
		public int Timeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='getTimeout' and count(parameter)=0]"
			[Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
			get {
				if (id_getTimeout == IntPtr.Zero)
					id_getTimeout = JNIEnv.GetMethodID (class_ref, "getTimeout", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTimeout);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='setTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTimeout", "(I)V", "GetSetTimeout_IHandler")]
			set {
				if (id_setTimeout_I == IntPtr.Zero)
					id_setTimeout_I = JNIEnv.GetMethodID (class_ref, "setTimeout", "(I)V");
				JNIEnv.CallVoidMethod (Handle, id_setTimeout_I, new JValue (value));
			}
		}

		/// <summary>
		/// The Java class has two methods named "a". Each overload gets its own ID field named
		/// after its parameter type, because the two signatures resolve to different method IDs.
		/// </summary>
		static IntPtr id_a_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("a", "(Landroid/app/Activity;)V", "")]
		protected void A (Android.App.Activity p0)
		{
			if (id_a_Landroid_app_Activity_ == IntPtr.Zero)
				id_a_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "a", "(Landroid/app/Activity;)V");
			// Passes the activity's existing handle as the single argument, so nothing needs to be
			// freed afterwards.
			JNIEnv.CallVoidMethod (Handle, id_a_Landroid_app_Activity_, new JValue (p0));
		}

		/// <summary>
		/// The second "a" overload differs from the first only in its signature string. C# picks it
		/// when the argument's static type is CBImpressionActivity.
		/// </summary>
		static IntPtr id_a_Lcom_chartboost_sdk_CBImpressionActivity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.chartboost.sdk.CBImpressionActivity']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("a", "(Lcom/chartboost/sdk/CBImpressionActivity;)V", "")]
		protected void A (CBImpressionActivity p0)
		{
			if (id_a_Lcom_chartboost_sdk_CBImpressionActivity_ == IntPtr.Zero)
				id_a_Lcom_chartboost_sdk_CBImpressionActivity_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/chartboost/sdk/CBImpressionActivity;)V");
			JNIEnv.CallVoidMethod (Handle, id_a_Lcom_chartboost_sdk_CBImpressionActivity_, new JValue (p0));
		}

		/// <summary>
		/// B without arguments returns a JNI boolean. B with an Activity, below, is a separate
		/// overload with its own cached ID.
		/// </summary>
		static IntPtr id_b;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='b' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("b", "()Z", "")]
		protected bool B ()
		{
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_b);
		}

		static IntPtr id_b_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='b' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("b", "(Landroid/app/Activity;)V", "")]
		protected void B (Android.App.Activity p0)
		{
			if (id_b_Landroid_app_Activity_ == IntPtr.Zero)
				id_b_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "b", "(Landroid/app/Activity;)V");
			JNIEnv.CallVoidMethod (Handle, id_b_Landroid_app_Activity_, new JValue (p0));
		}

		/// <summary>
		/// C without arguments returns an Activity wrapper that owns the local reference. The
		/// Activity-taking C below is a void overload with its own ID.
		/// </summary>
		static IntPtr id_c;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='c' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("c", "()Landroid/app/Activity;", "")]
		protected Android.App.Activity C ()
		{
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()Landroid/app/Activity;");
			return Java.Lang.Object.GetObject<Android.App.Activity> (JNIEnv.CallObjectMethod (Handle, id_c), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_c_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='c' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("c", "(Landroid/app/Activity;)V", "")]
		protected void C (Android.App.Activity p0)
		{
			if (id_c_Landroid_app_Activity_ == IntPtr.Zero)
				id_c_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "c", "(Landroid/app/Activity;)V");
			JNIEnv.CallVoidMethod (Handle, id_c_Landroid_app_Activity_, new JValue (p0));
		}

		/// <summary>
		/// CacheInterstitial has a no-argument overload and a string overload, and each caches its
		/// method ID separately.
		/// </summary>
		static IntPtr id_cacheInterstitial;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='cacheInterstitial' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("cacheInterstitial", "()V", "")]
		public void CacheInterstitial ()
		{
			if (id_cacheInterstitial == IntPtr.Zero)
				id_cacheInterstitial = JNIEnv.GetMethodID (class_ref, "cacheInterstitial", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cacheInterstitial);
		}

		static IntPtr id_cacheInterstitial_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='cacheInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("cacheInterstitial", "(Ljava/lang/String;)V", "")]
		public void CacheInterstitial (string p0)
		{
			if (id_cacheInterstitial_Ljava_lang_String_ == IntPtr.Zero)
				id_cacheInterstitial_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "cacheInterstitial", "(Ljava/lang/String;)V");
			// The string argument becomes a temporary Java string that is deleted right after the
			// call, as in the property setters.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_cacheInterstitial_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_cacheMoreApps;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='cacheMoreApps' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("cacheMoreApps", "()V", "")]
		public void CacheMoreApps ()
		{
			if (id_cacheMoreApps == IntPtr.Zero)
				id_cacheMoreApps = JNIEnv.GetMethodID (class_ref, "cacheMoreApps", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cacheMoreApps);
		}

		/// <summary>
		/// ClearCache forwards a no-argument void call, with nothing to convert or release.
		/// </summary>
		static IntPtr id_clearCache;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='clearCache' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("clearCache", "()V", "")]
		public void ClearCache ()
		{
			if (id_clearCache == IntPtr.Zero)
				id_clearCache = JNIEnv.GetMethodID (class_ref, "clearCache", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clearCache);
		}

		/// <summary>
		/// ClearImageCache uses the same no-argument void pattern with its own cached ID.
		/// </summary>
		static IntPtr id_clearImageCache;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='clearImageCache' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("clearImageCache", "()V", "")]
		public void ClearImageCache ()
		{
			if (id_clearImageCache == IntPtr.Zero)
				id_clearImageCache = JNIEnv.GetMethodID (class_ref, "clearImageCache", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clearImageCache);
		}

		/// <summary>
		/// D forwards a no-argument void call to the Java method of the same letter.
		/// </summary>
		static IntPtr id_d;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='d' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("d", "()V", "")]
		protected void D ()
		{
			if (id_d == IntPtr.Zero)
				id_d = JNIEnv.GetMethodID (class_ref, "d", "()V");
			JNIEnv.CallVoidMethod (Handle, id_d);
		}

		/// <summary>
		/// Binds the string overload of hasCachedInterstitial. The property of the same Java name
		/// covers the zero-argument form.
		/// </summary>
		static IntPtr id_hasCachedInterstitial_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='hasCachedInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasCachedInterstitial", "(Ljava/lang/String;)Z", "")]
		public bool InvokeHasCachedInterstitial (string p0)
		{
			if (id_hasCachedInterstitial_Ljava_lang_String_ == IntPtr.Zero)
				id_hasCachedInterstitial_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasCachedInterstitial", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is held in __ret so the temporary string can be deleted before the method
			// returns.
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_hasCachedInterstitial_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// The Java boolean from onBackPressed is returned unchanged to the caller.
		/// </summary>
		static IntPtr id_onBackPressed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='onBackPressed' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("onBackPressed", "()Z", "")]
		public bool OnBackPressed ()
		{
			if (id_onBackPressed == IntPtr.Zero)
				id_onBackPressed = JNIEnv.GetMethodID (class_ref, "onBackPressed", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_onBackPressed);
		}

		/// <summary>
		/// The field name spells out the full parameter signature, so it cannot clash with the ID
		/// of any other onCreate overload.
		/// </summary>
		static IntPtr id_onCreate_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lcom_chartboost_sdk_ChartboostDelegate_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='onCreate' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.chartboost.sdk.ChartboostDelegate']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("onCreate", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Lcom/chartboost/sdk/ChartboostDelegate;)V", "")]
		public void OnCreate (Android.App.Activity p0, string p1, string p2, IChartboostDelegate p3)
		{
			if (id_onCreate_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lcom_chartboost_sdk_ChartboostDelegate_ == IntPtr.Zero)
				id_onCreate_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lcom_chartboost_sdk_ChartboostDelegate_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Lcom/chartboost/sdk/ChartboostDelegate;)V");
			// Only the two string arguments need temporary Java objects. The activity and the
			// delegate already have JNI handles and are passed as they are.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallVoidMethod (Handle, id_onCreate_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lcom_chartboost_sdk_ChartboostDelegate_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			// Both temporary strings are deleted after the call. The activity and delegate
			// references belong to their wrappers and are left alone.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// OnDestroy, OnStart and OnStop each pass one Activity handle to the Java method of the
		/// same name, and each keeps its own cached ID.
		/// </summary>
		static IntPtr id_onDestroy_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='onDestroy' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("onDestroy", "(Landroid/app/Activity;)V", "")]
		public void OnDestroy (Android.App.Activity p0)
		{
			if (id_onDestroy_Landroid_app_Activity_ == IntPtr.Zero)
				id_onDestroy_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "onDestroy", "(Landroid/app/Activity;)V");
			JNIEnv.CallVoidMethod (Handle, id_onDestroy_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onStart_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='onStart' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("onStart", "(Landroid/app/Activity;)V", "")]
		public void OnStart (Android.App.Activity p0)
		{
			if (id_onStart_Landroid_app_Activity_ == IntPtr.Zero)
				id_onStart_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "onStart", "(Landroid/app/Activity;)V");
			JNIEnv.CallVoidMethod (Handle, id_onStart_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onStop_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='onStop' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("onStop", "(Landroid/app/Activity;)V", "")]
		public void OnStop (Android.App.Activity p0)
		{
			if (id_onStop_Landroid_app_Activity_ == IntPtr.Zero)
				id_onStop_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "onStop", "(Landroid/app/Activity;)V");
			JNIEnv.CallVoidMethod (Handle, id_onStop_Landroid_app_Activity_, new JValue (p0));
		}

		/// <summary>
		/// The only static binding. It needs no instance, so it resolves a static method ID and
		/// calls through class_ref instead of Handle.
		/// </summary>
		static IntPtr id_sharedChartboost;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='sharedChartboost' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("sharedChartboost", "()Lcom/chartboost/sdk/Chartboost;", "")]
		public static Com.Chartboost.Sdk.Chartboost SharedChartboost ()
		{
			if (id_sharedChartboost == IntPtr.Zero)
				id_sharedChartboost = JNIEnv.GetStaticMethodID (class_ref, "sharedChartboost", "()Lcom/chartboost/sdk/Chartboost;");
			// The returned reference is wrapped with TransferLocalRef like the instance getters.
			// This is how callers obtain an instance even though the constructor is internal.
			return Java.Lang.Object.GetObject<Com.Chartboost.Sdk.Chartboost> (JNIEnv.CallStaticObjectMethod  (class_ref, id_sharedChartboost), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_showInterstitial;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='showInterstitial' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("showInterstitial", "()V", "")]
		public void ShowInterstitial ()
		{
			if (id_showInterstitial == IntPtr.Zero)
				id_showInterstitial = JNIEnv.GetMethodID (class_ref, "showInterstitial", "()V");
			JNIEnv.CallVoidMethod (Handle, id_showInterstitial);
		}

		/// <summary>
		/// The string overload of showInterstitial, with the same create-call-delete handling of
		/// its temporary string.
		/// </summary>
		static IntPtr id_showInterstitial_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='showInterstitial' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("showInterstitial", "(Ljava/lang/String;)V", "")]
		public void ShowInterstitial (string p0)
		{
			if (id_showInterstitial_Ljava_lang_String_ == IntPtr.Zero)
				id_showInterstitial_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "showInterstitial", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_showInterstitial_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// ShowMoreApps forwards a no-argument void call.
		/// </summary>
		static IntPtr id_showMoreApps;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='showMoreApps' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("showMoreApps", "()V", "")]
		public void ShowMoreApps ()
		{
			if (id_showMoreApps == IntPtr.Zero)
				id_showMoreApps = JNIEnv.GetMethodID (class_ref, "showMoreApps", "()V");
			JNIEnv.CallVoidMethod (Handle, id_showMoreApps);
		}

		/// <summary>
		/// Passes the callback's handle to Java. A managed implementation is reached from Java
		/// through the handlers named in ICBAPIResponseCallback's Register attributes. A Java
		/// implementation is wrapped by ICBAPIResponseCallbackInvoker.
		/// </summary>
		static IntPtr id_showMoreAppsData_Lcom_chartboost_sdk_Chartboost_CBAPIResponseCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='showMoreAppsData' and count(parameter)=1 and parameter[1][@type='com.chartboost.sdk.Chartboost.CBAPIResponseCallback']]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("showMoreAppsData", "(Lcom/chartboost/sdk/Chartboost$CBAPIResponseCallback;)V", "")]
		public void ShowMoreAppsData (Chartboost.ICBAPIResponseCallback p0)
		{
			if (id_showMoreAppsData_Lcom_chartboost_sdk_Chartboost_CBAPIResponseCallback_ == IntPtr.Zero)
				id_showMoreAppsData_Lcom_chartboost_sdk_Chartboost_CBAPIResponseCallback_ = JNIEnv.GetMethodID (class_ref, "showMoreAppsData", "(Lcom/chartboost/sdk/Chartboost$CBAPIResponseCallback;)V");
			JNIEnv.CallVoidMethod (Handle, id_showMoreAppsData_Lcom_chartboost_sdk_Chartboost_CBAPIResponseCallback_, new JValue (p0));
		}

		/// <summary>
		/// StartSession forwards a no-argument void call.
		/// </summary>
		static IntPtr id_startSession;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/method[@name='startSession' and count(parameter)=0]"
		// The following attributes are added for this method: Android.Runtime.RegisterAttribute
		[Register ("startSession", "()V", "")]
		public void StartSession ()
		{
			if (id_startSession == IntPtr.Zero)
				id_startSession = JNIEnv.GetMethodID (class_ref, "startSession", "()V");
			JNIEnv.CallVoidMethod (Handle, id_startSession);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/interface[@name='Chartboost.CBAPIResponseCallback']"
		[Register ("com/chartboost/sdk/Chartboost$CBAPIResponseCallback", DoNotGenerateAcw=true)]
		internal class ICBAPIResponseCallbackInvoker : Java.Lang.Object, ICBAPIResponseCallback {

			/// <summary>
			/// The invoker wraps a Java object that implements the callback interface, so managed
			/// code can call it as ICBAPIResponseCallback. This field holds the interface class,
			/// found once when the type is first used, and Validate tests handles against it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/chartboost/sdk/Chartboost$CBAPIResponseCallback");

			/// <summary>
			/// A per-instance global reference to the wrapped object's concrete runtime class. The
			/// method IDs below are resolved against it, which is why they are instance fields
			/// rather than static ones.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Validate runs as the base constructor's argument. A handle that does not implement
			/// the interface throws InvalidCastException before the base ever takes it.
			/// </summary>
			public ICBAPIResponseCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference to the concrete class. It is promoted to
				// a global reference because a local one does not stay valid beyond the current
				// JNI frame, and then the local reference is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Unlike the outer class, this returns the concrete class of this particular wrapped
			/// object rather than a fixed class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (ICBAPIResponseCallbackInvoker); }
			}

			/// <summary>
			/// A static helper that wraps a raw handle as ICBAPIResponseCallback through the
			/// general GetObject lookup, passing transfer through unchanged.
			/// </summary>
			public static ICBAPIResponseCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<ICBAPIResponseCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// On failure the message names the instance's actual Java class next to the
				// expected interface name. For example, a plain java.lang.Object handle reports
				// both names, so the mismatch is visible.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.chartboost.sdk.Chartboost.CBAPIResponseCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global class reference is deleted and then the field is zeroed. A second
				// Dispose call skips the delete, so the reference is released exactly once before
				// the base disposes the wrapped handle.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}


			/// <summary>
			/// Holds the delegate for Java-to-managed onFailure calls. It is built on the first
			/// request and reused afterwards.
			/// </summary>
			static Delegate cb_onFailure_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register attribute names this method and the invoker type in a
			/// string, and the runtime finds it by that name. No C# code calls it directly, so
			/// renaming it or changing its return type breaks the Java-to-managed path without a
			/// compile error.
			/// </summary>
			static Delegate GetOnFailure_Ljava_lang_String_Handler ()
			{
				if (cb_onFailure_Ljava_lang_String_ == null)
					cb_onFailure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFailure_Ljava_lang_String_);
				return cb_onFailure_Ljava_lang_String_;
			}

			static void n_OnFailure_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer is used because these references belong to the calling JNI frame
				// and must not be freed by the wrappers. The receiver resolves to the managed
				// object that implements the interface.
				ICBAPIResponseCallback __this = GetObject<ICBAPIResponseCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the managed implementation's OnFailure with the converted managed
				// string.
				__this.OnFailure (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field because it is resolved against this instance's class_ref. Wrappers
			/// of different concrete classes therefore keep separate IDs.
			/// </summary>
			IntPtr id_onFailure_Ljava_lang_String_;
			/// <summary>
			/// The managed-to-Java direction: calls onFailure on the wrapped Java object with a
			/// temporary string that is freed after the call.
			/// </summary>
			public void OnFailure (string p0)
			{
				if (id_onFailure_Ljava_lang_String_ == IntPtr.Zero)
					id_onFailure_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onFailure_Ljava_lang_String_, new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Holds the delegate for Java-to-managed onSuccess calls. It is created once by the
			/// handler getter below, following the onFailure pattern.
			/// </summary>
			static Delegate cb_onSuccess_Lorg_json_JSONObject_;
#pragma warning disable 0169
			static Delegate GetOnSuccess_Lorg_json_JSONObject_Handler ()
			{
				if (cb_onSuccess_Lorg_json_JSONObject_ == null)
					cb_onSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Lorg_json_JSONObject_);
				return cb_onSuccess_Lorg_json_JSONObject_;
			}

			static void n_OnSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				ICBAPIResponseCallback __this = GetObject<ICBAPIResponseCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The JSONObject argument is wrapped without taking its reference, the same way as
				// the receiver, because the caller's JNI frame still owns it.
				Org.Json.JSONObject p0 = Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (p0);
			}
#pragma warning restore 0169

			IntPtr id_onSuccess_Lorg_json_JSONObject_;
			/// <summary>
			/// Passes p0's existing handle directly. Unlike OnFailure, no temporary reference is
			/// created here, so there is nothing to delete after the call.
			/// </summary>
			public void OnSuccess (Org.Json.JSONObject p0)
			{
				if (id_onSuccess_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_onSuccess_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lorg/json/JSONObject;)V");
				JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lorg_json_JSONObject_, new JValue (p0));
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/interface[@name='Chartboost.CBAPIResponseCallback']"
		[Register ("com/chartboost/sdk/Chartboost$CBAPIResponseCallback", "", "Com.Chartboost.Sdk.Chartboost/ICBAPIResponseCallbackInvoker")]
		public interface ICBAPIResponseCallback : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/interface[@name='Chartboost.CBAPIResponseCallback']/method[@name='onFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onFailure", "(Ljava/lang/String;)V", "GetOnFailure_Ljava_lang_String_Handler:Com.Chartboost.Sdk.Chartboost/ICBAPIResponseCallbackInvoker, ChartboostAndroid")]
			void OnFailure (string p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.chartboost.sdk']/class[@name='Chartboost']/interface[@name='Chartboost.CBAPIResponseCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler:Com.Chartboost.Sdk.Chartboost/ICBAPIResponseCallbackInvoker, ChartboostAndroid")]
			void OnSuccess (Org.Json.JSONObject p0);

		}
	}
}
