using System;
using System.Linq;
using System.Collections.Generic;
using Staking_Claims;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.App;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using DraviRia.Utils;

namespace Staking_Claims {
	class SCSquare : GTNode {
		//Constants that should be 'enums'.
		public const int BORDER_NONE = 0;
		public const int BORDER_LEFT = 1;
		public const int BORDER_RIGHT = 2;
		public const int BORDER_TOP = 4;
		public const int BORDER_BOTTOM = 8;

		public const int BLOCK_0 = 0;
		public const int BLOCK_1x1 = 1;
		public const int BLOCK_1x2 = 2;
		public const int BLOCK_2x1 = 3;
		public const int BLOCK_2x2 = 4;

		//-- Instance data
		public static Random rand = new Random();
		private SCPlayer m_owner;
		private int m_goldValue;
		//A blocker should never be put down, replaced, or assigned an owner. A blocker is binary - either it has a value or it doesn't.
		//It cannot be closed. It cannot be changed.
		private bool m_isBlocker;
		private int m_blockType;    //Also should be an enum
		public int textureIndex;        //another unneeded but here for experimentions

		//A square should only contain 2 things:
		//  A reference to the square above, below, left and right (which has lines indicating its status)
		//  A reference to the square diagonals (which has points indicating its status)

		private List<SCSquare> m_squares = new List<SCSquare>();
		private List<SCLine> m_lines = new List<SCLine>();
		private List<SCPoint> m_points = new List<SCPoint>();

		private Texture2D[] m_minerTextures;
		private int m_currentMinerState;
		private float m_minerTick;
		
		public SCPlayer Owner {
			get { return m_owner; }
			set { m_owner = value; }
		}

		public List<SCSquare> Squares {
			get { return m_squares; }
			set { m_squares = value; }
		}

		public List<SCLine> Lines {
			get { return m_lines; }
			set { m_lines = value; }
		}

		public List<SCPoint> Points {
			get { return m_points; }
			set { m_points = value; }
		}

		public int BlockType {
			get { return m_blockType; }
			set { m_blockType = value; }
		}

		//The standard image for all default tiles
		static Texture2D m_standardTexture;
		static Texture2D StandardTexture {
			get {
				// Resolved lazily because ScreenGame.m_tileFill must be loaded before the first
				// non-blocker tile is built.
				if (m_standardTexture == null) {
					m_standardTexture = ScreenGame.m_tileFill;
				}
				return m_standardTexture;
			}
		}
		//The instance of the image for this square in particular. This is tinted.
		private GTImage m_image;
		private GTImage m_miners;

		private float nextSparkleSpawnTime = 1000;
		
		//Constructor
		public SCSquare(bool p_isBlocker) {
			m_isBlocker = p_isBlocker;

			// Blockers get no fill image and no gold. m_goldValue stays 0, so they never sparkle
			// or get miners.
			if (!m_isBlocker) {
				m_image = new GTImage(StandardTexture);
				m_image.Tint = (Color.Black)*0.2f;
				AddChild(m_image);

				//Add the gold
				float goldPossibility = (float) rand.NextDouble (); 
				GTImage goldImage = null;
				if(goldPossibility > 0.95) {
					goldImage = new GTImage(ScreenGame.GoldTextures[2]);
					m_goldValue = 3;
				} else if (goldPossibility > 0.85) {
					goldImage = new GTImage(ScreenGame.GoldTextures[1]);
					m_goldValue = 2;
				} else if (goldPossibility > 0.75) {
					goldImage = new GTImage(ScreenGame.GoldTextures[0]);
					m_goldValue = 1;
				} else {
					m_goldValue = 0;
				}

				if (goldImage != null) {
					// A z of 2 draws the gold above the tinted fill.
					goldImage.Position = new Vector3 (0, 0, 2);
					AddChild(goldImage);
				}
			}
		}

		//-- Query
		public bool IsClosed() {
			// With no lines attached the open count is 0, so the tile reports closed.
			return GetOpenSides() == 0;
		}

		public int GoldValue() {
			return m_goldValue;
		}

		public bool IsBlocker() {
			return m_isBlocker;
		}

		public int GetOpenSides()  {
			int count = 0;
			foreach (SCLine l in m_lines) {
				if (!l.IsPutDown) {
					count++;
				}
			}
			return count;
		}

