// Stand-in for Xamarin.Android's JNI layer (Android.Runtime) as the Chartboost binding uses it. There is no
// Java VM here: a handle names an entry in a table of objects, classes, methods and strings, and a "Java"
// class is a C# class of stubs/ that carries [Register("java/class/Name")], its methods
// [Register("name", "signature", "")].
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }

		public string Name { get; private set; }
		public string Signature { get; private set; }
		public string Connector { get; private set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>One JNI argument: a boolean, an int or a handle.</summary>
	public struct JValue
	{
		internal bool z;
		internal int i;
		internal IntPtr l;

		public JValue(bool p_value) : this() { z = p_value; }
		public JValue(int p_value) : this() { i = p_value; }
		public JValue(IntPtr p_value) : this() { l = p_value; }
		public JValue(IJavaObject p_value) : this() { l = p_value == null ? IntPtr.Zero : p_value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged; Xamarin.Android's wraps it so that a managed exception
		/// thrown inside it is caught before it reaches Java.
		/// </summary>
		public static Delegate CreateDelegate(Delegate p_delegate)
		{
			return p_delegate;
		}
	}

	public static class ResourceIdManager
	{
		/// <summary>
		/// Does nothing; Xamarin.Android's sets the library's resource ids to the app's values.
		/// </summary>
		public static void UpdateIdValues()
		{
		}
	}

	public static class JNIEnv
	{
		static readonly Dictionary<IntPtr, object> s_table = new Dictionary<IntPtr, object>();
		static long s_next = 0x1000;

		/// <summary>A new reference (local or global alike) to p_target; null gives the zero handle.</summary>
		internal static IntPtr NewRef(object p_target)
		{
			if (p_target == null)
				return IntPtr.Zero;
			lock (s_table)
			{
				IntPtr handle = new IntPtr(++s_next);
				s_table[handle] = p_target;
				return handle;
			}
		}

		internal static object Resolve(IntPtr p_handle)
		{
			if (p_handle == IntPtr.Zero)
				return null;
			lock (s_table)
			{
				object target;
				if (!s_table.TryGetValue(p_handle, out target))
					throw new ArgumentException("JNI: stale or unknown handle 0x" + p_handle.ToString("x"));
				return target;
			}
		}

		static void Delete(IntPtr p_handle)
		{
			lock (s_table)
				s_table.Remove(p_handle);
		}

		public static IntPtr FindClass(string p_name)
		{
			// Unlike a Java VM, which finds any loaded class, only a C# type whose Register name
			// matches and whose DoNotGenerateAcw is false is found, so the binding's own peer
			// classes never are; each call makes a fresh handle.
			Type type = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null).ToArray(); } })
				.FirstOrDefault(t => t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r && r.Name == p_name && !r.DoNotGenerateAcw);
			if (type == null)
				throw new TypeLoadException("JNI: no Java class " + p_name);
			return NewRef(type);
		}

		public static IntPtr FindClass(string p_name, ref IntPtr p_cache)
		{
			if (p_cache == IntPtr.Zero)
				p_cache = FindClass(p_name);
			return p_cache;
		}

		public static IntPtr GetMethodID(IntPtr p_class, string p_name, string p_signature)
		{
			return NewRef(FindMethod((Type)Resolve(p_class), p_name, p_signature, false));
		}

		public static IntPtr GetStaticMethodID(IntPtr p_class, string p_name, string p_signature)
		{
			return NewRef(FindMethod((Type)Resolve(p_class), p_name, p_signature, true));
		}

		/// <summary>The method of p_type or of one of its interfaces registered under that Java name and signature.</summary>
		static MethodInfo FindMethod(Type p_type, string p_name, string p_signature, bool p_static)
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (p_static ? BindingFlags.Static : BindingFlags.Instance);
			foreach (Type t in new[] { p_type }.Concat(p_type.GetInterfaces()))
			{
				foreach (MethodInfo m in t.GetMethods(flags))
				{
					RegisterAttribute r = m.GetCustomAttribute<RegisterAttribute>();
					if (r != null && r.Name == p_name && r.Signature == p_signature)
						return m;
				}
			}
			throw new MissingMethodException("JNI: no method " + p_name + p_signature + " in " + p_type.FullName);
		}

		/// <summary>Runs the method on the object behind p_this with the arguments turned back into objects.</summary>
		static object Call(object p_this, IntPtr p_method, JValue[] p_args)
		{
			MethodInfo method = (MethodInfo)Resolve(p_method);
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = new object[parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
			{
				Type type = parameters[i].ParameterType;
				if (type == typeof(bool))
					args[i] = p_args[i].z;
				else if (type == typeof(int))
					args[i] = p_args[i].i;
				else
					args[i] = Resolve(p_args[i].l);
			}
			try
			{
				return method.Invoke(p_this, args);
			}
			catch (TargetInvocationException ex)
			{
				// The method's own exception comes out as it is; Xamarin.Android raises a pending
				// Java exception as a Java.Lang.Throwable instead.
				throw ex.InnerException;
			}
		}

		/// <summary>What Java does when it calls a method on an object: used by the Java stand-ins for their callbacks.</summary>
		internal static void CallJava(object p_this, string p_name, string p_signature, params object[] p_args)
		{
			IntPtr method = NewRef(FindMethod(p_this.GetType(), p_name, p_signature, false));
			JValue[] args = p_args.Select(a => new JValue(NewRef(a))).ToArray();
			Call(p_this, method, args);
			foreach (JValue a in args)
				Delete(a.l);
			Delete(method);
		}

		public static void CallVoidMethod(IntPtr p_this, IntPtr p_method, params JValue[] p_args)
		{
			Call(Resolve(p_this), p_method, p_args);
		}

		public static bool CallBooleanMethod(IntPtr p_this, IntPtr p_method, params JValue[] p_args)
		{
			return (bool)Call(Resolve(p_this), p_method, p_args);
		}

		public static int CallIntMethod(IntPtr p_this, IntPtr p_method, params JValue[] p_args)
		{
			return (int)Call(Resolve(p_this), p_method, p_args);
		}

		public static IntPtr CallObjectMethod(IntPtr p_this, IntPtr p_method, params JValue[] p_args)
		{
			return NewRef(Call(Resolve(p_this), p_method, p_args));
		}

		public static IntPtr CallStaticObjectMethod(IntPtr p_class, IntPtr p_method, params JValue[] p_args)
		{
			return NewRef(Call(null, p_method, p_args));
		}

		public static IntPtr NewString(string p_value)
		{
			return NewRef(p_value);
		}

		public static string GetString(IntPtr p_handle, JniHandleOwnership p_transfer)
		{
			string value = (string)Resolve(p_handle);
			if (p_transfer != JniHandleOwnership.DoNotTransfer)
				Delete(p_handle);
			return value;
		}

		public static void DeleteLocalRef(IntPtr p_handle)
		{
			Delete(p_handle);
		}

		public static IntPtr NewGlobalRef(IntPtr p_handle)
		{
			return NewRef(Resolve(p_handle));
		}

		public static void DeleteGlobalRef(IntPtr p_handle)
		{
			Delete(p_handle);
		}

		public static IntPtr GetObjectClass(IntPtr p_handle)
		{
			return NewRef(Resolve(p_handle).GetType());
		}

		public static bool IsInstanceOf(IntPtr p_handle, IntPtr p_class)
		{
			return ((Type)Resolve(p_class)).IsInstanceOfType(Resolve(p_handle));
		}

		public static string GetClassNameFromInstance(IntPtr p_handle)
		{
			Type type = Resolve(p_handle).GetType();
			RegisterAttribute r = type.GetCustomAttribute<RegisterAttribute>(false);
			return (r != null ? r.Name : type.FullName).Replace('/', '.');
		}
	}
}
