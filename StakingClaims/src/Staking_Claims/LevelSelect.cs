/*
 * Shows a pre-game screen where the player previews a randomly generated map, can regenerate it,
 * and, when a computer player is present, picks an AI difficulty before the match starts.
 * LoadContent builds two scene subtrees, one for map selection and one for difficulty selection,
 * and swaps them in and out of a shared top-middle node as the screenState field changes. The map
 * preview is rebuilt from the current SCLevel each time a level is generated, with one tile image
 * per cell and rope border art around the edge. Both paths that leave for the game hand the level
 * and MenuScreen.players to ScreenGame before changing scene.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;
using DraviRia.Utils;

namespace Staking_Claims
{
	
	public class LevelSelect :GTScreen
	{
		private Texture2D mapSelect_background;

		private GTButton mapSelect_nextButton;
		private GTButton mapSelect_generateLevelButton;

		private SCLevel m_level;

		public struct mapTile
		{
			public Vector2 position;
			public int Type; // 0 - 5 (0 land, 1 - 4 home, 5 water)
			public Vector2 scale;

			public border rope;
		}

	public struct border
	{
		public Texture2D texture;
		public Vector2 pos;
	}

	public mapTile[] tiles;

	private Texture2D m_tileTex;
	private Texture2D ropeCornerTexBL;
	private Texture2D ropeCornerTexBR;
	private Texture2D ropeCornerTexTL;
	private Texture2D ropeCornerTexTR;
	private Texture2D ropeHorizontalTexBottom;
	private Texture2D ropeHorizontalTexTop;
	private Texture2D ropeVerticalTexLeft;
	private Texture2D ropeVerticalTexRight;

	private GTNode TLNode;

		/// <summary>
		/// Each state matches one child of TMNode, mapScreenNode or difficultyScreenNode; the
		/// handlers that change the state also swap that child, so the two stay in step.
		/// </summary>
		private enum screenState
		{
			mapSelect,
			difficultySelect
		};

	private GTNode TMNode;
	private GTNode mapScreenNode;
	private GTNode difficultyScreenNode;
	private GTNode mapNode;

		// AI Selection Buttons
		private GTToggleButton btn_easyAI;
		private GTToggleButton btn_medAI;
		private GTToggleButton btn_hardAI;
		private GTToggleButton btn_brutalAI;
		private GTButton btn_confirmAISelection;

		/// <summary>
		/// Defaults to mapSelect because it is the first enum member, so the screen opens on map
		/// selection.
		/// </summary>
		private screenState ScreenState;

		/// <summary>
		/// The difficulty toggle that is currently on. The click handlers turn it off before
		/// replacing it, so only one toggle shows as on. LoadContent sets it to btn_medAI, and it
		/// must be set before any toggle is clicked.
		/// </summary>
		private GTToggleButton btn_activeButton;
		
		public LevelSelect(ContentManager p_content,GraphicsDevice p_device,String p_id):
			base(p_content,p_device,p_id){
			
		}

	/// <summary>
	/// Replaces m_level with a new 11 by 7 level and swaps the old preview for a fresh one.
	/// mapScreenNode must already exist, so this runs after LoadMapSelectContent. The null check
	/// covers the first call, when no preview has been built yet.
	/// </summary>
	private void UpdateLevel()
	{
            m_level = SCLevel.Generate(11, 7, 1, 20);

		if (mapNode != null)
		{
			mapNode.RemoveFromParent();
		}
		mapNode = CreateMapPreview();
		mapScreenNode.AddChild( mapNode );
	}

	/// <summary>
	/// Builds the preview as a node with two layers: one image for each level cell, and rope images
	/// on border cells drawn at a higher Z. Cells are read row by row from the flat Data array.
	/// </summary>
	private GTNode CreateMapPreview()
	{
		tiles = new mapTile[m_level.Data.Length];
		GTNode mapNode = new GTNode();
		mapNode.Position = new Vector3(0,0,1);

		GTNode tileNode = new GTNode();
		mapNode.Position = new Vector3(0,0,1);

		GTNode ropeNode = new GTNode();
		ropeNode.Position = new Vector3(0,0,1);

		Vector3 scale = new Vector3( 0.6f, 0.6f, 1);
		Vector3 newPosition = new Vector3(0, 0, 1);

		for(int i = 0; i < tiles.Length; ++i)
		{
			// Converts the index to grid coordinates. With Width 11, i = 12 gives x = 1, y = 1,
			// and i = 76 gives x = 10, y = 6, the bottom-right cell of an 11 by 7 level.
			int x = i % m_level.Width;
			int y = i / m_level.Width;

			GTImage currentTileLayer = new GTImage( m_tileTex );
			currentTileLayer.Scale = scale;
			// Cells whose value is zero or negative are shown grey, and all others at full colour.
			currentTileLayer.Tint = m_level.Data[i] <= 0 ? Color.Gray : Color.White;

			// Each tile is offset by its scaled width for each column and its scaled height for
			// each row, so neighbouring tiles sit edge to edge.
			newPosition.X = currentTileLayer.ScaledWidth * x;
			newPosition.Y = currentTileLayer.ScaledHeight * y;
			newPosition.Z = 1.0f;

			currentTileLayer.Position = newPosition;

			tileNode.AddChild( currentTileLayer );

			// create rope art
			GTImage ropeArt = CreateRopeImage( x, y );
			// Interior cells get no rope image. Rope pieces are spaced by the rope texture's own
			// scaled size rather than the tile's.
			if (ropeArt != null)
			{
				ropeArt.Scale = scale;
				newPosition.X = ropeArt.ScaledWidth * x;
				newPosition.Y = ropeArt.ScaledHeight * y;
				newPosition.Z = 2.0f;
				ropeArt.Position = newPosition;

				ropeNode.AddChild( ropeArt );
			}
		}

		// The tile layer and the rope layer get separate offsets, and the rope layer is shrunk
		// slightly. Changing any of these values shifts the rope outline against the tiles.
		tileNode.Position = new Vector3(4,7,0);

		ropeNode.Scale = new Vector3( 0.98f, 0.99f, 1);

		ropeNode.LocalPosition -= new Vector3(8, 2, 0);

		mapNode.AddChild( tileNode );
		mapNode.AddChild( ropeNode );

		// Places the whole preview within the map-select subtree; this replaces the positions
		// given to mapNode earlier.
		mapNode.Position = new Vector3(250,120,1);

		return mapNode;
	}

	/// <summary>
	/// Picks the rope piece for a cell from its place on the border. For an 11 by 7 level, (0,0)
	/// gives the top-left corner, (10,6) the bottom-right corner, (0,3) the left side, (5,0) the
	/// top edge and (5,3) no image. The column tests run first, so a cell in the first or last
	/// column is always a corner or a side, never a top or bottom edge.
	/// </summary>
	private GTImage CreateRopeImage(int p_x, int p_y)
	{
		if (p_x == 0)
		{
			if (p_y == 0)
			{
				// top left corner
				return new GTImage( ropeCornerTexTL );
			}
			else if (p_y == m_level.Height - 1)
			{
				// bottom left corner
				return new GTImage( ropeCornerTexBL );
			}
			else
			{
				// left side
				return new GTImage( ropeVerticalTexLeft );
			}
		}
		else if (p_x == m_level.Width - 1)
		{
			if (p_y == 0)
			{
				// top right corner
				return new GTImage( ropeCornerTexTR );
			}
			else if (p_y == m_level.Height - 1)
			{
				// bottom right corner
				return new GTImage( ropeCornerTexBR );
			}
			else
			{
				// right side
				return new GTImage( ropeVerticalTexRight );
			}
		}
		else
		{
			if (p_y == 0)
			{
				// top
				return new GTImage( ropeHorizontalTexTop );
			}
			else if (p_y == m_level.Height - 1)
			{
				// bottom
				return new GTImage( ropeHorizontalTexBottom );
			}
		}

		// Interior cells return null, which CreateMapPreview checks before using the result.
		return null;
	}

	/// <summary>
	/// Order matters here. The difficulty subtree must be built before btn_medAI is made the active
	/// toggle, and the tile and rope textures loaded in LoadMapSelectContent must exist before
	/// UpdateLevel builds the first preview.
	/// </summary>
	public override void LoadContent()
		{
			//Load Levelselect Uis
			
			mapScreenNode = LoadMapSelectContent();
			difficultyScreenNode = LoadDifficultySelectContent();

			//Upper left corner
			GTImage top_left_background = new GTImage (m_content.Load<Texture2D> ("ScalableAssets/sharing assets/background_button"));
		
			top_left_background.Position =new Vector3(10, 10, 1);
			
			GTButton top_left_button = new GTButton (m_content.Load<Texture2D> ("Android_1024_600/Buttons/back_button_UP"));
			
			top_left_button.SetImage (m_content.Load<Texture2D> ("Android_1024_600/Buttons/back_button_DOWN"), GTButton.ButtonState.Active);
			top_left_button.Position = new Vector3(45, 48, 2);
			top_left_button.EvtClick+= new ButtonEventHandler(backToMenuButtonClick);
			
			TLNode = new GTNode();
			this.AddChild( TLNode );
			TLNode.Position = new Vector3(0, 0, 2);
			
			TMNode = new GTNode();
			this.AddChild(TMNode);
			// TMNode starts at the horizontal middle of the screen. Both screen subtrees move back
			// by half the screen width, so their children can be placed in plain screen
			// coordinates.
			TMNode.Position = new Vector3(SCGame.ScreenWidth/2, 0, 1);
			
			TLNode.AddChild(top_left_background);
			TLNode.AddChild(top_left_button);
			

			// Only the map-select subtree is attached at first. The difficulty subtree waits in
			// difficultyScreenNode until Next is pressed with a non-human player present.
			TMNode.AddChild(mapScreenNode);

		btn_activeButton = btn_medAI;
			btn_activeButton.IsOn = true;
			// Medium is the starting difficulty, matching the toggle shown as on.
			SCAI.difficulty = SCAI.MEDIUM;

		UpdateLevel();

		// The scale is set on the two top-level nodes, so everything below them inherits it,
		// including previews that UpdateLevel adds later.
		TMNode.LocalScale = SCGame.ScaleAdAdjusted;
		TLNode.LocalScale = SCGame.ScaleAdAdjusted;
		}
		
		/// <summary>
		/// Loads the textures that CreateMapPreview and CreateRopeImage use later, then builds the
		/// map-select subtree with its Next and regenerate buttons. The buttons are kept in fields,
		/// and the subtree is returned for the caller to attach.
		/// </summary>
		private GTNode LoadMapSelectContent()
		{
			
			// Map Select Backgroung
			mapSelect_background = m_content.Load<Texture2D>("ScalableAssets/sharing assets/StakingClaims_ui_backgroung");
		m_tileTex = m_content.Load<Texture2D> ("Android_1024_600/Map_select/map_tile_001");
		ropeCornerTexBL = m_content.Load<Texture2D> ("Android_1024_600/Map_select/rope_corrner_001");
		ropeCornerTexTL = m_content.Load<Texture2D> ("Android_1024_600/Map_select/rope_corrner_002");
		ropeCornerTexBR = m_content.Load<Texture2D> ("Android_1024_600/Map_select/rope_corrner_003");
		ropeCornerTexTR = m_content.Load<Texture2D> ("Android_1024_600/Map_select/rope_corrner_004");
		ropeHorizontalTexBottom = m_content.Load<Texture2D> ("Android_1024_600/Map_select/rope_orizontal_001");
		ropeHorizontalTexTop = m_content.Load<Texture2D> ("Android_1024_600/Map_select/rope_orizontal_002");
		ropeVerticalTexLeft = m_content.Load<Texture2D> ("Android_1024_600/Map_select/rope_vertical_001");
		ropeVerticalTexRight = m_content.Load<Texture2D> ("Android_1024_600/Map_select/rope_vertical_002");
		
		GTNode root = new GTNode();
		
		root.Position = new Vector3(-SCGame.ScreenWidth / 2 ,0, 1);
		
		GTImage mapSelect_helptextImage=new GTImage(m_content.Load<Texture2D>("ScalableAssets/map select/StakingClaims_ui_oldPaperLevelSelect"));
		
		// Centres the image horizontally: for a 1024-wide screen and a 600-wide image, x is (1024
		// - 600) / 2 = 212.
		mapSelect_helptextImage.Position = new Vector3((SCGame.ScreenWidth - mapSelect_helptextImage.Width)/2,0 ,0);
		
		GTImage mapSelect_headline = new GTImage (m_content.Load<Texture2D> ("ScalableAssets/map select/StakingClaims_ui_map_select_headline"));
		
		mapSelect_headline.Position = new Vector3((SCGame.ScreenWidth - mapSelect_headline.Width)/2, 10,1);
		
		GTImage mapSelect_upperBackground = new GTImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/background_button"));		
		mapSelect_upperBackground.Position=new Vector3(315,477,1);
		mapSelect_upperBackground.LocalScaleF=0.9f;
		
		GTImage mapSelect_lowerBackground = new GTImage (m_content.Load<Texture2D> ("ScalableAssets/sharing assets/background_button"));
		mapSelect_lowerBackground.Position = new Vector3(531,477,1);
		mapSelect_lowerBackground.LocalScaleF=0.9f;
		
		mapSelect_nextButton= new GTButton(m_content.Load<Texture2D>("ScalableAssets/sharing assets/StakingClaims_ticButtom_up"));
		
		mapSelect_nextButton.SetImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/StakingClaims_ticButtom_down") , GTButton.ButtonState.Active);
		
		
		mapSelect_nextButton.Position=new Vector3(360,495,2);
		
		mapSelect_nextButton.EvtClick += new ButtonEventHandler(nextButtonClick);
		
		
		mapSelect_generateLevelButton = new GTButton(m_content.Load<Texture2D>("ScalableAssets/sharing assets/retry_button_UP"));
		
		mapSelect_generateLevelButton.SetImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/retry_button_DOWN") , GTButton.ButtonState.Active);

		mapSelect_generateLevelButton.Position=new Vector3(576,495,2);

		mapSelect_generateLevelButton.EvtClick += new ButtonEventHandler(generateLevelButtonClick);


		root.AddChild(mapSelect_helptextImage);
		root.AddChild(mapSelect_headline);
		root.AddChild(mapSelect_upperBackground);
		root.AddChild(mapSelect_lowerBackground);
		root.AddChild(mapSelect_nextButton);
		root.AddChild(mapSelect_generateLevelButton);	

		return root;
		}

		/// <summary>
		/// Returns true as soon as any player in MenuScreen.players is not human. An empty list
		/// gives false, which sends Next straight to the game.
		/// </summary>
		private bool AIPresent()
		{
			foreach(SCPlayer p in MenuScreen.players)
			{
				if(!p.IsHuman()){
					return true ;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Builds the difficulty subtree: four toggles stacked down the screen and a confirm
		/// button. Each toggle's click handler sets SCAI.difficulty and moves the on state to
		/// itself.
		/// </summary>
		private GTNode LoadDifficultySelectContent()
		{
			GTNode root = new GTNode();
			
			root.Position = new Vector3(-SCGame.ScreenWidth / 2 ,0, 1);

			GTImage difficulty_upperBackground = new GTImage(m_content.Load<Texture2D>("ScalableAssets/Difficulty/OldPaperDifficulty"));		
			difficulty_upperBackground.Position=new Vector3((SCGame.ScreenWidth-difficulty_upperBackground.Width)/2,80,0);

			GTImage difficulty_headline = new GTImage (m_content.Load<Texture2D> ("ScalableAssets/Difficulty/levelSelect_Headline"));
			
			difficulty_headline.Position = new Vector3((SCGame.ScreenWidth - difficulty_headline.Width)/2, 10,1);

			// Initialize Buttons
			btn_easyAI = new GTToggleButton(m_content.Load<Texture2D>("ScalableAssets/Difficulty/Level_select_Greenhorn_Menu_UP"));
			btn_easyAI.SetImage(m_content.Load<Texture2D>("ScalableAssets/Difficulty/Level_select_Greenhorn_Menu_DOWN"), GTButton.ButtonState.Active);
			btn_easyAI.Position = new Vector3((SCGame.ScreenWidth-btn_easyAI.Width)/2, 205, 2);
			btn_easyAI.EvtClick += OnEasyAIClick;

			btn_medAI = new GTToggleButton(m_content.Load<Texture2D>("ScalableAssets/Difficulty/Level_select_Cowboy_Menu_UP"));
			btn_medAI.SetImage(m_content.Load<Texture2D>("ScalableAssets/Difficulty/Level_select_Cowboy_Menu_DOWN"), GTButton.ButtonState.Active);
			btn_medAI.Position = new Vector3((SCGame.ScreenWidth-btn_medAI.Width)/2, 275, 2);
			btn_medAI.EvtClick += OnMedAIClick;

			btn_hardAI = new GTToggleButton(m_content.Load<Texture2D>("ScalableAssets/Difficulty/Level_select_Gunslinger_Menu_UP"));
			btn_hardAI.SetImage(m_content.Load<Texture2D>("ScalableAssets/Difficulty/Level_select_Gunslinger_Menu_DOWN"), GTButton.ButtonState.Active);
			btn_hardAI.Position = new Vector3((SCGame.ScreenWidth-btn_hardAI.Width)/2  + 6, 345, 2);
			btn_hardAI.EvtClick += OnHardAIClick;

			btn_brutalAI = new GTToggleButton(m_content.Load<Texture2D>("ScalableAssets/Difficulty/Level_select_Loco_Menu_UP"));
			btn_brutalAI.SetImage(m_content.Load<Texture2D>("ScalableAssets/Difficulty/Level_select_Loco_Menu_DOWN"), GTButton.ButtonState.Active);
			btn_brutalAI.Position = new Vector3((SCGame.ScreenWidth-btn_brutalAI.Width)/2, 420, 2);
			btn_brutalAI.EvtClick += OnBrutalAIClick;

			GTImage DifficultySelect_confirmSelection = new GTImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/background_button"));
			DifficultySelect_confirmSelection.LocalScaleF=0.8f;
			// This background is scaled to 0.8, so its scaled width, not its raw width, is used to
			// centre it.
			DifficultySelect_confirmSelection.Position = new Vector3((SCGame.ScreenWidth-DifficultySelect_confirmSelection.ScaledWidth)/2, 480, 1);


			btn_confirmAISelection= new GTButton(m_content.Load<Texture2D>("ScalableAssets/sharing assets/StakingClaims_ticButtom_up"));
			btn_confirmAISelection.SetImage(m_content.Load<Texture2D>("ScalableAssets/sharing assets/StakingClaims_ticButtom_down") , GTButton.ButtonState.Active);
			// The confirm button is a child of the scaled background, so this position is local to
			// that image. It is centred within the image's scaled size and then shifted by 20 and
			// 10.
			btn_confirmAISelection.Position = new Vector3((DifficultySelect_confirmSelection.ScaledWidth-btn_confirmAISelection.Width)/2 + 20, (DifficultySelect_confirmSelection.ScaledHeight-btn_confirmAISelection.Height)/2 + 10, 2);
				
			btn_confirmAISelection.EvtClick += OnConfirmSelection;

			DifficultySelect_confirmSelection.AddChild(btn_confirmAISelection);

			root.AddChild(difficulty_upperBackground);
			root.AddChild(difficulty_headline);
			root.AddChild(btn_easyAI);
			root.AddChild(btn_medAI);
			root.AddChild(btn_hardAI);
			root.AddChild(btn_brutalAI);
			root.AddChild(DifficultySelect_confirmSelection);

			return root;
		}

		/// <summary>
		/// While the difficulty screen is showing, the match starts automatically when no player
		/// has an m_AI object. The state and the map screen are restored first, so this happens only
		/// once and a later visit shows map selection.
		/// </summary>
		public override void Update (GameTime p_gameTime)
		{
			// Only the difficulty state does anything here; in the map state control goes straight
			// to the base update.
			switch( ScreenState )
			{		
				case screenState.difficultySelect:
					// Pressing Confirm is Game Switch now.
				bool AINotCreated = true;
					// AINotCreated stays true only if every player has a null m_AI, which includes
					// an empty player list.
					for(int i = 0; i < MenuScreen.players.Count; i++)
					{
					if(MenuScreen.players[i].m_AI != null)
						{
							AINotCreated = false;
						}
					}

				if (AINotCreated)
				{
					ScreenGame.setGameValues( m_level, MenuScreen.players );
					ScreenState = screenState.mapSelect;
					TMNode.RemoveChild(difficultyScreenNode);
					TMNode.AddChild(mapScreenNode);
					SCGame.setScene("gameScreen");
				}
					break;
			}

			
			base.Update(p_gameTime);
		}

		public override void Draw (GameTime gameTime)
		{
			// Deferred sorting draws in call order, so the background drawn first stays behind the
			// scene graph. The scale matrix applies SCGame.Scale to both.
			m_spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, null,null,null,null,Matrix.CreateScale(SCGame.Scale));
			
				m_spriteBatch.Draw( mapSelect_background, new Vector2( 0, 0), Color.White );

			this.Root.Draw( m_spriteBatch );
			
			m_spriteBatch.End();
			
			base.Draw (gameTime);
		}

	/// <summary>
	/// Hands the current level and players to ScreenGame. If the difficulty screen is showing, it
	/// restores map selection so that a return to this screen shows the map subtree. The state
	/// check stops mapScreenNode from being added to TMNode a second time when map selection is
	/// already showing.
	/// </summary>
	private void SwitchToGame()
	{
		ScreenGame.setGameValues(m_level, MenuScreen.players);
		
		if( ScreenState != screenState.mapSelect)
		{
			ScreenState = screenState.mapSelect;
			TMNode.RemoveChild(difficultyScreenNode);
			TMNode.AddChild(mapScreenNode);
		}

		SCAudioManager.StopMusic();
		SCGame.setScene("gameScreen");
	}

	/// <summary>
	/// Logs the chosen difficulty as a string under a single key, then leaves for the game.
	/// </summary>
	private void OnConfirmSelection(Object sender, EventArgs e)
	{
		Dictionary<string,string> LevelSelect = new Dictionary<string, string>();
		LevelSelect["AI Level"] = SCAI.difficulty.ToString();
		GTMetrics.LogEvent("AI Level Selected",LevelSelect);
		SCAudioManager.playEffect("menu_button");
		SwitchToGame();
	}

	private void OnEasyAIClick(Object sender, EventArgs e) 
	{
		// The difficulty changes only if at least one player has an AI object; the highlighted
		// toggle moves either way.
		for(int i = 0; i < MenuScreen.players.Count; i++)
		{
		if(MenuScreen.players[i].m_AI != null)
			{
				SCAI.difficulty = SCAI.EASY;
			}
		}

		// Turns the previous toggle off before switching, so only one of the four shows as on.
		btn_activeButton.IsOn = false;
		btn_activeButton = btn_easyAI;
		btn_activeButton.IsOn = true;
		SCAudioManager.playEffect("menu_button");
	}
	
	private void OnMedAIClick(Object sender, EventArgs e) 
	{
		// Same pattern as OnEasyAIClick, with SCAI.MEDIUM and btn_medAI.
		for(int i = 0; i < MenuScreen.players.Count; i++)
		{
		if(MenuScreen.players[i].m_AI != null)
			{
				SCAI.difficulty = SCAI.MEDIUM;
			}
		}
		
		btn_activeButton.IsOn = false;
		btn_activeButton = btn_medAI;
		btn_activeButton.IsOn = true;
		SCAudioManager.playEffect("menu_button");
	}
	
	private void OnHardAIClick(Object sender, EventArgs e) 
	{
		// Same pattern as OnEasyAIClick, with SCAI.HARD and btn_hardAI.
		for(int i = 0; i < MenuScreen.players.Count; i++)
		{
		if(MenuScreen.players[i].m_AI != null)
			{
				SCAI.difficulty = SCAI.HARD;
			}
		}
		
		btn_activeButton.IsOn = false;
		btn_activeButton = btn_hardAI;
		btn_activeButton.IsOn = true;
		SCAudioManager.playEffect("menu_button");
	}
	
	private void OnBrutalAIClick(Object sender, EventArgs e) 
	{
		// Same pattern as OnEasyAIClick, with SCAI.BRUTAL and btn_brutalAI.
		for(int i = 0; i < MenuScreen.players.Count; i++)
		{
		if(MenuScreen.players[i].m_AI != null)
			{
				SCAI.difficulty = SCAI.BRUTAL;
			}
		}
		
		btn_activeButton.IsOn = false;
		btn_activeButton = btn_brutalAI;
		btn_activeButton.IsOn = true;
		SCAudioManager.playEffect("menu_button");
	}

		private void nextButtonClick(Object sender, EventArgs e)
		{

		// With a non-human player present, this shows the difficulty subtree; otherwise it goes
		// straight to the game. The click sound plays after either branch.
		if(AIPresent())
		{
			ScreenState = screenState.difficultySelect;

			TMNode.RemoveChild(mapScreenNode);
			TMNode.AddChild( difficultyScreenNode );
			}
			else{
				SwitchToGame();
			}
		
		SCAudioManager.playEffect("menu_button");
	}

	private void backToMenuButtonClick(Object sender, EventArgs e)
	{
		// From map selection, Back leaves for the menu; from difficulty selection, it only returns
		// to the map subtree.
		if(ScreenState == screenState.mapSelect)
		{
		SCGame.setScene("Menu");
		}
		else{
			ScreenState = screenState.mapSelect;
			TMNode.RemoveChild( difficultyScreenNode );
			TMNode.AddChild( mapScreenNode );
		}
		
		SCAudioManager.playEffect("menu_button");
	}

		private void generateLevelButtonClick(Object sender, EventArgs e)
		{
            m_level = SCLevel.Generate(11, 7, 1, 20);
			// UpdateLevel generates its own new level into m_level and rebuilds the preview under
			// mapScreenNode.
			UpdateLevel();
        
			SCAudioManager.playEffect("menu_button");
		}
		
	}
}
