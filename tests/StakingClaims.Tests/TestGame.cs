// Runs the real SCGame on one thread (MonoGame's graphics stay on the thread that made them) and gives the
// tests its screens, taps and frames.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using DraviRia.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Staking_Claims;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every fact shares one game instance and one game thread, started by the first Do.
/// </summary>
static class TestGame
{
	/// <summary>
	/// Work for the game thread, run one item at a time in the order added.
	/// </summary>
	static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();
	/// <summary>
	/// The touch panel's non-public AddEvent, used to feed touches in as if from the screen.
	/// </summary>
	static readonly MethodInfo s_addTouch = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.Static | BindingFlags.NonPublic,
		null, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);
	public static SCGame TheGame;

	static Thread s_thread;

	/// <summary>Runs p_test on the game's thread, starting the game first.</summary>
	public static void Do(Action p_test)
	{
		// The first call starts the consuming thread, then queues the game's creation through Do
		// itself, so the game is built on that thread before any test body runs.
		if (s_thread == null)
		{
			s_thread = new Thread(() => { foreach (Action a in s_work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
			s_thread.Start();
			Do(() =>
			{
				Microsoft.Xna.Framework.Game.Activity = new StakingClaimsAndroid.Activity1();
				TheGame = new SCGame(1024, 600, new Vector3(1, 1, 1), false);
				// With a variable time step, each RunOneFrame advances by real elapsed time.
				TheGame.IsFixedTimeStep = false;
				TheGame.RunOneFrame();
			});
		}
		// The body's exception is captured on the game thread and rethrown here with its stack, so
		// the fact fails on the test's own thread.
		ExceptionDispatchInfo error = null;
		using ManualResetEventSlim done = new ManualResetEventSlim();
		s_work.Add(() =>
		{
			try { p_test(); }
			catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
			finally { done.Set(); }
		});
		// Blocks until the body has run, so Do is not called from inside a body: the game thread
		// would wait on itself.
		done.Wait();
		error?.Throw();
	}

	public static void Frames(int p_count)
	{
		for (int i = 0; i < p_count; i++)
			TheGame.RunOneFrame();
	}

	/// <summary>
	/// Each drag takes a fresh id counting up from 100, away from the small ids some facts pass to
	/// Touch directly.
	/// </summary>
	static int s_touchId = 100;

	public static void Touch(int p_id, TouchLocationState p_state, Vector2 p_at)
	{
		s_addTouch.Invoke(null, new object[] { p_id, p_state, p_at });
	}

	/// <summary>
	/// Press, move and release each get their own frame so the game sees them as separate events;
	/// the extra frame lets the release be acted on.
	/// </summary>
	public static void Drag(Vector2 p_from, Vector2 p_to)
	{
		int id = ++s_touchId;
		Touch(id, TouchLocationState.Pressed, p_from);
		Frames(1);
		Touch(id, TouchLocationState.Moved, p_to);
		Frames(1);
		Touch(id, TouchLocationState.Released, p_to);
		Frames(2);
	}

	public static void Tap(Vector2 p_at)
	{
		Drag(p_at, p_at);
	}

	public static void Tap(GTNode p_node)
	{
		// Taps the centre of the node's screen bounds.
		Tap(p_node.Bounds.Center.ToVector2());
	}

	/// <summary>The field p_field of p_target's type or a base type; a Type as p_target names a static field.</summary>
	static FieldInfo Field(object p_target, string p_field)
	{
		// Walks up the base types because GetField does not return private fields declared on a
		// base class.
		for (Type type = p_target as Type ?? p_target.GetType(); type != null; type = type.BaseType)
		{
			FieldInfo field = type.GetField(p_field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
			if (field != null)
				return field;
		}
		throw new MissingFieldException(p_field);
	}

	public static object Get(object p_target, string p_field)
	{
		// A Type target names a static field, read with a null instance.
		return Field(p_target, p_field).GetValue(p_target is Type ? null : p_target);
	}

	public static void Set(object p_target, string p_field, object p_value)
	{
		Field(p_target, p_field).SetValue(p_target is Type ? null : p_target, p_value);
	}

	public static GTScreen Screen(string p_id)
	{
		// Single throws unless exactly one screen on the manager's stack has that id.
		return ((Stack<GTScreen>)Get(SCGame.screenManager, "m_screens")).Single(s => s.m_id == p_id);
	}

	public static string Scene
	{
		get { return (string)Get(SCGame.screenManager, "m_currentStringID"); }
	}

	/// <summary>The button under p_root whose click runs the handler named p_handler.</summary>
	public static GTButton Button(GTNode p_root, string p_handler)
	{
		foreach (GTButton b in Nodes(p_root).OfType<GTButton>())
		{
			Type owner = b is GTToggleButton ? typeof(GTToggleButton) : typeof(GTButton);
			// EvtClick is read as a field; a toggle button declares its own, so it is looked up on
			// GTToggleButton for those.
			Delegate click = (Delegate)owner.GetField("EvtClick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(b);
			if (click != null && click.GetInvocationList().Any(d => d.Method.Name == p_handler))
				return b;
		}
		throw new InvalidOperationException("no button runs " + p_handler);
	}

	public static IEnumerable<GTNode> Nodes(GTNode p_root)
	{
		yield return p_root;
		// The children are copied first, so the walk is unaffected if a caller changes the tree
		// while iterating.
		foreach (GTNode child in p_root.Children.ToList())
			foreach (GTNode n in Nodes(child))
				yield return n;
	}

	/// <summary>
	/// The count of games played, kept in the game's shared preferences and 0 when unset; the
	/// setter commits at once.
	/// </summary>
	public static int GamesPlayed
	{
		get { return Microsoft.Xna.Framework.Game.Activity.GetSharedPreferences("Staking Claims", 0).GetInt("gamesPlayed", 0); }
		set { Microsoft.Xna.Framework.Game.Activity.GetSharedPreferences("Staking Claims", 0).Edit().PutInt("gamesPlayed", value).Commit(); }
	}

	/// <summary>What p_action prints.</summary>
	public static string Output(Action p_action)
	{
		// The console is restored in finally even when p_action throws, and the text printed so
		// far is returned.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { p_action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	/// <summary>A 2P match on a fresh map, past the tutorial, from the menu as a player gets there.</summary>
	public static ScreenGame StartMatch(bool p_onePlayer = false, int p_gamesPlayed = 1)
	{
		// A count of 1 or more keeps the tutorial away; a one-player start also confirms the
		// preselected difficulty.
		GamesPlayed = p_gamesPlayed;
		SCGame.setScene("Menu");
		Frames(1);
		GTScreen menu = Screen("Menu");
		Tap((GTNode)Get(menu, p_onePlayer ? "button1P" : "button2P"));
		GTScreen select = Screen("LevelSelect");
		Tap((GTNode)Get(select, "mapSelect_nextButton"));
		if (p_onePlayer)
			Tap((GTNode)Get(select, "btn_confirmAISelection"));
		Frames(1);
		Assert.Equal("gameScreen", Scene);
		return (ScreenGame)Screen("gameScreen");
	}

	public static SCGrid Grid(ScreenGame p_screen)
	{
		return (SCGrid)Get(p_screen, "grid");
	}

	/// <summary>
	/// For example, Time(1.5, 0.5) is a frame half a second long ending 1.5 seconds in.
	/// </summary>
	public static GameTime Time(double p_totalSeconds, double p_elapsedSeconds)
	{
		return new GameTime(TimeSpan.FromSeconds(p_totalSeconds), TimeSpan.FromSeconds(p_elapsedSeconds));
	}
}
