using System;
using DraviRia.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Content;

namespace Staking_Claims
{
    /// <summary>
    /// Computer opponent. It sorts the free lines by how many sides they leave open, picks one by
    /// difficulty and a chance of a deliberate mistake, then animates drawing it over several
    /// frames.
    /// </summary>
    class SCAI
    {
		public const int EASY = 0;
		public const int MEDIUM = 1;
		public const int HARD = 2;
		public const int BRUTAL = 3;

		private float tick;

		public SCLine currentLine {get { return inputLine; } set { inputLine = value;}}

        public Vector3 lineStart;
        private Vector3 lineEnd;
        public Vector3 lineCurrentEnd;
		static private Random m_rand = new Random();

		private List<SCLine> m_highPrio = new List<SCLine>();  // Those involved in scoring
		private List<SCLine> m_medPrio = new List<SCLine>();  // Those not involved in scoring
		private List<SCLine> m_lowPrio = new List<SCLine>();  // Those involved with unscoring

		private float tickSpeed = 0.7f;

        private static int m_difficulty;
		private static float m_chanceToFail;
		SCLine inputLine;

		public static int difficulty { get { return m_difficulty; } set { m_difficulty = value; } }

        public SCAI()
        {
        }

		public void PlayMove(SCPlayer p_player, SCGrid p_grid, GameTime p_gameTime)
		{
			// A line still being dragged takes priority; nothing new is picked until DragLine has
			// put it down.
			if (currentLine != null) {
				DragLine (p_player, p_gameTime);
				return;
			}else if (currentLine == null) {
				EvaluateBoard (p_grid);
				SCLine selectedLine = null;

				// Mistake chance by level: EASY 0.8, MEDIUM 0.4, HARD 0.1, BRUTAL 0. Any other
				// value keeps the previous chance.
				switch (difficulty) {
				case EASY:
					m_chanceToFail = 0.8f;
					break;
				case MEDIUM:
					m_chanceToFail = 0.4f;
					break;
				case HARD:
					m_chanceToFail = 0.1f;
					break;
				case BRUTAL:
					m_chanceToFail = 0.0f;
					break;
				}
				bool makeMistake = m_rand.NextDouble () < m_chanceToFail;

				// High Prio with no Low Priority works great and should have a high chance of being picked
				// High Prio with a Med Prio or Low Prio works pretty good and should be average to pick
				// Med and/or Low with no other priority work the same and should have an average to pick
				if (m_highPrio.Count > 0 &&
					(!makeMistake ||  //No mistake
						(makeMistake && (m_medPrio.Count <= 0 || m_lowPrio.Count <= 0)))) { //Or missif there is nothing to mis-set
                    	// BRUTAL prefers a scoring line next to a square that has gold; when there
                    	// are several, the last one found wins.
                    	if(m_difficulty >= BRUTAL){
                            bool bigSelect = false;
                            for(int i = 0; i < m_highPrio.Count; ++i){
                                for(int j = 0; j < m_highPrio[i].Squares.Count; ++j){
                                    if(m_highPrio[i].Squares[j].GoldValue() > 0){
                                        bigSelect = true;
                                        selectedLine = m_highPrio[i];
                                    }
                                }
                            }
                            
                            if(!bigSelect)
                            selectedLine = m_highPrio[m_rand.Next(0, m_highPrio.Count)];
                        }
                        else{
			    	selectedLine = m_highPrio[m_rand.Next(0, m_highPrio.Count)];
                        }
				} else if (m_medPrio.Count > 0 && (!makeMistake ||	 //no Mistake
					(makeMistake && m_lowPrio.Count <= 0))) {	//Or mistake if there is no low prio options
					selectedLine = m_medPrio [m_rand.Next (0, m_medPrio.Count)];
				} else if (m_lowPrio.Count > 0) {
					// On HARD and above, the unscoring line chosen has the lowest maximum gold
					// among lines touching at most 4 squares. It falls back to index 0 when none
					// qualify.
					if (m_difficulty >= HARD && !makeMistake) {
						int min = 0;
						// Start bounds: gold of at most 3 and a square count of at most 4.
						int goldMin = 3;
						int countMin = 4;
						for (int i = 0; i < m_lowPrio.Count; ++i) {
							int gold = 0;
							for (int j = 0; j < m_lowPrio [i].Squares.Count; ++j) {
								if (m_lowPrio [i].Squares [j].GoldValue () > gold) {
									gold = m_lowPrio [i].Squares [j].GoldValue ();
								}
							}
							if (gold <= goldMin && m_lowPrio [i].Squares.Count <= countMin) {
								min = i;
								goldMin = gold;
								countMin = m_lowPrio [i].Squares.Count;
							}
						}
						selectedLine = m_lowPrio [min];
					} else {
						selectedLine = m_lowPrio [m_rand.Next (0, m_lowPrio.Count)];
					}
				} else {
					// With no free lines left, nothing is selected and the turn passes without a
					// move.
					return;//Auto skips the turn
				}
				if (selectedLine != null) {
					configureLineValues (selectedLine, p_player, p_grid);
				}
			}
		}

