/*
 * Builds and runs the title menu: LoadContent places a logo and three sign buttons under one
 * container node, and the click handlers fill the shared players list and switch scenes. Resume
 * runs each time the menu comes back; it restarts the menu music and may show a Chartboost
 * interstitial based on a saved games-played counter. Draw paints the background first and then
 * the node tree, in one scaled sprite batch.
 */
using System;
using System.Collections.Generic;
using DraviRia.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Com.Chartboost.Sdk;
using Android.Content;
using Microsoft.Xna.Framework.Media;


namespace Staking_Claims
{
    class MenuScreen:GTScreen
    {
        /// <summary>
        /// Static, so the player setup chosen here outlives this screen; each start button clears
        /// it and adds exactly two players, red first and then blue.
        /// </summary>
        public static List<SCPlayer> players = new List<SCPlayer>();

		private Texture2D background;
		private GTImage m_logo;
		private GTButton button1P, button2P, creditsButton;

        public MenuScreen(ContentManager p_content, GraphicsDevice p_device, string p_id)
            : base(p_content, p_device, p_id)
        { }

		public override void LoadContent()
		{
            background = m_content.Load<Texture2D>("ScalableAssets/frontend/StakingClaims_Frontend_background");

			// Container for all menu widgets. Its X offset of minus half the screen width is the
			// exact opposite of the screen's own Position set below.
			GTNode dummy = new GTNode();
			dummy.Position = new Vector3 (-(SCGame.ScreenWidth /2),0,1);

			m_logo = new GTImage (m_content.Load<Texture2D>("ScalableAssets/frontend/StakingClaims_Frontend_logo"));
			// Centres the logo horizontally: with a 1024-wide screen and a 600-wide logo, X =
			// (1024 - 600) / 2 = 212.
			m_logo.Position = new Vector3 ((SCGame.ScreenWidth - m_logo.Width) / 2, 0, 1);

			creditsButton = new GTButton(m_content.Load<Texture2D>("Android_1024_600/Frontend_home/frontend_credits_button_UP_001.png"));
			// The second image is registered for the button's Active state, which gives it a
			// pressed look.
			creditsButton.SetImage(m_content.Load<Texture2D>("Android_1024_600/Frontend_home/frontend_credits_button_DOWN_001.png"), GTButton.ButtonState.Active);

            creditsButton.Position = new Vector3(900, 470, 1);

			creditsButton.EvtClick += OnCreditsClick;  

			button1P = new GTButton (m_content.Load<Texture2D>("ScalableAssets/frontend/StakingClaims_Frontend_sign1P"));
			button1P.SetImage (m_content.Load<Texture2D>("ScalableAssets/frontend/StakingClaims_Frontend_sign1P_selected"), GTButton.ButtonState.Active);
			button1P.Position = new Vector3 (210, 350, 1);
			button1P.EvtClick+=OnBtn1PClick;  


			button2P = new GTButton (m_content.Load<Texture2D>("ScalableAssets/frontend/StakingClaims_Frontend_sign2P"));
			button2P.SetImage (m_content.Load<Texture2D>("ScalableAssets/frontend/StakingClaims_Frontend_sign2P_selected"), GTButton.ButtonState.Active);
			button2P.Position = new Vector3 (560, 350, 1);
			button2P.EvtClick+=OnBtn2PClick;  


            Position = new Vector3(SCGame.ScreenWidth / 2, 0, 1);

			dummy.AddChild(m_logo);
			dummy.AddChild(button1P);
			dummy.AddChild(button2P);
			dummy.AddChild(creditsButton);
			AddChild (dummy);

			LocalScale = SCGame.ScaleAdAdjusted;
		}

        public override void Resume()
        {
            SCAudioManager.playMusic("Cattails");
            ISharedPreferences preferences = Microsoft.Xna.Framework.Game.Activity.GetSharedPreferences("Staking Claims", FileCreationMode.Private);
            int plays = preferences.GetInt("gamesPlayed", 0);
            // The ad shows only when the stored count is a nonzero multiple of 4. The code then
            // writes count + 1, so the same count does not trigger it again: a stored 4 shows the
            // ad and becomes 5, and a later Resume that reads 5 shows nothing. A fresh install
            // reads the default 0 and shows nothing.
            if (plays != 0 && plays % 4 == 0)
            {
                Chartboost.SharedChartboost().ShowInterstitial();
                ISharedPreferencesEditor edit = preferences.Edit();
                edit.PutInt("gamesPlayed", (plays + 1));
                edit.Commit();
            }
        }

		public override void Update(GameTime p_gameTime)
		{
			button2P.Update (p_gameTime);
			button1P.Update (p_gameTime);
			base.Update (p_gameTime);


		}

		public override void Draw(GameTime gameTime)
		{
			// The background is drawn before Root inside the same Deferred batch, so the widgets
			// land on top of it; the scale matrix applies SCGame.Scale to both.
			m_spriteBatch.Begin (SpriteSortMode.Deferred, BlendState.NonPremultiplied, null, null, null, null, Matrix.CreateScale (SCGame.Scale));
			m_spriteBatch.Draw (background, new Vector2 (0, 0), Color.White);
			Root.Draw (m_spriteBatch);

			m_spriteBatch.End ();
			base.Draw (gameTime);
		}

		/// <summary>
		/// One-player start: blue gets an SCAI, whose PlayMove chooses and drags lines for that
		/// player, while red gets null. Clearing first keeps the list at two entries however often
		/// the menu is used.
		/// </summary>
		private void OnBtn1PClick(object sender, EventArgs e)   
		{
            GTMetrics.LogEvent("GameStarted1Player");
			players.Clear ();
			players.Add (new SCPlayer (Color.Red, null));
			players.Add (new SCPlayer (Color.Blue,new SCAI()));
            SCAudioManager.playEffect("menu_button");
            SCGame.setScene("LevelSelect");
		}

		private void OnIncreaseScaleX(object sender, EventArgs e)   
		{
			Vector3 temp = SCGame.Scale;
			temp.X = temp.X + 0.01f;
			SCGame.Scale = temp;
			GTDeviceInfo.ScaleX = temp.X;
		}

		private void OnDecreaseScaleX(object sender, EventArgs e)   
		{
			Vector3 temp = SCGame.Scale;
			temp.X = temp.X - 0.01f;
			SCGame.Scale = temp;
			GTDeviceInfo.ScaleX = temp.X;
		}

		private void OnIncreaseScaleY(object sender, EventArgs e)   
		{
			Vector3 temp = SCGame.Scale;
			temp.Y = temp.Y + 0.01f;
			SCGame.Scale = temp;
			GTDeviceInfo.ScaleY = temp.Y;
		}

		private void OnDecreaseScaleY(object sender, EventArgs e)   
		{
			Vector3 temp = SCGame.Scale;
			temp.Y = temp.Y - 0.01f;
			SCGame.Scale = temp;
			GTDeviceInfo.ScaleY = temp.Y;
		}

		private void OnBtn2PClick(object sender, EventArgs e)   
		{
            GTMetrics.LogEvent("GameStarted2Player");
			players.Clear ();
			players.Add (new SCPlayer (Color.Red, null));
			// Two-player start: both entries get null in place of an SCAI.
			players.Add (new SCPlayer (Color.Blue,null));
            SCAudioManager.playEffect("menu_button");
            SCGame.setScene("LevelSelect");

		}

        private void OnCreditsClick(object sender, EventArgs e)
        {
            SCAudioManager.playEffect("menu_button");
            SCGame.setScene("Credits");
        }
    }
}