		public void SetOwner(SCPlayer p_player) {
			m_owner = p_player;
			// Each call adds one to the score, so calling it twice for the same tile counts it
			// twice.
			m_owner.m_score++;
			
			// Dereferences m_image, which the constructor creates only for non-blockers.
			// SetBlockImage may have replaced it or set it to null.
			m_image.Tint = (m_owner.color() * 0.7f);
			if(m_goldValue > 0) {
				if (m_owner == ScreenGame.players[0]) {
					// Gold values 1 and 2 use the "3" miner set and value 3 uses the other set.
					// Players other than players[0] get the blue set.
					m_minerTextures = (m_goldValue <= 2) ? ScreenGame.red3MinerTextures : ScreenGame.redMinerTextures;
				}else{
					m_minerTextures = (m_goldValue <= 2) ? ScreenGame.blue3MinerTextures : ScreenGame.blueMinerTextures;
				}
				// Starts at a random frame so neighbouring miners do not animate in step.
				m_currentMinerState = rand.Next(0, m_minerTextures.Length);
				m_miners = new GTImage(m_minerTextures[m_currentMinerState]);
				m_miners.Position = new Vector3 (0, 0, 2);
				AddChild(m_miners);
			}
		}

		public void SpawnGoldSparkle(GameTime p_gametime) {
			if (m_goldValue > 0) {
				float currentMilliSec = (float)p_gametime.TotalGameTime.TotalMilliseconds;

				// Compares against total game time, so the first sparkle can only appear after one
				// second of play.
				if( currentMilliSec> nextSparkleSpawnTime){
					// Offsets of 30 to 49 pixels place the sparkle inside the tile. The lifetime
					// is 500 to 1199 ms.
					SCParticleSystem.createEffect(new Vector2 (Position.X + rand.Next(30, 50), Position.Y + rand.Next(30, 50)), 0, rand.Next(500, 1200), p_gametime, ParticleData.type.goldSparkles,Vector2.Zero, 1, 0);
					// Randomizing the next spawn time with some random addition to the current game time in millisec.
					nextSparkleSpawnTime = currentMilliSec + rand.Next (300, 3000);

				}
			}
		}

		public void SetBlockImage(int p_blockType) {
			m_blockType = p_blockType;

			//Clear the old image
			if (m_image != null) {
				// Detaches the old image before replacing it so two images are never drawn.
				// BLOCK_0 leaves the tile with no image.
				m_image.RemoveFromParent();
			}

			//Create the new image
			switch (m_blockType) {
				case BLOCK_0:
				m_image = null;
				break;
				case BLOCK_1x1:
				m_image = new GTImage(ScreenGame.Tiles1x1[rand.Next(0, ScreenGame.Tiles1x1.Count)]);
				break;
				case BLOCK_1x2:
				m_image = new GTImage(ScreenGame.Tiles1x2[rand.Next(0, ScreenGame.Tiles1x2.Count)]);
				break;
				case BLOCK_2x1:
				m_image = new GTImage(ScreenGame.Tiles2x1[rand.Next(0, ScreenGame.Tiles2x1.Count)]);
				break;
				// A block type outside these values keeps the old m_image reference, but that
				// image has already been removed from the node.
				case BLOCK_2x2:
				//Get a random blocker
				m_image = new GTImage(ScreenGame.Tiles2x2[rand.Next(0, ScreenGame.Tiles2x2.Count)]);
				break;
			}

			if (m_image != null) {
				AddChild(m_image);
			}
		}

		public override void Update(GameTime p_gameTime) {
			SpawnGoldSparkle(p_gameTime);
			//Update miners
			if(m_miners != null){
				// ElapsedGameTime.Milliseconds is the millisecond component only, so a frame of 1
				// second or longer adds just its leftover milliseconds.
				m_minerTick += p_gameTime.ElapsedGameTime.Milliseconds /1000f;
				if (m_minerTick > 0.2f) {
					m_minerTick -= 0.2f;
					// Advances the frame every 0.2 s and keeps looping through the miner textures.
					// The state counter is stored unwrapped and taken modulo the array length, so
					// it keeps growing by one each step.
					m_miners.Image =  m_minerTextures[(m_currentMinerState = m_currentMinerState+1) % m_minerTextures.Length];
				}
			}
			base.Update(p_gameTime);
		}
	}
}
