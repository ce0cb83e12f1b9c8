/*
 * Starts the Android host for the game. On creation it compares the physical screen with a fixed
 * 1024×600 design size, builds the game at that design size with the two scale factors, and lays a
 * banner ad over its view before running it. Later lifecycle callbacks keep the banner, the
 * analytics session, the Chartboost session and the music setting in step with the activity, and
 * send the Back key to the game's own input handler.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;
using Android.Content.PM;
using DraviRia.Utils;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Staking_Claims;

using Android.Gms.Ads;
using Com.Chartboost.Sdk;

namespace StakingClaimsAndroid
{
	/// <summary>
	/// SingleInstance keeps one copy of the activity. Listing orientation and keyboard changes
	/// makes Android hand them to the running activity instead of recreating it, so the game built
	/// in OnCreate is not rebuilt.
	/// </summary>
	[Activity(Label = "Staking Claims", MainLauncher=true, Icon="@drawable/Icon_2x", Theme = "@style/Theme.Splash", AlwaysRetainTaskState=true,
	          LaunchMode=Android.Content.PM.LaunchMode.SingleInstance, ScreenOrientation=ScreenOrientation.Landscape,
	          ConfigurationChanges=ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
    public class Activity1 : Microsoft.Xna.Framework.AndroidGameActivity
    {
	    static Android.Views.View m_MainView;
	    static Android.Views.ViewGroup.LayoutParams m_layout;
		static AndroidGameActivity m_instance;
		static Context m_appContext;
		
		
		//ADMOB
		private AdView m_adView;
		private const string AD_UNIT_ID = "YOUR_ADMOB_AD_UNIT_ID";

		//chartboost ads
		private Chartboost m_chartboost;


		/// <summary>
		/// Holds the application context stored in OnCreate, and is null until OnCreate has run.
		/// </summary>
		public static Context AppContext
		{
			get{return m_appContext;}
		}

        //
        // Activity Events
        //

        protected override void OnCreate(Bundle bundle)
		{	
            base.OnCreate(bundle);
			
			m_instance = this;

		    Display display = WindowManager.DefaultDisplay;  
		    DisplayMetrics dm = new DisplayMetrics();  
		    display.GetMetrics(dm);  
		    int screenWidth = display.Width;  
		    int screenHeight = display.Height;  
		    	
			float scaleX = 1;
			float scaleY = 1;
			
			bool isTablet = IsTablet(this.ApplicationContext);
			int devWidth = 1024;
			int devHeight = 600;
			
			// These are the factors from design size to device: a 1280×720 screen gives scaleX
			// 1.25 and scaleY 1.2. The game is then told the screen is 1024×600 and gets the
			// factors separately.
			scaleX = (float)screenWidth / devWidth;
			scaleY = (float)screenHeight / devHeight;
			
			GTDeviceInfo.setMetrics(scaleX, scaleY, 1f);
			
			screenWidth = devWidth;
			screenHeight = devHeight;

			{//INITIALIZE CHARTBOOST
				m_chartboost = Chartboost.SharedChartboost();
				string appId = "YOUR_CHARTBOOST_APP_ID"; //CHARTBOOST KEYS
				string appSignature = "YOUR_CHARTBOOST_APP_SIGNATURE"; //CHARTBOOST KEYS
			   m_chartboost.OnCreate(this, appId , appSignature, null);
			   // Note that OnCreate should only be called once, usually in an Application or the root Activity
			}
			
			//	disbale title.
            this.RequestWindowFeature(WindowFeatures.NoTitle);  
            // Window features must be set before SetContentView below, so the title bar is removed
            // and the window made fullscreen here.
            this.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
           
		    // This is set before the game object is constructed on the next line.
		    Microsoft.Xna.Framework.Game.Activity = this; 
   
           	Staking_Claims.SCGame game = new Staking_Claims.SCGame( screenWidth , screenHeight, new Vector3(scaleX, scaleY, 1), isTablet);
            
			m_appContext = Android.App.Application.Context;
            
            FrameLayout ourFrame = new FrameLayout(this);
            LinearLayout horizon = new LinearLayout(this);
		
			horizon.Orientation = Orientation.Horizontal;
			horizon.SetGravity(GravityFlags.Bottom);

			// The frame stacks its children: the game view first, then a horizontal row gravitated
			// to the bottom that holds the transparent smart banner, so the ad sits over the
			// bottom edge of the game.
			ourFrame.AddView(game.Window);
			m_adView = new AdView(this);
            m_adView.AdUnitId = AD_UNIT_ID;
            m_adView.AdSize = AdSize.SmartBanner;
            m_adView.SetBackgroundColor(Android.Graphics.Color.Transparent);
			
			horizon.AddView(m_adView);


			ourFrame.AddView(horizon);

            this.SetContentView(ourFrame);

			// A failed ad request is only logged, and the game still runs.
			try{
				AdRequest adrequest = new AdRequest.Builder().Build();
        		m_adView.LoadAd(adrequest);
			}catch(System.Exception ex)
			{
				System.Console.WriteLine("Admob error: " + ex.Message);
			}

            // Run the game
            game.Run();
		}

		protected override void OnStart()
		{
			base.OnStart();

            // Analytics and the Chartboost session start each time the activity becomes visible,
            // and OnStop ends the analytics session.
            GTMetrics.InitFlurry(m_appContext, "YOUR_FLURRY_API_KEY");
			
			m_chartboost.OnStart(this);
			m_chartboost.StartSession();
		}
		
		protected override void OnStop()// overrided activity state callback
		{
            GTMetrics.EndFlurry(m_appContext);
			base.OnStop();
		}
		
		public static void SetAd( Android.Views.ViewStates p_val )
		{
		}
		
		/// <summary>
		/// Returns true when the screen layout size, taken with SizeMask, is large or extra-large.
		/// </summary>
		public bool IsTablet(Android.Content.Context p_context)
		{
   			bool xlarge = ((p_context.Resources.Configuration.ScreenLayout 
   				 & Android.Content.Res.ScreenLayout.SizeMask) ==  Android.Content.Res.ScreenLayout.SizeXlarge);
			bool large = ((p_context.Resources.Configuration.ScreenLayout 
			    & Android.Content.Res.ScreenLayout.SizeMask) ==  Android.Content.Res.ScreenLayout.SizeLarge);
   			return (xlarge || large);
		}
		
		//
		//  Back Button Override
		//

		public override void OnBackPressed ()
		{
			GTInput.OnButtonBackPressed();
		}

		//
		// Android Input Override
		//
		
		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			// when android's back button pressed
			if(keyCode == Keycode.Back)
			{
				GTInput.OnButtonBackPressed();
				
				// Returning true consumes Back so the base handler does not act on it, and the
				// game decides what Back does.
				return true;
			}
			return base.OnKeyDown(keyCode, e);
		}

		protected override void OnPause ()
		{
			base.OnPause();
			
			// The banner is paused and resumed with the activity and destroyed before the base
			// teardown. These calls rely on OnCreate having created it.
			m_adView.Pause();
			
		}
		
		protected override void OnResume ()
		{
            base.OnResume();
            
            m_adView.Resume();

			// Reapplies the stored music on/off flag on returning to the foreground.
			Staking_Claims.SCAudioManager.setMusicOnOff(Staking_Claims.SCAudioManager.MusicEnabled);
		}
	
		protected override void OnDestroy ()
		{
			m_adView.Destroy();
			base.OnDestroy ();
		}
	}
}
