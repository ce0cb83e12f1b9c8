/*
 * Wraps JNI handles to the Java CBOrientation and its nested Difference class. Neither exposes
 * members, and only this assembly can construct them, from a handle and its ownership.
 */
using System;
using Android.Runtime;

namespace Com.Chartboost.Sdk.Libraries {

	[Register ("com/chartboost/sdk/Libraries/CBOrientation", DoNotGenerateAcw=true)]
	public sealed class CBOrientation : Java.Lang.Object {

		internal CBOrientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("com/chartboost/sdk/Libraries/CBOrientation$Difference", DoNotGenerateAcw=true)]
		public sealed class Difference : Java.Lang.Object {

			internal Difference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
