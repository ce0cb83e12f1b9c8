/*
 * Runs the game: it sizes a full-screen landscape back buffer from the screen size and scale,
 * loads shared content, builds the screen manager, then forwards each Update and Draw to it. The
 * constructor stores width, height, scale and tablet flag in static fields for other code to read,
 * so it must run before anything uses them. LoadContent must finish before setScene is called,
 * since screenManager is only created there. Each frame, Draw paints the active screen first and
 * then a wood bar over the bottom edge.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DraviRia.Utils;

namespace Staking_Claims
{
    public class SCGame : Game
    {
        public enum activeScreen
        {
            Menu,
            Game,
            LevelSelect,
            Difficulty,
            Results,
        }

        public static GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        public static SpriteFont font;
        public static GTScreenManager screenManager;

        /// <summary>
        /// ScaleAdAdjusted stays all zeros until LoadContent computes it from the wood bar.
        /// </summary>
        public static Vector3 Scale, ScaleAdAdjusted;
        public static bool IsTablet;
        public static int ScreenWidth, ScreenHeight;
        public static string Scalable_Folder = "ScalableAssets/";
        public static string FolderName = "Android_1024_600/";

        Texture2D AdBorder;

        public SCGame(int p_width, int p_height, Vector3 p_scale, bool p_isTablet)
        {
            Scale = p_scale;
            IsTablet = p_isTablet;
            ScreenWidth = p_width;
            ScreenHeight = p_height;

            graphics = new GraphicsDeviceManager(this);
            graphics.IsFullScreen = true;
            graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight;
            // The logical size is multiplied by the scale and truncated, e.g. 1024 by 1.25 gives a
            // 1280-pixel-wide buffer.
            graphics.PreferredBackBufferWidth = (int)(p_width * p_scale.X);
            graphics.PreferredBackBufferHeight = (int)(p_height * p_scale.Y);



            Content.RootDirectory = "Content";

        }

        protected override void Initialize()
        {
            base.Initialize();
        }

        protected override void LoadContent()
        {
            SCParticleSystem.loadContent(Content);

            SCAudioManager.loadContent(Content);

            AdBorder = Content.Load<Texture2D>("IOS/wood_bar");

            // Shrink factor that leaves room for the wood bar, e.g. bar 60, buffer height 960
            // (which already includes Scale.Y): 1 - 60/960 = 0.9375. It needs AdBorder loaded first.
            float scale = 1 - ((float)AdBorder.Height / graphics.PreferredBackBufferHeight);

            // Z is kept at 1 so only X and Y shrink.
            ScaleAdAdjusted = new Vector3(scale, scale, 1);


            SCSaveManager.loadData();

            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = Content.Load<SpriteFont>("SCFont22");

            screenManager = new GTScreenManager();
            screenManager.PushScreen(new ResultScreen(Content, GraphicsDevice, "Results"));
            screenManager.PushScreen(new ScreenGame(Content, GraphicsDevice, "gameScreen"));
            screenManager.PushScreen(new LevelSelect(Content, GraphicsDevice, "LevelSelect"));
            screenManager.PushScreen(new CreditsScreen(Content, GraphicsDevice, "Credits"));
            screenManager.PushScreen(new MenuScreen(Content, GraphicsDevice, "Menu"));
            // Selects the menu by the same string ID it was created with; the other screens wait
            // until setScene names them.
            screenManager.setCurrentSceneID("Menu");
        }

        protected override void Update(GameTime gameTime)
        {

            // A Back press exits the game from whichever screen is showing.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                this.Exit();

            SCAudioManager.Update();

            screenManager.Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(Color.Black);

            screenManager.Draw(gameTime);

            // Only X is scaled, so the bar is stretched across the scaled width while its height
            // stays at the texture's own.
            spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Matrix.CreateScale(new Vector3(Scale.X, 1, 1)));
            // Y is the buffer height minus the bar height, so the bar sits flush against the
            // bottom edge.
            spriteBatch.Draw(AdBorder, new Vector2(0, graphics.PreferredBackBufferHeight - AdBorder.Height), Color.White);

            spriteBatch.End();
        }

        public static void setScene(String p_id)
        {
            // Resets the particle system before the screen manager switches scenes.
            SCParticleSystem.reset();
            screenManager.setCurrentSceneID(p_id);
        }
    }
}