		private void EvaluateBoard(SCGrid p_grid)
		{

			m_highPrio.Clear ();
			m_medPrio.Clear ();
			m_lowPrio.Clear ();

			//Get a list of possible insertions
			foreach (SCLine l in SCGrid.Lines) {
				if (l.IsPutDown)
					continue;

				// Zero open sides means placing the line completes a square; one open side means
				// it gives the opponent a square.
				int openSides = l.CheckOpenSides ();
				if (openSides == 0) {
					m_highPrio.Add (l);//Highest
				} else if (openSides == 1) {
					m_lowPrio.Add (l);//Lowest
				} else {
					m_medPrio.Add (l);
				}
			}
		}

		/// <summary>
		/// Counts how long a chain of forced completions follows from placing p_line. It removes
		/// placed lines from p_linesLeft as it goes, so the caller's list is changed.
		/// </summary>
		private int EvaluateDangerPotential(SCLine p_line, List<SCLine> p_linesLeft)
		{
			//Height in this case represents how long this particular scenario is
			p_line.PutDownForEval ();
			for (int i = p_linesLeft.Count - 1; i>= 0; i--) {
				if (p_linesLeft[i].IsPutDown) {
					p_linesLeft.RemoveAt (i);
				}
			}
			int height = 0;
			foreach (SCLine l in p_linesLeft) {
				if (l.CheckOpenSides () == 0) {
					// Follows only the first completing line at each step, not every branch.
					height = 1 + EvaluateDangerPotential (l, p_linesLeft);
					break;
				}
			}
			p_line.ReleaseFromEval ();
			return height;
		}

		private void configureLineValues(SCLine p_selectedLine, SCPlayer p_player, SCGrid p_grid)
		{
			lineStart = p_selectedLine.Points [0].Position;
			lineEnd = p_selectedLine.Points [1].Position;
			lineCurrentEnd = lineStart;
			currentLine = p_selectedLine;

		}


		private void DragLine(SCPlayer p_player, GameTime p_gameTime)
		{
			// With tickSpeed at 0.7 a drag takes about 1.43 seconds.
			tick += (float)(tickSpeed * p_gameTime.ElapsedGameTime.TotalSeconds);

			if (tick >= 1.0f) {
				tick = 0;
				// The line is added to SCGrid.Lines before PutDown runs, unless it is already there.
				if (!SCGrid.Lines.Contains (currentLine))
					SCGrid.Lines.Add (currentLine);
				currentLine.PutDown (p_player, p_gameTime);
				currentLine = null;
			} else {
				lineCurrentEnd = Vector3.Lerp (lineStart, lineEnd, tick);
			}
        }
    }
}
