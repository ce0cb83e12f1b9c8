/*
 * Shows the credits screen: a full-screen background plus a scene tree holding the credits
 * headline, an old-paper credits image and a back button that returns to the menu scene. Images
 * load from the scalable folder and the button textures from the regular folder, and both subtrees
 * take the ad-adjusted scale.
 */
using Microsoft.Xna.Framework;
using DraviRia.Utils;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Staking_Claims {
    class CreditsScreen : GTScreen
    {
		Texture2D m_bgr;
        GTButton m_btnReturnToMenu;

	    public CreditsScreen(Microsoft.Xna.Framework.Content.ContentManager p_content, GraphicsDevice p_device, string p_id)
			: base(p_content, p_device, p_id)
        {}

		public override void LoadContent()
		{
			m_bgr = m_content.Load<Texture2D>(SCGame.Scalable_Folder + "sharing assets/StakingClaims_ui_backgroung");

			GTImage imgTxtHeadline = new GTImage(m_content.Load<Texture2D>(SCGame.Scalable_Folder + "Credits/StakingClaims_ui_credits_Headline"));
			// The headline is centred horizontally and pulled 20 left, so a 400-wide headline on a
			// 1024 screen lands at x 292.
			imgTxtHeadline.Position = new Vector3((SCGame.ScreenWidth - imgTxtHeadline.Width)/2 - 20, 15, 1);
			GTImage imgBKG = new GTImage( m_content.Load<Texture2D>(SCGame.Scalable_Folder + "Credits/StakingClaims_ui_oldPaper_credits"));
			imgBKG.Position = new Vector3((SCGame.ScreenWidth - imgBKG.Width) / 2, 90, 1f);

            GTImage buttonBKG = new GTImage(m_content.Load<Texture2D>(SCGame.Scalable_Folder + "sharing assets/background_button"));
            buttonBKG.Position = new Vector3(10, 10, 1);
		
			m_btnReturnToMenu = new GTButton( m_content.Load<Texture2D>(SCGame.FolderName + "Buttons/back_button_UP"));
            m_btnReturnToMenu.SetImage( m_content.Load<Texture2D>(SCGame.FolderName + "Buttons/back_button_DOWN"), GTButton.ButtonState.Active);
            m_btnReturnToMenu.Position = new Vector3(45,48,2);

			m_btnReturnToMenu.EvtClick += OnReturnButtonClick;

            GTNode rootUI = new GTNode();
            rootUI.Position = new Vector3(0, 0, 1);
			
			GTNode root = new GTNode();
			// root sits at half the screen width and UI at minus that, so UI's content starts at x
			// 0 while root's own origin, where ScaleAdAdjusted is set, is the horizontal centre.
			// rootUI keeps the back button at the top-left corner under the same scale.
			root.Position = new Vector3(SCGame.ScreenWidth / 2, 0, 1);
			
			AddChild(root);
			AddChild(rootUI);
			
			GTNode UI = new GTNode();
			UI.Position = new Vector3(-SCGame.ScreenWidth / 2, 0, 1);
			
			UI.AddChild(imgBKG);
			UI.AddChild(imgTxtHeadline);
			
            rootUI.AddChild(buttonBKG);
            rootUI.AddChild(m_btnReturnToMenu);
			
			root.AddChild(UI);
			
			root.LocalScale = SCGame.ScaleAdAdjusted;
			rootUI.LocalScale = SCGame.ScaleAdAdjusted;
		}
        
		/// <summary>
		/// Plays the button sound, then switches to the scene registered as Menu.
		/// </summary>
		private void OnReturnButtonClick(object sender, System.EventArgs e)
        {
            SCAudioManager.playEffect("menu_button");

            SCGame.setScene("Menu");
        }

		public override void Update(GameTime p_gameTime)
		{
			base.Update(p_gameTime);
		}
		
		
		public override void Draw(GameTime gameTime)
		{
			// The whole screen is drawn under SCGame.Scale. Deferred sorting draws in call order,
			// so the background, which is outside the node tree and not ad-adjusted, goes first
			// and the tree is drawn over it.
			m_spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, null, null, null, null, Matrix.CreateScale(SCGame.Scale));
			
			m_spriteBatch.Draw(m_bgr, new Vector2(0,0), Color.White);
			
		 	Root.Draw(m_spriteBatch);
			
			m_spriteBatch.End();
		}
	}
}
