/*
 * Runs the in-game screen. It loads textures into public static lists that other game classes
 * read, builds the score and tool bar HUD, and on the first Update after the grid is cleared it
 * builds an SCGrid from the static level and players. Each Update scrolls the clouds, moves a bird
 * along a precomputed path, shows gold particles after both players have moved, and asks the
 * current player for a move. When the grid reports finished, it logs the scores and switches to
 * the results scene. setGameValues must supply the level and players first, and nextPlayer
 * advances the turn.
 */
using System;
using System.Collections.Generic;
using DraviRia.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Staking_Claims
{
    /// <summary>
    /// Much of the state is static so that nextPlayer, setGameValues and other classes can reach it
    /// without an instance; Instance refers to the most recently constructed screen.
    /// </summary>
    class ScreenGame : GTScreen
    {
        /// <summary>
        /// One scrolling cloud strip; box keeps the texture bounds so CloudUpdate can test when the
        /// strip's right edge has left the screen.
        /// </summary>
        private struct Cloud
        {
            public int textureIndex;
            public Vector2 position;
            public float speed;
            public Rectangle box;
        }
        /// <summary>
        /// Animation and motion state for the flying bird: tick is the 0..1 fraction along the
        /// current path segment, and nextFrameTime is the total game time in seconds at which the
        /// next animation frame is shown.
        /// </summary>
        public struct bird 
        {
            public int textureIndex;
            public double Rot;
            public Vector2 pos;
            public Vector2 Shadowpos;
            public float nextFrameTime;
            public float nextFrameDelay;
            public float tick;



        }
        
        /// <summary>
        /// Three animation frames per colour, filled by LoadMinerTextures and read by other code
        /// through these public static fields.
        /// </summary>
        public static Texture2D[] blueMinerTextures = new Texture2D[3];
        public static Texture2D[] redMinerTextures = new Texture2D[3];

        /// <summary>
        /// Second set of three frames per colour, filled alongside the first set.
        /// </summary>
        public static Texture2D[] blue3MinerTextures = new Texture2D[3];
        public static Texture2D[] red3MinerTextures = new Texture2D[3];
        bird Bird;
        int pathIndex;
        /// <summary>
        /// Tile texture lists grouped by footprint; LoadTileTextures replaces each list with a new
        /// one before filling it.
        /// </summary>
        public static List<Texture2D> Tiles1x1 = new List<Texture2D>();
        public static List<Texture2D> Tiles2x1 = new List<Texture2D>();
        public static List<Texture2D> Tiles1x2 = new List<Texture2D>();
        public static List<Texture2D> Tiles2x2 = new List<Texture2D>();
        /// <summary>
        /// LoadContent appends three textures here on each call.
        /// </summary>
        public static List<Texture2D> GoldTextures = new List<Texture2D>();
       
        /// <summary>
        /// The constructor overwrites this with black at alpha 48 of 255.
        /// </summary>
        public static Color m_UnhighlightedColour = Color.Gray;

        Texture2D background;

        private static Random rand = new Random();
        /// <summary>
        /// Set by nextPlayer when the turn wraps back to player 0 and cleared by Update after one
        /// AwardGold call, so gold particles are spawned once per full round.
        /// </summary>
        private static bool m_AwardGold = false;

        public static Texture2D ropeCornerTexBL, ropeCornerTexBR, ropeCornerTexTL, ropeCornerTexTR;
        public static Texture2D ropeHorizontalTexBottom, ropeHorizontalTexTop;
        public static Texture2D ropeVerticalTexLeft, ropeVerticalTexRight;
        
        public static Texture2D m_tileFill;
        
        /// <summary>
        /// Set only through setGameValues; createGame does nothing while this is null.
        /// </summary>
        public static SCLevel level = null;
        public static List<SCPlayer> players = new List<SCPlayer>();
        /// <summary>
        /// Index into players, kept at 0 or 1 by nextPlayer and reset to 0 by setGameValues.
        /// </summary>
        private static int currentPlayer = 0;

        public static float ScalingFactor = 1;

        /// <summary>
        /// Indexes players directly, so it throws ArgumentOutOfRangeException when players holds
        /// fewer than currentPlayer + 1 entries.
        /// </summary>
        public static SCPlayer CurrentPlayer
        {
            get
            {
                return players[currentPlayer];
            }
        }

        /// <summary>
        /// A null grid marks the game as needing a rebuild; Update calls createGame whenever it
        /// finds null here, and Resume sets it to null.
        /// </summary>
        private SCGrid grid;

        /// <summary>
        /// Four animation frames; UpdateBird cycles Bird.textureIndex through this length, and Draw
        /// uses the same index into the shadow array.
        /// </summary>
        Texture2D[] birdTextures = new Texture2D[4];
        Texture2D[] birdShadowTextures = new Texture2D[4];

        /// <summary>
        /// Points the bird flies between, built once by createBird as 100 entries.
        /// </summary>
        List<Vector2> Path = new List<Vector2>();

        /// <summary>
        /// Start and end of the segment the bird is interpolating along; UpdateBird shifts the end
        /// into the start each time tick reaches 1.
        /// </summary>
        Vector2[] currentLerp = new Vector2[2];
        /// <summary>
        /// Segment for the shadow, which UpdateBird sets three path points behind the bird's, so
        /// the shadow trails it.
        /// </summary>
        Vector2[] currentShadowLerp = new Vector2[2];
        Curves.BezierCurve BC = new Curves.BezierCurve();

        /// <summary>
        /// Values passed to BC.Bezier2D; createBird appends ten values on each call.
        /// </summary>
        List<double> ptList = new List<double>();        

        #region Environment
                
        private static ScreenGame Instance;
        #region Meta
        private TutorialScreen m_tutorial;
        private GTNode TMNode;
        #endregion

        #region Button Layout

        private GTNode m_p1Hat;
        private GTNode m_p2Hat;

        private GTLabel lblP1Score;
        private GTLabel lblP2Score;
        private GTLabel lblP1Gold;
        private GTLabel lblP2Gold;

        #region Track Tool Variables
        /// <summary>
        /// Mirror the audio toggles; each starts true and is flipped once per click before being
        /// sent to SCAudioManager.
        /// </summary>
        Boolean musicOn = true;
        Boolean soundOn = true;

        #endregion
        #endregion
        #endregion

        #region NonEnviromentNonLayoutVariables
        /// <summary>
        /// Compared against total game time in seconds, so the first ambient sound plays once the
        /// game has run more than 5 seconds.
        /// </summary>
        float nextRandomSoundEffectTime = 5.0f;
        #endregion
       

        #region Clouds
        Texture2D[] CloudTextures = new Texture2D[3];
        /// <summary>
        /// Six clouds in three rows of two, laid out by SetClouds.
        /// </summary>
        Cloud[] ActiveClouds = new Cloud[6];
        Random random = new Random();
        #endregion

        public ScreenGame(ContentManager p_content, GraphicsDevice p_device, string p_id)
            : base(p_content, p_device,p_id)
        {
            // Stored so the static parts of the class can reach this screen; a newer ScreenGame
            // replaces it.
            Instance = this;
            // Black with alpha lowered to 48 gives a mostly transparent dark tint; alpha must be
            // set after the assignment because Color.Black has full alpha.
            m_UnhighlightedColour = Color.Black;
            m_UnhighlightedColour.A = 48;
        }        

        void retryButtonClick(object sender, EventArgs e)
        {
            // Reuses the current level and player list; setGameValues resets each player and gives
            // the first turn to player 0 before the scene is set again.
            setGameValues(level, players);
            SCGame.setScene("gameScreen");
            SCAudioManager.playEffect("menu_button");
        }
        void menuButtonClick(object sender, EventArgs e)
        {
            SCGame.setScene("Menu");
            SCAudioManager.playEffect("menu_button");

            // Game-quit metrics: the second player is reported by AI difficulty when not human,
            // otherwise as "Human", along with both players' score and gold.
            Dictionary<String, String> eventParams = new Dictionary<String, String>();
            eventParams["AI Level"] = players[1].IsHuman() == false ? SCAI.difficulty.ToString() : "Human"; 
            eventParams["P1 Score"] = players[0].m_score.ToString();
            eventParams["P1 Gold"] = players[0].m_gold.ToString();
            eventParams["P2 Score"] = players[1].m_score.ToString();
            eventParams["P2 Gold"] = players[1].m_gold.ToString();
            GTMetrics.LogEvent("Game Quit", eventParams);
        }
        private void toggleEffects(object sender, EventArgs e)
        {
            // Flip first, then apply, so the audio manager always receives the new state; the
            // click sound plays after effects are set.
            soundOn = !soundOn;
            SCAudioManager.setEffectsOnOff(soundOn);
            SCAudioManager.playEffect("menu_button");
        }
        private void toggleMusic(object sender, EventArgs e)
        {
            musicOn = !musicOn;
            SCAudioManager.setMusicOnOff(musicOn);
            SCAudioManager.playEffect("menu_button");
        }

        /// <summary>
        /// Keeps a reference to the caller's list rather than a copy, resets every player in it,
        /// and gives player 0 the first turn.
        /// </summary>
        public static void setGameValues(SCLevel p_level, List<SCPlayer> p_players)
        {
            level = p_level;
            players = p_players;
            foreach (SCPlayer player in players)
            {
                player.Reset();
            }
            currentPlayer = 0;
        }

        /// <summary>
        /// Builds a fresh grid for the current level; does nothing while level is null, leaving
        /// grid null so Update tries again on the next frame.
        /// </summary>
        private void createGame()
        {
            if (level != null)
            {
                // Detach the old grid so only one grid stays attached to TMNode.
                if(grid!=null)
                {
                    grid.RemoveFromParent();
                }
                grid = new SCGrid(m_content);
                grid.SetLevel(level);
                grid.LocalScaleF = 0.83f;
                // TMNode sits at half the screen width, so an X of minus half the scaled width
                // centres the grid; for a scaled width of 600 the grid starts at -300.
                grid.Position = new Vector3(-grid.ScaledWidth / 2, 110, 1);
                TMNode.AddChild(grid);
                
                // The grid receives the player whose turn it is, which setGameValues makes player
                // 0.
                grid.CurrentPlayer = ScreenGame.CurrentPlayer;
                // Runs before IncreaseGamesPlayed, so on the very first game the stored count is
                // still 0 and the tutorial is shown.
                setTutorial();
                StakingClaimsAndroid.Activity1.SetAd(Android.Views.ViewStates.Visible);

                IncreaseGamesPlayed();
            }
        }

        /// <summary>
        /// Reads the stored count, defaulting to 0, adds one and commits it to the same preferences
        /// file setTutorial reads.
        /// </summary>
        private void IncreaseGamesPlayed()
        {
            Android.Content.ISharedPreferences pref = Microsoft.Xna.Framework.Game.Activity.GetSharedPreferences("Staking Claims", Android.Content.FileCreationMode.Private);
            
            int gamesPlayed = pref.GetInt("gamesPlayed", 0);
            Android.Content.ISharedPreferencesEditor edit = pref.Edit();
            edit.PutInt("gamesPlayed", gamesPlayed + 1);
            edit.Commit();
        }

        /// <summary>
        /// Sets up the bird's animation timing and builds Path from ten values passed to
        /// BC.Bezier2D with 100 as its count argument.
        /// </summary>
        private void createBird()
        {
            Bird.textureIndex = 0;
            Bird.nextFrameDelay = 0.08f;
            // Only a starting value; the first UpdateBird overwrites pos by interpolating along
            // the first segment.
            Bird.pos.X = 512;
            Bird.pos.Y = 300;

            ptList.Add(-300);
            ptList.Add(450);
            
            ptList.Add(750);
            ptList.Add(-250);

            ptList.Add(1600);
            ptList.Add(450);

            ptList.Add(750);
            ptList.Add(900);
            
            ptList.Add(-300);
            ptList.Add(200);

            // The values are copied into an array for Bezier2D; result has room for the 200
            // numbers the loop below reads.
            double[] ptArray = new double[ptList.Count];
            double[] result = new double[200];

            ptList.CopyTo(ptArray, 0);
            BC.Bezier2D(ptArray, 100,result);

            // i takes the values 0, 2, ..., 198, giving 100 Path entries. Each entry reads
            // result[i] as X and result[i+1] as Y.
            for (int i = 0; i != 200; i +=2)
            {
                Path.Add(new Vector2((float)result[i], (float)result[i + 1]));
            }
            // Bird and shadow both begin on the first segment, Path[0] to Path[1].
            currentLerp[0] = Path[0];
            currentLerp[1] = Path[1];
            currentShadowLerp[0] = Path[0];
            currentShadowLerp[1] = Path[1];
            pathIndex = 0;
        }
        

        /// <summary>
        /// Adds the tutorial to the node tree only when the stored games-played count is 0;
        /// otherwise it stays inactive and unattached.
        /// </summary>
        private void setTutorial()
        {
            Android.Content.ISharedPreferences pref = Microsoft.Xna.Framework.Game.Activity.GetSharedPreferences("Staking Claims", Android.Content.FileCreationMode.Private);
            int gamesPlayed = pref.GetInt("gamesPlayed", 0);

            if (gamesPlayed == 0)
            {
                m_tutorial.IsActive = true;
                TMNode.AddChild(m_tutorial);
            }
        }

        /// <summary>
        /// Places three rows of clouds at Y 0, 240 and 480 with negative speeds, so every cloud
        /// moves left. The second cloud of each row starts just past the first cloud's texture
        /// width. CloudTextures must already be loaded because widths are read here.
        /// </summary>
        private void SetClouds()
        {
            ActiveClouds[0].textureIndex = random.Next(0, CloudTextures.Length);
            ActiveClouds[0].speed = -.25f;
            ActiveClouds[0].position = new Vector2(-10, 0);
            ActiveClouds[0].box = CloudTextures[ActiveClouds[0].textureIndex].Bounds;

            ActiveClouds[1].textureIndex = random.Next(0, CloudTextures.Length);
            ActiveClouds[1].speed = -.25f;
            // The X comes from cloud 0's texture width; with cloud 0 at -10 and a width of 900,
            // cloud 0 ends at 890 and this cloud starts at 900.
            ActiveClouds[1].position = new Vector2(CloudTextures[ActiveClouds[0].textureIndex].Width, 0);
            ActiveClouds[1].box = CloudTextures[ActiveClouds[1].textureIndex].Bounds;

            ActiveClouds[2].textureIndex = random.Next(0, CloudTextures.Length);
            ActiveClouds[2].speed = -.5f;
            ActiveClouds[2].position = new Vector2(-20, 240);
            ActiveClouds[2].box = CloudTextures[ActiveClouds[2].textureIndex].Bounds;

            ActiveClouds[3].textureIndex = random.Next(0, CloudTextures.Length);
            ActiveClouds[3].speed = -.5f;
            ActiveClouds[3].position = new Vector2(CloudTextures[ActiveClouds[2].textureIndex].Width, 240);
            ActiveClouds[3].box = CloudTextures[ActiveClouds[3].textureIndex].Bounds;


            ActiveClouds[4].textureIndex = random.Next(0, CloudTextures.Length);
            ActiveClouds[4].speed = -.4f;
            ActiveClouds[4].position = new Vector2(15, 480);
            ActiveClouds[4].box = CloudTextures[ActiveClouds[4].textureIndex].Bounds;

            ActiveClouds[5].textureIndex = random.Next(0, CloudTextures.Length);
            ActiveClouds[5].speed = -.4f;
            // Cloud 4 starts at 15, so this cloud begins 15 pixels past the right edge of cloud
            // 4's texture.
            ActiveClouds[5].position = new Vector2(30 + CloudTextures[ActiveClouds[4].textureIndex].Width, 480);
            ActiveClouds[5].box = CloudTextures[ActiveClouds[5].textureIndex].Bounds;
        }
        /// <summary>
        /// Moves each cloud by its speed once per Update call, so speed is in pixels per frame
        /// rather than per second. A cloud wraps to X 1050 once its right edge reaches -10; a
        /// 600-wide cloud at speed -0.25 wraps when X reaches -610.
        /// </summary>
        private void CloudUpdate()
        {
            for (int i = 0; i < ActiveClouds.Length; i++)
            {
                ActiveClouds[i].position.X += ActiveClouds[i].speed;
                if (ActiveClouds[i].position.X + ActiveClouds[i].box.Width <= -10)
                {
                    ActiveClouds[i].position.X = 1050;
                }
            }
        }

        /// <summary>
        /// Plays one of two ambient effects with equal chance once total game time passes the
        /// scheduled time, then schedules the next one 4 to 9 seconds later, since Random.Next
        /// excludes its upper bound.
        /// </summary>
        private void playRandomEnvironmentSound(GameTime p_gametime)
        {

            TimeSpan timeElapsed = p_gametime.TotalGameTime;
            if (timeElapsed.TotalSeconds > nextRandomSoundEffectTime)
            {
                if (random.NextDouble() > .5)
                {
                    SCAudioManager.playEffect("robin_gust_of_wind_01");
                }
                else
                {
                    SCAudioManager.playEffect("casey_vulture_03");
                }
                nextRandomSoundEffectTime = (float)p_gametime.TotalGameTime.TotalSeconds + random.Next(4, 10);
            }

        }
        #region Gameplay        
        /// <summary>
        /// Called every Update while the tutorial is inactive; the current player decides how to
        /// use the grid and time, and turn changes come through nextPlayer.
        /// </summary>
        private void PlayNextMove(GameTime p_gameTime)
        {
            CurrentPlayer.PlayMove(grid, p_gameTime);
        }
        /// <summary>
        /// For every owned square with positive gold value, spawns one gold particle per unit of
        /// value, flying from the square toward the owner's hat. A square owned by players[0]
        /// targets the first hat; any other owner targets the second. For example, a square worth 3
        /// owned by the second player spawns three particles toward m_p2Hat.
        /// </summary>
        private void AwardGold(GameTime p_gameTime)
        {
            Random r = new Random();
            for (int i = 0; i < grid.Squares.Count; i++)
            {
                if (grid.Squares[i].GoldValue() > 0 && grid.Squares[i].Owner != null)
                {
                    for (int j = 0; j < grid.Squares[i].GoldValue(); j++)
                    {
                        if (grid.Squares[i].Owner == players[0])
                        {
                            SCParticleSystem.createEffect(Instance.grid.Squares[i].Position2D, 1, 1000.0f, p_gameTime, ParticleData.type.gold, new Vector2(m_p1Hat.Position.X, m_p1Hat.Position.Y), 0, r.Next(0, 1000));
                        }
                        else
                        {
                            SCParticleSystem.createEffect(Instance.grid.Squares[i].Position2D, 1, 1000.0f, p_gameTime, ParticleData.type.gold, new Vector2(m_p2Hat.Position.X, m_p2Hat.Position.Y), 1, r.Next(0, 1000));
                        }
                    }
                }
            }
        }
        #endregion

        #region BezierBirds

        /// <summary>
        /// Interpolates the bird and shadow with the tick value from before it is advanced, then
        /// adds 0.15 per call. Tick goes 0, 0.15 and so on to 0.90, and the seventh addition
        /// reaches 1.05, so each path segment lasts seven Update calls.
        /// </summary>
        private void UpdateBird(GameTime p_gameTime)
        {

            Bird.pos = Vector2.Lerp(currentLerp[0], currentLerp[1], Bird.tick);
            Bird.Shadowpos = Vector2.Lerp(currentShadowLerp[0], currentShadowLerp[1], Bird.tick);
     

            Bird.tick += 0.15f;

            // Animation frames advance on game time, not on Update calls: each frame shows for
            // nextFrameDelay seconds (0.08).
            if (p_gameTime.TotalGameTime.TotalSeconds >= Bird.nextFrameTime)
            {
                Bird.textureIndex++;
                if (Bird.textureIndex >= birdTextures.Length)
                {
                    Bird.textureIndex = 0;
                    

                    // After the last frame the cycle restarts at 0, and with probability 0.4 the
                    // first frame is held ten times longer, 0.8 seconds, which breaks up the
                    // rhythm.
                    if (rand.NextDouble() < .4f)
                    {
                        Bird.nextFrameTime = (float)p_gameTime.TotalGameTime.TotalSeconds + (Bird.nextFrameDelay * 10);
                    }
                    else
                    {
                        Bird.nextFrameTime = (float)p_gameTime.TotalGameTime.TotalSeconds + Bird.nextFrameDelay;
                    }
                    

                }
                else
                {
                    Bird.nextFrameTime = (float)p_gameTime.TotalGameTime.TotalSeconds + Bird.nextFrameDelay;
                }
            }

            // At the end of a segment the bird moves to the next one. Paths of 100 points give
            // segments 0 to 98, so reaching index 99 sends the bird back to segment 0.
            if (Bird.tick >= 1.0f)
            {
                Bird.tick = 0.0f;
                pathIndex++;
                if (pathIndex >= Path.Count - 1)
                {
                    // The shadow segment is not reset here, so until pathIndex passes 3 again the
                    // shadow keeps interpolating its last segment.
                    Bird.pos = Path[0];
                    pathIndex = 0;
                    currentLerp[0] = Path[pathIndex];
                    currentLerp[1] = Path[pathIndex + 1];
                }
                else
                {
                    // The shadow segment is only moved once pathIndex exceeds 3; it then runs from
                    // Path[pathIndex - 3] to Path[pathIndex - 2], three points behind the bird.
                    if (pathIndex - 3 > 0)
                    {
                        currentShadowLerp[0] = Path[pathIndex - 3];
                        currentShadowLerp[1] = Path[pathIndex - 2];
                    }
                    // The old end point equals Path[pathIndex], so shifting it keeps the new
                    // segment continuous with the last one.
                    currentLerp[0] = currentLerp[1];
                    currentLerp[1] = Path[pathIndex + 1];
                }
            }


            {
                // Math.Atan2 gives the angle in radians of the vector from the segment's end point
                // back to the bird's current position, which Draw uses as the sprite rotation.
                double deltaY = Bird.pos.Y - currentLerp[1].Y;
                double deltaX = Bird.pos.X - currentLerp[1].X;
                Bird.Rot = Math.Atan2(deltaY, deltaX);
            }

           
        }
        #endregion

        #region LoadInterface
        /// <summary>
        /// The button's size is taken from the active texture, not from the normal one.
        /// </summary>
        private void setButton(GTButton p_button, string p_norm,string p_active,Vector3 p_position, ButtonEventHandler p_evt)
        {
            p_button.SetImage(m_content.Load<Texture2D>(p_norm), GTButton.ButtonState.Normal);
            p_button.SetImage(m_content.Load<Texture2D>(p_active), GTButton.ButtonState.Active);
            p_button.Width = m_content.Load<Texture2D>(p_active).Width;
            p_button.Enabled = true;
            p_button.Position = p_position;
            p_button.Height = m_content.Load<Texture2D>(p_active).Height;
            // The handler is added with +=, so calling setButton twice on one button attaches the
            // handler twice.
            p_button.EvtClick += p_evt;
        }        
        
        #endregion

        /// <summary>
        /// Pre-increments the index: from 0 it becomes 1 with no award; from 1 it becomes 2, which
        /// wraps to 0 and flags a gold award, so gold is shown once after each pair of turns.
        /// </summary>
        public static void nextPlayer ()
        {
            if(++currentPlayer > 1)
            {
                currentPlayer = 0;
                m_AwardGold = true;
            }
        }

        #region App
        //Load
        public override void LoadContent()
        {
            // TMNode is centred horizontally and scaled, so children of TMNode use coordinates
            // relative to the screen's centre line.
            TMNode = new GTNode();
            AddChild(TMNode);
            
            TMNode.Position = new Vector3(SCGame.ScreenWidth / 2, 0, 1);
            TMNode.Scale = SCGame.ScaleAdAdjusted;
            
            background = m_content.Load<Texture2D>("ScalableAssets/In_game_ui/SC_inGames_background");
            

            // LoadUI offsets its node by minus half the screen width, so the HUD can use left-edge
            // coordinates inside the centred TMNode.
            GTNode m_ui = LoadUI();
            TMNode.AddChild(m_ui);

            AddChild(TMNode);

            //Tutorial
            m_tutorial = new TutorialScreen(m_content);
            // The tutorial is created and positioned here but only attached to TMNode by
            // setTutorial on the first game played.
            m_tutorial.LocalScaleF = .8f;
            m_tutorial.Position = new Vector3((-m_tutorial.ScaledWidth / 2), 100, 2);

            //ClOUDS
            CloudTextures[0] = m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/Clouds1");
            CloudTextures[1] = m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/Clouds2");
            CloudTextures[2] = m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/Clouds3");

            //Setting Birds Textures
          

            birdTextures[0] = m_content.Load<Texture2D>("Android_1024_600/Animation/eagle_001");
            // Index 3 reuses the second frame, so the animation plays frames 1, 2, 3, 2 and then
            // returns to 1.
            birdTextures[1] = m_content.Load<Texture2D>("Android_1024_600/Animation/eagle_002");
            birdTextures[2] = m_content.Load<Texture2D>("Android_1024_600/Animation/eagle_003");
            birdTextures[3] = m_content.Load<Texture2D>("Android_1024_600/Animation/eagle_002");


            // The shadow frames follow the same 1, 2, 3, 2 order, so one textureIndex selects
            // matching bird and shadow frames.
            birdShadowTextures[0] = m_content.Load<Texture2D>("Android_1024_600/Animation/eagle_black_001");
            birdShadowTextures[1] = m_content.Load<Texture2D>("Android_1024_600/Animation/eagle_black_002");
            birdShadowTextures[2] = m_content.Load<Texture2D>("Android_1024_600/Animation/eagle_black_003");
            birdShadowTextures[3] = m_content.Load<Texture2D>("Android_1024_600/Animation/eagle_black_002");



            //Miner Animations
            LoadMinerTextures();

            // Must run after CloudTextures is filled, since SetClouds reads texture widths and
            // bounds.
            SetClouds();

            GoldTextures.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/GoldTier1"));
            GoldTextures.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/GoldTier2"));
            GoldTextures.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/GoldTier3"));

            LoadTileTextures();

            // Rope pieces are stored in public static fields for other code to use.
            ropeCornerTexBL = m_content.Load<Texture2D>("Android_1024_600/Map_select/rope_corrner_001");
            ropeCornerTexTL = m_content.Load<Texture2D>("Android_1024_600/Map_select/rope_corrner_002");
            ropeCornerTexBR = m_content.Load<Texture2D>("Android_1024_600/Map_select/rope_corrner_003");
            ropeCornerTexTR = m_content.Load<Texture2D>("Android_1024_600/Map_select/rope_corrner_004");
            ropeHorizontalTexBottom = m_content.Load<Texture2D>("Android_1024_600/Map_select/rope_orizontal_001");
            ropeHorizontalTexTop = m_content.Load<Texture2D>("Android_1024_600/Map_select/rope_orizontal_002");
            ropeVerticalTexLeft = m_content.Load<Texture2D>("Android_1024_600/Map_select/rope_vertical_001");
            ropeVerticalTexRight = m_content.Load<Texture2D>("Android_1024_600/Map_select/rope_vertical_002");



            //Bird
            
            createBird();



        }

        /// <summary>
        /// Fills the four three-frame miner arrays in place; the arrays themselves are created once
        /// by their static initialisers.
        /// </summary>
        private void LoadMinerTextures()
        {
            blueMinerTextures[0] = m_content.Load<Texture2D>("Android_1024_600/Animation/blue_01");
            blueMinerTextures[1] = m_content.Load<Texture2D>("Android_1024_600/Animation/blue_02");
            blueMinerTextures[2] = m_content.Load<Texture2D>("Android_1024_600/Animation/blue_03");


            redMinerTextures[0] = m_content.Load<Texture2D>("Android_1024_600/Animation/red_01");
            redMinerTextures[1] = m_content.Load<Texture2D>("Android_1024_600/Animation/red_02");
            redMinerTextures[2] = m_content.Load<Texture2D>("Android_1024_600/Animation/red_03");

            blue3MinerTextures[0] = m_content.Load<Texture2D>("Android_1024_600/Animation/blue2_01");
            blue3MinerTextures[1] = m_content.Load<Texture2D>("Android_1024_600/Animation/blue2_02");
            blue3MinerTextures[2] = m_content.Load<Texture2D>("Android_1024_600/Animation/blue2_03");


            red3MinerTextures[0] = m_content.Load<Texture2D>("Android_1024_600/Animation/red2_01");
            red3MinerTextures[1] = m_content.Load<Texture2D>("Android_1024_600/Animation/red2_02");
            red3MinerTextures[2] = m_content.Load<Texture2D>("Android_1024_600/Animation/red2_03");
        }

        /// <summary>
        /// Assigns new lists before adding, so each call leaves 16 textures in Tiles1x1, 1 in
        /// Tiles1x2, 2 in Tiles2x1 and 3 in Tiles2x2. Code still holding the old lists keeps them.
        /// </summary>
        private void LoadTileTextures()
        {
                Tiles1x1 = new List<Texture2D>();
                Tiles1x2 = new List<Texture2D>();
                Tiles2x1 = new List<Texture2D>();
                Tiles2x2 = new List<Texture2D>();

                // m_tileFill is loaded here along with the tiles and exposed as a public static
                // field.
                m_tileFill = m_content.Load<Texture2D>("80x80white");

                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M1"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M2"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M3"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M4"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M5"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M6"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M7"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M8"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M9"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M10"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M11"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M12"));
                Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/M13"));


                Tiles1x2.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/MedBlocking"));
                
                Tiles2x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/MedBlocking2"));
                Tiles2x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/indian_tent"));
                
                Tiles2x2.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/LrgBlocking"));
                Tiles2x2.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/LrgBlocking2"));
                Tiles2x2.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/cemetery"));

            // These three are appended after M1 to M13, so they sit at indices 13, 14 and 15 of
            // Tiles1x1.
            Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/SmallBlocking1"));
            Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/SmallBlocking2"));
            Tiles1x1.Add(m_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/SmallBlocking3"));
                
        }

        /// <summary>
        /// Builds the HUD: a score panel at each top corner with a hat and score and gold labels,
        /// and a centred tool bar with home, retry, sound and music buttons. It returns the root
        /// node for LoadContent to attach.
        /// </summary>
        private GTNode LoadUI()
        {
            GTNode topNode = new GTNode();
            topNode.Position = new Vector3(-SCGame.ScreenWidth/2, 0, 1);

            GTImage topImage1 = new GTImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/Red_Score_Counter_001"));
            topImage1.Position = new Vector3(20, 5, 1);
            topImage1.LocalScaleF = .8f;
            
            GTImage topImage2 = new GTImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/Big_Red_Hat_001"));
            GTImage topImage3 = new GTImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/Big_Blue_Hat_001"));

            topImage2.LocalScaleF = topImage3.LocalScaleF = .7f;

            // Offsetting each hat image by half its scaled size puts the hat node's position at
            // the image centre, so the 1.3 scale set in Update grows the hat about its centre.
            topImage3.LocalPosition = topImage2.LocalPosition = new Vector3(-topImage2.ScaledWidth/2,-topImage2.ScaledHeight/2,1);

            m_p1Hat = new GTNode();
            // The hat nodes double as the targets that AwardGold sends gold particles to.
            m_p1Hat.Position = new Vector3(topImage2.ScaledWidth / 2 - 20, topImage1.ScaledHeight / 2 + 10, 1);
            m_p1Hat.AddChild(topImage2);

            lblP1Score = new GTLabel(SCGame.font);
            lblP1Score.Text = "0";
            lblP1Gold = new GTLabel(SCGame.font);
            lblP1Gold.Text = "0";

            lblP1Score.Position = new Vector3(160, 22, 2);
            lblP1Gold.Position = new Vector3(160, 55, 2);

            topImage1.AddChild(m_p1Hat);
            topImage1.AddChild(lblP1Score);
            topImage1.AddChild(lblP1Gold);

            GTImage topImage4 = new GTImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/Blue_Score_Counter_001"));
            // Right-aligned with a 20-pixel margin, using the unscaled width even though the panel
            // is then scaled to 0.8.
            topImage4.Position = new Vector3(SCGame.ScreenWidth - topImage4.Width - 20, 5, 1);
            topImage4.LocalScaleF = .8f;

            m_p2Hat = new GTNode();
            m_p2Hat.Position = new Vector3(topImage4.Width - topImage3.ScaledWidth / 2 + 20, topImage4.ScaledHeight / 2 + 10, 1);
            m_p2Hat.AddChild(topImage3);


            lblP2Score = new GTLabel(SCGame.font);
            lblP2Score.Text = "0";
            lblP2Gold = new GTLabel(SCGame.font);
            lblP2Gold.Text = "0";

            lblP2Score.Position = new Vector3(85, 22, 2);
            lblP2Gold.Position = new Vector3(85, 55, 2);

            topImage4.AddChild(m_p2Hat);
            topImage4.AddChild(lblP2Score);
            topImage4.AddChild(lblP2Gold);

            topNode.AddChild(topImage1);
            topNode.AddChild(topImage4);

            GTImage topBGImage = new GTImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/Tools_Bar_001"));
            // Centred horizontally using the unscaled texture width.
            topBGImage.Position = new Vector3((SCGame.ScreenWidth - topBGImage.Width)/2, 0,1);

            GTButton m_HomeButton = new GTButton(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/control_bar_Back_button_UP"));
            m_HomeButton.SetImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/control_bar_Back_button_DOWN"), GTButton.ButtonState.Active);
            // Each button is centred vertically in the tool bar, then nudged down by a few pixels.
            m_HomeButton.Position = new Vector3(20, (topBGImage.Height - m_HomeButton.Height) / 2 + 5 , 2);
            m_HomeButton.EvtClick += menuButtonClick;

            GTButton m_RetryButton = new GTButton(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/control_bar_Retry_Level_UP"));
            m_RetryButton.SetImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/control_bar_Retry_Level_DOWN"), GTButton.ButtonState.Active);
            m_RetryButton.Position = new Vector3(95, (topBGImage.Height - m_RetryButton.Height) / 2 + 2, 2);
            m_RetryButton.EvtClick += retryButtonClick;

            // Toggle buttons; their clicks flip soundOn and musicOn, which both start true.
            GTToggleButton m_SoundButton = new GTToggleButton(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/control_bar_Volume_on_UP"));
            m_SoundButton.SetImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/control_bar_Volume_off_DOWN"), GTButton.ButtonState.Active);
            m_SoundButton.Position = new Vector3(150, (topBGImage.Height - m_SoundButton.Height) / 2, 2);
            m_SoundButton.EvtClick += toggleEffects;

            GTToggleButton m_MusicButton = new GTToggleButton(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/control_bar_Sound_on_UP"));
            m_MusicButton.SetImage(m_content.Load<Texture2D>("ScalableAssets/In_game_ui/control_bar_Sound_off_DOWN"), GTButton.ButtonState.Active);
            m_MusicButton.Position = new Vector3(210, (topBGImage.Height - m_MusicButton.Height) / 2, 2);
            m_MusicButton.EvtClick += toggleMusic;

            topBGImage.AddChild(m_HomeButton);
            topBGImage.AddChild(m_RetryButton);
            topBGImage.AddChild(m_SoundButton);
            topBGImage.AddChild(m_MusicButton);
            topNode.AddChild(topBGImage);


            return topNode;
        }

        /// <summary>
        /// Drops the grid so the next Update rebuilds it through createGame from the current static
        /// level and players, then starts the music.
        /// </summary>
        public override void Resume()
        {
            if(grid!=null)
            {
                grid.RemoveFromParent();
                grid = null;
            }
            SCAudioManager.playMusic("sc_music_song_01_version_02");
        }

        //Update
        public override void Update(GameTime p_gameTime)
        {
            // Rebuilds the game when the grid was cleared; if level is still null, createGame
            // leaves grid null.
            if (grid == null)
            {
                createGame();
            }            

            CloudUpdate();
            UpdateBird(p_gameTime);

            // Consumes the flag set by nextPlayer, so gold particles are spawned once per
            // completed round.
            if (m_AwardGold)
            {
                AwardGold(p_gameTime);
                m_AwardGold = false;
            }


                // While the tutorial is active, no moves are played and no finish check is made;
                // the HUD and particles below still update.
                if (m_tutorial.IsActive == false)
                {
                    // The game ends only when the grid reports finished and
                    // SCParticleSystem.GoldInSystem returns false.
                    if (grid.IsFinished() && SCParticleSystem.GoldInSystem() == false)
                    {
                        SCAudioManager.StopMusic();
                        SCAudioManager.playEffect("robin_positive_banjo_01");

                        Dictionary<String, String> eventParams = new Dictionary<String, String>();
                        eventParams["AI Level"] = players[1].IsHuman() == false ? SCAI.difficulty.ToString() : "Human"; 
                        eventParams["P1 Score"] = players[0].m_score.ToString();
                        eventParams["P1 Gold"] = players[0].m_gold.ToString();
                        eventParams["P2 Score"] = players[1].m_score.ToString();
                        eventParams["P2 Gold"] = players[1].m_gold.ToString();
                        GTMetrics.LogEvent("Game Finished", eventParams);

                        SCGame.setScene("Results");
                        // Returns early, so on the finishing frame the HUD, particles, ambient
                        // sound and base.Update are skipped.
                        return;
                    }

                    PlayNextMove(p_gameTime);
                }
                // The player whose turn it is gets a hat scaled to 1.3.
                m_p1Hat.LocalScaleF = ((currentPlayer == 0) ? 1.3f : 1.0f);
                m_p2Hat.LocalScaleF = ((currentPlayer == 1) ? 1.3f : 1.0f);

                // Labels are refreshed from player state every frame, not only when values change.
                lblP1Score.Text = players[0].m_score.ToString();
                lblP2Score.Text = players[1].m_score.ToString();

                lblP1Gold.Text = players[0].m_gold.ToString();
                lblP2Gold.Text = players[1].m_gold.ToString();

                SCParticleSystem.UpdateParticles(p_gameTime);

                playRandomEnvironmentSound(p_gameTime);

                
            // Runs for the node tree after this screen's own updates.
            base.Update(p_gameTime);
        }

        //Draw
        public override void Draw(GameTime gameTime)
        {
            // Deferred mode draws in call order, so later calls appear on top; the scale matrix
            // maps the layout to the device size.
            m_spriteBatch.Begin(SpriteSortMode.Deferred, 
                null, 
                null, 
                null, 
                null, 
                null, 
                Matrix.CreateScale(SCGame.Scale));

            m_spriteBatch.Draw(background, new Vector2(0, 0), Color.White);


            // The node tree, holding the grid and HUD, is drawn after the background and before
            // the bird and clouds, so those pass over it.
            Root.Draw(m_spriteBatch);

             
            // Shadow first so the bird covers it; both rotate about a centre taken from the bird
            // texture's size.
            m_spriteBatch.Draw(birdShadowTextures[Bird.textureIndex], Bird.Shadowpos, null, Color.White, (float)Bird.Rot, new Vector2(birdTextures[Bird.textureIndex].Width/2,birdTextures[Bird.textureIndex].Height/2), 1.0f, SpriteEffects.None, 0.00f);
            m_spriteBatch.Draw(birdTextures[Bird.textureIndex], Bird.pos,null, Color.White, (float)Bird.Rot ,new Vector2(birdTextures[Bird.textureIndex].Width / 2, birdTextures[Bird.textureIndex].Height / 2), 1.0f, SpriteEffects.None, 0.00f);

            // Clouds are drawn last in this batch, above the bird and the grid.
            foreach (Cloud cloud in ActiveClouds)
            {
                m_spriteBatch.Draw(CloudTextures[cloud.textureIndex], cloud.position, Color.White);
            }


            m_spriteBatch.End();

            
            // Particles are drawn in their own pass after the main batch ends, so they appear
            // above the clouds.
            SCParticleSystem.Draw(m_spriteBatch, SCGame.Scale);

            
            
            // The tutorial is drawn last, in its own scaled batch, so it sits on top of everything
            // else.
            if (m_tutorial.IsActive)
            {
                m_spriteBatch.Begin(SpriteSortMode.Deferred,
                null,
                null,
                null,
                null,
                null,
                Matrix.CreateScale(SCGame.Scale));
                m_tutorial.Draw(m_spriteBatch);
                m_spriteBatch.End();
            }
                
        }

        #endregion
    }
}
