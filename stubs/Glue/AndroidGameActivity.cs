// Stand-in for MonoGame's Android glue, which needs an Android workload that is not here: the activity a
// game runs in, and Game.Activity (a static extension property, since MonoGame's DesktopGL Game has none).
// The game's window becomes its view in ViewGroup.AddView (stubs/Platform/Activity.cs).
namespace Microsoft.Xna.Framework
{
	public class AndroidGameActivity : Android.App.Activity
	{
	}
}

public static class AndroidGameGlue
{
	static Microsoft.Xna.Framework.AndroidGameActivity s_activity;

	extension(Microsoft.Xna.Framework.Game)
	{
		public static Microsoft.Xna.Framework.AndroidGameActivity Activity
		{
			get { return s_activity; }
			set { s_activity = value; }
		}
	}
}
