// Stand-in for Android's launch of the game: creates Activity1, the MainLauncher, and drives its lifecycle
// in Android's order. On the desktop Game.Run() holds OnCreate's thread until the game exits, so start and
// resume come from this host's own thread once OnCreate has set the content view; pause, stop and destroy
// follow when the game's window has closed.
using System.Threading;
using StakingClaimsAndroid;

static class Program
{
	static void Main()
	{
		Activity1 activity = new Activity1();
		Thread foreground = new Thread(() =>
		{
			activity.ContentShown.WaitOne();
			activity.PerformStart();
			activity.PerformResume();
		});
		foreground.Start();

		activity.PerformCreate(null);

		foreground.Join();
		activity.PerformPause();
		activity.PerformStop();
		activity.PerformDestroy();
	}
}
