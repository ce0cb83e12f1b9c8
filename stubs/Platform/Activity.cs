// Stand-in for the Android platform's Activity, Application and the views and window calls Activity1 makes.
// A host (stubs/AndroidHost) drives the lifecycle through the Perform* entry points in Android's order.
using System;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Views;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool AlwaysRetainTaskState { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Application : Context
	{
		static readonly Application s_context = new Application();

		public static Context Context
		{
			get { return s_context; }
		}
	}

	public class Activity : Context
	{
		readonly Window m_window = new Window();
		readonly ManualResetEvent m_contentShown = new ManualResetEvent(false);
		View m_contentView;

		public Activity()
		{
		}

		public Activity(IntPtr p_handle, Android.Runtime.JniHandleOwnership p_transfer) : base(p_handle, p_transfer)
		{
		}

		public IWindowManager WindowManager
		{
			get { return Android.Views.WindowManager.Device; }
		}

		public Window Window
		{
			get { return m_window; }
		}

		/// <summary>Set once SetContentView has run: the activity is on screen.</summary>
		public WaitHandle ContentShown
		{
			get { return m_contentShown; }
		}

		/// <summary>
		/// Only records the feature and always returns true, even after SetContentView; Android's
		/// Activity throws if a feature is requested once its content is set.
		/// </summary>
		public bool RequestWindowFeature(WindowFeatures p_feature)
		{
			m_window.Features |= p_feature;
			return true;
		}

		public void SetContentView(View p_view)
		{
			m_contentView = p_view;
			m_contentShown.Set();
		}

		public void PerformCreate(Bundle p_state) { OnCreate(p_state); }
		public void PerformStart() { OnStart(); }
		public void PerformResume() { OnResume(); }
		public void PerformPause() { OnPause(); }
		public void PerformStop() { OnStop(); }
		public void PerformDestroy() { OnDestroy(); }

		protected virtual void OnCreate(Bundle p_state) { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }

		/// <summary>
		/// Does nothing in this stub; Android's Activity finishes the activity here.
		/// </summary>
		public virtual void OnBackPressed()
		{
		}

		/// <summary>
		/// Returns false for every key and never leads to OnBackPressed; Android's Activity claims
		/// the back key here and calls OnBackPressed when the key is released.
		/// </summary>
		public virtual bool OnKeyDown(Keycode p_keyCode, KeyEvent p_event)
		{
			return false;
		}
	}
}

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public enum Keycode
	{
		Back = 4
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1
	}

	public enum WindowFeatures
	{
		NoTitle = 1
	}

	[Flags]
	public enum WindowManagerFlags
	{
		Fullscreen = 1024
	}

	[Flags]
	public enum GravityFlags
	{
		Bottom = 80
	}

	public class KeyEvent
	{
		public KeyEvent(KeyEventActions p_action, Keycode p_code)
		{
			Action = p_action;
			KeyCode = p_code;
		}

		public KeyEventActions Action { get; private set; }
		public Keycode KeyCode { get; private set; }
	}

	/// <summary>The device's one screen: 1024x600, the game's design size.</summary>
	public class Display
	{
		public int Width
		{
			get { return 1024; }
		}

		public int Height
		{
			get { return 600; }
		}

		public void GetMetrics(Android.Util.DisplayMetrics p_metrics)
		{
			p_metrics.WidthPixels = Width;
			p_metrics.HeightPixels = Height;
		}
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	class WindowManager : IWindowManager
	{
		internal static readonly WindowManager Device = new WindowManager();
		readonly Display m_display = new Display();

		public Display DefaultDisplay
		{
			get { return m_display; }
		}
	}

	public class Window
	{
		public WindowFeatures Features { get; internal set; }
		public WindowManagerFlags Flags { get; private set; }

		public void SetFlags(WindowManagerFlags p_flags, WindowManagerFlags p_mask)
		{
			Flags = (Flags & ~p_mask) | (p_flags & p_mask);
		}
	}

	public class View : Java.Lang.Object
	{
		protected readonly Context m_context;

		public View(Context p_context)
		{
			m_context = p_context;
		}

		public ViewStates Visibility { get; set; }
	}

	public class ViewGroup : View
	{
		public class LayoutParams
		{
		}

		readonly System.Collections.Generic.List<object> m_children = new System.Collections.Generic.List<object>();

		public ViewGroup(Context p_context) : base(p_context)
		{
		}

		/// <summary>
		/// Only appends the child; Android's ViewGroup throws if the child already has a parent.
		/// </summary>
		public void AddView(View p_child)
		{
			m_children.Add(p_child);
		}

		[System.Runtime.InteropServices.DllImport("libSDL2-2.0.so.0")]
		static extern uint SDL_GetWindowFlags(IntPtr p_window);
		[System.Runtime.InteropServices.DllImport("libSDL2-2.0.so.0")]
		static extern int SDL_SetWindowFullscreen(IntPtr p_window, uint p_flags);
		[System.Runtime.InteropServices.DllImport("libSDL2-2.0.so.0")]
		static extern void SDL_SetWindowSize(IntPtr p_window, int p_width, int p_height);

		delegate int SdlEventFilter(IntPtr p_data, IntPtr p_event);
		[System.Runtime.InteropServices.DllImport("libSDL2-2.0.so.0")]
		static extern void SDL_AddEventWatch(SdlEventFilter p_filter, IntPtr p_data);

		static SdlEventFilter s_mouseToTouch;

		/// <summary>
		/// MonoGame's Android glue: the game's window is its view. On the desktop the mouse stands in for the
		/// touch screen and Escape for the back key, which goes to the activity's OnKeyDown; and a full-screen
		/// game gets a borderless window the size of the device's screen, since SDL's full-screen mode shows
		/// the picture shrunk to the window's first size under Xvfb. DesktopGL feeds its TouchPanel nothing, so
		/// the left mouse button's press, drag and release go to it as MonoGame's Android glue hands it touches.
		/// </summary>
		public void AddView(Microsoft.Xna.Framework.GameWindow p_window)
		{
			m_children.Add(p_window);
			TouchPanel.EnableMouseTouchPoint = true;
			System.Reflection.MethodInfo addEvent = typeof(TouchPanel).GetMethod("AddEvent", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic,
				null, new[] { typeof(int), typeof(TouchLocationState), typeof(Microsoft.Xna.Framework.Vector2), typeof(bool) }, null);
			s_mouseToTouch = (data, e) =>
			{
				int type = System.Runtime.InteropServices.Marshal.ReadInt32(e);
				bool held = type == 0x400 && (System.Runtime.InteropServices.Marshal.ReadInt32(e, 16) & 1) != 0;
				bool left = (type == 0x401 || type == 0x402) && System.Runtime.InteropServices.Marshal.ReadByte(e, 16) == 1;
				if (held || left)
				{
					TouchLocationState state = held ? TouchLocationState.Moved : type == 0x401 ? TouchLocationState.Pressed : TouchLocationState.Released;
					Microsoft.Xna.Framework.Vector2 position = new Microsoft.Xna.Framework.Vector2(System.Runtime.InteropServices.Marshal.ReadInt32(e, 20), System.Runtime.InteropServices.Marshal.ReadInt32(e, 24));
					addEvent.Invoke(null, new object[] { 0, state, position, true });
				}
				return 1;
			};
			SDL_AddEventWatch(s_mouseToTouch, IntPtr.Zero);
			p_window.ClientSizeChanged += (sender, e) =>
			{
				if ((SDL_GetWindowFlags(p_window.Handle) & 1) == 0)
					return;
				Display screen = Android.Views.WindowManager.Device.DefaultDisplay;
				SDL_SetWindowFullscreen(p_window.Handle, 0);
				p_window.IsBorderless = true;
				p_window.Position = Microsoft.Xna.Framework.Point.Zero;
				SDL_SetWindowSize(p_window.Handle, screen.Width, screen.Height);
			};
			Android.App.Activity activity = m_context as Android.App.Activity;
			p_window.KeyDown += (sender, e) =>
			{
				if (e.Key == Keys.Escape && activity != null)
					activity.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
			};
		}
	}
}

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context p_context) : base(p_context)
		{
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context p_context) : base(p_context)
		{
		}

		public Orientation Orientation { get; set; }
		public GravityFlags Gravity { get; private set; }

		public void SetGravity(GravityFlags p_gravity)
		{
			Gravity = p_gravity;
		}
	}
}
