/*
 * Shows the end-of-match scoreboard for the two players in ScreenGame.players and celebrates the
 * winner. Update recomputes the winner each frame and then moves through three phases driven by
 * tick and lerpedScale: the scores count up from zero, the winner banner grows from nothing, and
 * then fireworks keep spawning. Draw paints the background and the node tree, and adds the
 * particles and the banner only while tick lies between 1 and 2. The retry and menu handlers reset
 * the phase fields, so the next visit replays the whole sequence.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using DraviRia.Utils;
using Android.Content.PM;

namespace Staking_Claims
{
	class ResultScreen : GTScreen
	{
		Texture2D background;
		Texture2D BlueWin;
		Texture2D RedWin;
		bool m_showWinner = true;
		/// <summary>
		/// Number of the winning player: 1 for the first (red) player, 2 for the second. It is
		/// recomputed at the start of every Update.
		/// </summary>
		int m_winner = 2;
		/// <summary>
		/// Count-up speed in tick units per second. At 0.2 the scores take 5 seconds to reach full
		/// value, and the banner phase ends 5 seconds later, when Draw stops at tick 2.
		/// </summary>
		private float tickSpeed = 0.2f;
		/// <summary>
		/// Added to scaleTick once per Update rather than per second, so the banner's growth speed
		/// depends on the frame rate.
		/// </summary>
		private float scaleTickSpeed = 0.1f;
		float tick = 0;
		float scaleTick = 0;
		float lerpedScale = 0;
		int p1FlagScore = 0;
		int p1goldScore = 0;
		int p1TotalScore = 0;
		int p2FlagScore = 0;
		int p2goldScore = 0;
		int p2TotalScore = 0;

		System.Random rand = new System.Random();
		GTLabel lblP1Score, lblP1Gold, lblP1Total, lblP2Score, lblP2Gold, lblP2Total;

		GTButton RetryButton = new GTButton();
		GTButton returnMenuButton = new GTButton();

        public ResultScreen(ContentManager p_content, GraphicsDevice p_device, string p_id)
            : base(p_content, p_device, p_id)
        {

        }

		public override void LoadContent()
		{
            background = m_content.Load<Texture2D>("ScalableAssets/sharing assets/StakingClaims_ui_backgroung");

			// Container at the screen's X midpoint; children use negative X, such as
			// -(news.Width/2), to centre themselves on it.
			GTNode dummy = new GTNode();
			AddChild (dummy);
			dummy.Position = new Vector3 (SCGame.ScreenWidth/2,0,1);
			GTImage news = new GTImage(m_content.Load<Texture2D>("ScalableAssets/map select/StakingClaims_ui_oldPaperLevelSelect"));
			news.Position = new Vector3 (-(news.Width/2),0,0);

			GTImage result = new GTImage(m_content.Load<Texture2D>("ScalableAssets/results/results_Headline"));
			result.Position = new Vector3(-(result.Width/2),10,2);

			GTImage menuBackground = new GTImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/background_button"));
			menuBackground.LocalScaleF = 0.75f;
            // Places the menu button's backing left of centre with a 20-unit gap, mirroring
            // retryBackground at +20 on the right.
            menuBackground.Position = new Vector3(-menuBackground.ScaledWidth - 20, 477, 1);

			GTImage retryBackground = new GTImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/background_button"));
			retryBackground.LocalScaleF = 0.75f;
            retryBackground.Position = new Vector3(20, 477, 1);

			GTButton menu = new GTButton(m_content.Load<Texture2D>("ScalableAssets/sharing assets/StakingClaims_ticButtom_up"));
			menu.SetImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/StakingClaims_ticButtom_down"), GTButton.ButtonState.Active);

            // Centres the button inside its 0.75-scaled background, then shifts it by (20, 10).
            menu.Position = new Vector3((menuBackground.ScaledWidth - menu.Width) / 2 + 20, (menuBackground.ScaledHeight - menu.Height) / 2 + 10, 2);
			menu.EvtClick += menuButtonClick;

			GTButton retry = new GTButton(m_content.Load<Texture2D>("ScalableAssets/sharing assets/retry_button_UP"));
			retry.SetImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/retry_button_DOWN"), GTButton.ButtonState.Active);

			retry.Position = new Vector3 ((retryBackground.ScaledWidth - retry.Width) / 2 + 20, (retryBackground.ScaledHeight - retry.Height) / 2 + 10, 2);
			retry.EvtClick += retryButtonClick;

			menuBackground.AddChild (menu);
			retryBackground.AddChild (retry);

            GTImage sing = new GTImage(m_content.Load<Texture2D>("ScalableAssets/results/results_sing"));
            sing.Position = new Vector3(-(sing.Width / 2), 10, 1);

            lblP1Score = new GTLabel(SCGame.font);
            lblP1Score.Position = new Vector3(330, 210, 1);

            lblP1Gold = new GTLabel(SCGame.font);
            lblP1Gold.Position = new Vector3(330, 290, 1);

            lblP1Total = new GTLabel(SCGame.font);
            lblP1Total.Position = new Vector3(255, 380, 1);

            lblP2Score = new GTLabel(SCGame.font);
            lblP2Score.Position = new Vector3(620, 210, 1);

            lblP2Gold = new GTLabel(SCGame.font);
            lblP2Gold.Position = new Vector3(620, 290, 1);

            lblP2Total = new GTLabel(SCGame.font);
            lblP2Total.Position = new Vector3(545, 380, 1);

            lblP1Total.LocalScaleF = lblP1Score.LocalScaleF = lblP1Gold.LocalScaleF = lblP2Total.LocalScaleF = lblP2Score.LocalScaleF = lblP2Gold.LocalScaleF = 1.7f;

            sing.AddChild(lblP1Score);
            sing.AddChild(lblP1Gold);
            sing.AddChild(lblP1Total);
            sing.AddChild(lblP2Score);
            sing.AddChild(lblP2Gold);
            sing.AddChild(lblP2Total);
            sing.AddChild(menuBackground);
            sing.AddChild(retryBackground);

			//News
			dummy.AddChild (news);
			dummy.AddChild (sing);
			dummy.AddChild (result);

			//Message box, Buttons

			dummy.AddChild (menuBackground);
			dummy.AddChild (retryBackground);
			dummy.LocalScale = SCGame.ScaleAdAdjusted;

            BlueWin = m_content.Load<Texture2D>("Android_1024_600/Results/Results_BLUE_WIN");
            RedWin = m_content.Load<Texture2D>("Android_1024_600/Results/Results_RED_WIN");

		}

		private void retryButtonClick(object sender, EventArgs e)
		{
            SCAudioManager.StopMusic();
			SCAudioManager.playEffect ("menu_button");
			// Resetting these puts the next visit back in the count-up phase. Without it, the
			// screen would open with full scores, and the banner and fireworks would not replay.
			tick = scaleTick = 0;
			lerpedScale = 0;
            // Restarts with the same level and the same player list, so a rematch keeps the map
            // and the AI or human setup.
            ScreenGame.setGameValues(ScreenGame.level, ScreenGame.players);
			SCGame.setScene ("gameScreen");
		}

		private void menuButtonClick(object sender, EventArgs e)
		{
            SCAudioManager.StopMusic();
			SCAudioManager.playEffect ("menu_button");
			tick = scaleTick = 0;
			lerpedScale = 0;
			SCGame.setScene ("Menu");
		}


		public override void Update(GameTime p_gameTime)
		{
            // A tie goes to player 2, since only a strictly higher first-player total selects 1.
            // This needs at least two entries in ScreenGame.players.
            if(ScreenGame.players[0].TotalScore() > ScreenGame.players[1].TotalScore()){
                m_winner = 1;
            }
            else{
                m_winner = 2;
            }

			// tick grows every frame in every phase; both the phase checks below and the Draw
			// window read it.
			tick += (float)(tickSpeed * p_gameTime.ElapsedGameTime.TotalSeconds);

			if (tick < 1) {
			
				// A released touch skips the count-up by jumping tick to 1; the block further down
				// then writes the final scores in this same frame.
				if (GTInput.TouchState == TouchLocationState.Released)
					tick = 1;

				// Counts up by interpolating and truncating: a score of 40 at tick 0.33 gives
				// (int)13.2 = 13.
				p1FlagScore = (int)MathHelper.Lerp (0, ScreenGame.players [0].m_score, tick);
				p2FlagScore = (int)MathHelper.Lerp (0, ScreenGame.players [1].m_score, tick);

				p1goldScore = (int)MathHelper.Lerp (0, ScreenGame.players [0].m_gold, tick);
				p2goldScore = (int)MathHelper.Lerp (0, ScreenGame.players [1].m_gold, tick);

				p1TotalScore = p1FlagScore + p1goldScore;
				p2TotalScore = p2FlagScore + p2goldScore;

                // Particles are reset on every count-up frame, so no fireworks exist until the
                // banner phase begins.
                SCParticleSystem.reset();

			} else if (lerpedScale < 1) {
				// Lerp(0, 1, t) equals t, so lerpedScale takes the value scaleTick had before this
				// frame's step: 0, 0.1, 0.2 and so on, reaching 1 after about ten frames.
				lerpedScale = MathHelper.Lerp (0, 1, scaleTick);
				scaleTick+=scaleTickSpeed;

			} else {

				// Live particles are counted so that fireworks are added only while fewer than 500
				// are alive. Each frame under that cap adds 3 to 9 effects, because the upper
				// bound of Next is exclusive.
				int count = 0;
				for (int i = 0; i < SCParticleSystem.particleList.Length; i++) {
					if(SCParticleSystem.particleList[i].alive)
						count++;
				}

				if (count < 500) {
					int random = rand.Next (3, 10);
					for (int i = 0; i < random; i++) {
						// The spawn point is offset from half the BlueWin texture size, and the
						// same point is used whichever side won.
						SCParticleSystem.createEffect (new Vector2 (BlueWin.Width / 2 + 190, BlueWin.Height / 2 + 125), rand.Next (400, 800), rand.Next (400, 1500), p_gameTime, ParticleData.type.firework, Vector2.Zero, 0, 0);
					}
				}
			}


			// After the count-up, the labels show exact values instead of truncated
			// interpolations, and the totals come from TotalScore.
			if (tick >= 1) {
				p1FlagScore =  ScreenGame.players [0].m_score;
				p2FlagScore = ScreenGame.players [1].m_score;

				p1goldScore = ScreenGame.players [0].m_gold;
				p2goldScore = ScreenGame.players [1].m_gold;

				p1TotalScore = ScreenGame.players [0].TotalScore();
				p2TotalScore = ScreenGame.players [1].TotalScore();

			}
				

			lblP1Score.Text = p1FlagScore.ToString ();
		
			lblP1Gold.Text = p1goldScore.ToString ();
	

			lblP1Total.Text = p1TotalScore.ToString ();


			lblP2Score.Text = p2FlagScore.ToString ();
		
			lblP2Gold.Text = p2goldScore.ToString ();
	

			lblP2Total.Text = p2TotalScore.ToString ();


			SCParticleSystem.UpdateParticles (p_gameTime);
			RetryButton.Update(p_gameTime);
			returnMenuButton.Update(p_gameTime);

			base.Update (p_gameTime);

		}

		public override void Draw(GameTime gameTime)
		{
			m_spriteBatch.Begin (SpriteSortMode.Deferred, null, null, null, null, null, Matrix.CreateScale (SCGame.Scale));
			m_spriteBatch.Draw (background, new Vector2 (0, 0), Color.White);
			Root.Draw (m_spriteBatch);

			m_spriteBatch.End ();
			// The banner and fireworks are drawn only while tick is in [1, 2]. At 0.2 per second
			// that is about 5 seconds, after which only the scoreboard stays.
			if (tick >= 1 && tick <= 2) {

				// Particles are drawn between the two batches, so the banner batch that follows is
				// drawn over them.
				SCParticleSystem.Draw (m_spriteBatch, SCGame.Scale);

				m_spriteBatch.Begin (SpriteSortMode.Deferred, null, null, null, null, null, Matrix.CreateScale (SCGame.Scale));
                switch (m_winner)
                {
                    // A winner of 1 draws the RedWin texture, which is loaded from the RED_WIN
                    // asset and matches player 0's red colour.
                    case 1:
                        // Setting the origin at the texture centre makes lerpedScale grow the
                        // banner around the point (512, 300) rather than from its corner.
                        m_spriteBatch.Draw(RedWin, new Vector2(512, 300), null, Color.White, 0, new Vector2(RedWin.Bounds.Width / 2f, RedWin.Bounds.Height / 2f), lerpedScale, SpriteEffects.None, 0);
                        break;
                     
                    case 2:
                         m_spriteBatch.Draw(BlueWin, new Vector2(512, 300), null, Color.White, 0, new Vector2(BlueWin.Bounds.Width / 2f, BlueWin.Bounds.Height / 2f), lerpedScale, SpriteEffects.None, 0);
                        break;
                }

				m_spriteBatch.End ();
		
			}

			base.Draw (gameTime);
		}

	}
}
