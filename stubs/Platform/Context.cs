// Stand-in for the Android platform's Context, Application, shared preferences and resources, as the game
// calls them. Each named set of preferences is kept in a file beside the program, so it lasts from run to run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0
	}

	public interface ISharedPreferences
	{
		bool GetBoolean(string p_key, bool p_default);
		int GetInt(string p_key, int p_default);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutBoolean(string p_key, bool p_value);
		ISharedPreferencesEditor PutInt(string p_key, int p_value);
		bool Commit();
	}

	public class Context : Java.Lang.Object
	{
		static readonly Dictionary<string, SharedPreferences> s_preferences = new Dictionary<string, SharedPreferences>();

		public Context()
		{
		}

		public Context(IntPtr p_handle, Android.Runtime.JniHandleOwnership p_transfer) : base(p_handle, p_transfer)
		{
		}

		public Context ApplicationContext
		{
			get { return Android.App.Application.Context; }
		}

		public Android.Content.Res.Resources Resources
		{
			get { return Android.Content.Res.Resources.System; }
		}

		public ISharedPreferences GetSharedPreferences(string p_name, FileCreationMode p_mode)
		{
			lock (s_preferences)
			{
				SharedPreferences preferences;
				if (!s_preferences.TryGetValue(p_name, out preferences))
				{
					preferences = new SharedPreferences(Path.Combine(AppContext.BaseDirectory, p_name + ".prefs"));
					s_preferences[p_name] = preferences;
				}
				return preferences;
			}
		}

		/// <summary>One line a value: key, a tab, then "b:" or "i:" and the value.</summary>
		class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
		{
			readonly string m_file;
			readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
			readonly Dictionary<string, object> m_pending = new Dictionary<string, object>();

			public SharedPreferences(string p_file)
			{
				m_file = p_file;
				if (!File.Exists(m_file))
					return;
				foreach (string line in File.ReadAllLines(m_file))
				{
					string[] parts = line.Split('\t');
					string value = parts[1].Substring(2);
					m_values[parts[0]] = parts[1].StartsWith("b:") ? (object)bool.Parse(value) : int.Parse(value, CultureInfo.InvariantCulture);
				}
			}

			public bool GetBoolean(string p_key, bool p_default)
			{
				object value;
				return m_values.TryGetValue(p_key, out value) ? (bool)value : p_default;
			}

			public int GetInt(string p_key, int p_default)
			{
				object value;
				return m_values.TryGetValue(p_key, out value) ? (int)value : p_default;
			}

			/// <summary>
			/// Returns the same object each time, so puts from every editor share one pending set,
			/// and any left uncommitted go out with the next Commit; Android gives a fresh editor
			/// for each Edit call.
			/// </summary>
			public ISharedPreferencesEditor Edit()
			{
				return this;
			}

			public ISharedPreferencesEditor PutBoolean(string p_key, bool p_value)
			{
				m_pending[p_key] = p_value;
				return this;
			}

			public ISharedPreferencesEditor PutInt(string p_key, int p_value)
			{
				m_pending[p_key] = p_value;
				return this;
			}

			/// <summary>
			/// Always returns true and rewrites the whole set to the file at once; a failed write
			/// throws here, where Android's commit returns false.
			/// </summary>
			public bool Commit()
			{
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, object> pair in m_pending)
					m_values[pair.Key] = pair.Value;
				m_pending.Clear();
				foreach (KeyValuePair<string, object> pair in m_values)
					lines.Add(pair.Key + "\t" + (pair.Value is bool ? "b:" + pair.Value : "i:" + ((int)pair.Value).ToString(CultureInfo.InvariantCulture)));
				File.WriteAllLines(m_file, lines);
				return true;
			}
		}
	}
}

namespace Android.Content.Res
{
	[Flags]
	public enum ScreenLayout
	{
		SizeSmall = 1,
		SizeNormal = 2,
		SizeLarge = 3,
		SizeXlarge = 4,
		SizeMask = 15
	}

	public class Configuration
	{
		public ScreenLayout ScreenLayout { get; set; }
	}

	/// <summary>The resources of the one device there is: a 1024x600 screen, which Android sizes as large.</summary>
	public class Resources
	{
		internal static readonly Resources System = new Resources();

		Configuration m_configuration = new Configuration { ScreenLayout = ScreenLayout.SizeLarge };

		public Configuration Configuration
		{
			get { return m_configuration; }
		}
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1
	}

	[Flags]
	public enum ConfigChanges
	{
		Keyboard = 16,
		KeyboardHidden = 32,
		Orientation = 128
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}

	public class Handler : Java.Lang.Object
	{
	}
}

namespace Android.Util
{
	public class DisplayMetrics
	{
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		public byte A, R, G, B;

		public static Color Transparent
		{
			get { return new Color(); }
		}
	}
}

namespace Org.Json
{
	public class JSONObject : Java.Lang.Object
	{
	}
}
