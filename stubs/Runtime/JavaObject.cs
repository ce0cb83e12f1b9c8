// Stand-in for Xamarin.Android's Java.Lang.Object: a C# object that has a handle in the JNI stand-in's
// table (stubs/Runtime/JNIEnv.cs), either for itself or for the Java object it wraps.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IJavaObject
	{
		IntPtr m_handle;

		public IntPtr Handle
		{
			get { return m_handle; }
		}

		protected virtual IntPtr ThresholdClass
		{
			get { return IntPtr.Zero; }
		}

		protected virtual System.Type ThresholdType
		{
			get { return GetType(); }
		}

		/// <summary>A C# object that Java sees as itself (an Activity, a delegate).</summary>
		public Object()
		{
			m_handle = JNIEnv.NewRef(this);
		}

		/// <summary>Wraps the Java object behind p_handle, keeping a global reference to it.</summary>
		public Object(IntPtr p_handle, JniHandleOwnership p_transfer)
		{
			m_handle = JNIEnv.NewGlobalRef(p_handle);
			if (p_transfer != JniHandleOwnership.DoNotTransfer)
				JNIEnv.DeleteLocalRef(p_handle);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool p_disposing)
		{
		}

		/// <summary>
		/// The C# object itself when the handle is one of ours, else a wrapper made with T's (IntPtr,
		/// JniHandleOwnership) constructor (an interface's invoker for an interface); zero gives null.
		/// </summary>
		public static T GetObject<T>(IntPtr p_handle, JniHandleOwnership p_transfer) where T : class, IJavaObject
		{
			object target = JNIEnv.Resolve(p_handle);
			if (target == null)
				return null;
			if (target is IJavaObject)
			{
				if (p_transfer != JniHandleOwnership.DoNotTransfer)
					JNIEnv.DeleteLocalRef(p_handle);
				return (T)target;
			}
			System.Type type = typeof(T);
			if (type.IsInterface)
				type = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>().Connector.Replace('/', '+'), true);
			return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { p_handle, p_transfer }, null);
		}

		public static T GetObject<T>(IntPtr p_jnienv, IntPtr p_handle, JniHandleOwnership p_transfer) where T : class, IJavaObject
		{
			return GetObject<T>(p_handle, p_transfer);
		}
	}
}
