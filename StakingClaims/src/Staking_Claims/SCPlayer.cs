/*
 * Holds one player's colour, score, gold and optional AI, and turns touch input into line
 * placements for a human player. PlayMove is called per frame for the player whose turn it is: it
 * marks the grid's current player and hands control to the AI or to HumanPlayMove. A human move is
 * a drag. Pressing on a grid point starts a line, holding moves its free end, and lifting over
 * another point puts down the matching line already attached there, adding it to SCGrid.Lines.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using DraviRia.Utils;

namespace Staking_Claims
{
    class SCPlayer
    {
        private string m_name = "Player";
        public int m_score;
        /// <summary>
        /// SCParticleSystem increments this when a gold particle reaches its target, and TotalScore
        /// adds it to the score.
        /// </summary>
        public int m_gold;
        private Color m_color;
        /// <summary>
        /// Null for a human player; IsHuman and PlayMove both branch on it.
        /// </summary>
        public SCAI m_AI;

        /// <summary>
        /// The drag line in progress: set by a press on a point and cleared when the finger lifts.
        /// </summary>
        private SCLine inputLine;
        private SCPoint inputStartPoint;

        public SCLine currentLine
        {
            get { return inputLine; }
            set { inputLine = value; }
        }
        public SCPlayer(Color p_color, SCAI p_AI = null)
        {
            m_color = p_color;
            m_AI = p_AI;
            m_score = 0;
            m_gold = 0;

        }

        public int TotalScore()
        {
            return m_score + m_gold;
        }

        public Color color()
        {
            return m_color;
        }

        public bool IsHuman()
        {
            return m_AI == null;
        }

#region logic, Input and things

        public string Name()
        {
            return m_name;
        }
        public void PlayMove(SCGrid p_grid,GameTime p_gameTime)
        {
            p_grid.CurrentPlayer = this;
            if (m_AI != null)
            {
                m_AI.PlayMove(this, p_grid,p_gameTime);
            }
            else
            {
                HumanPlayMove(p_grid,p_gameTime);
            }
        }



        /// <summary>
        /// Runs once per frame and keeps the drag state in inputLine and inputStartPoint between
        /// calls.
        /// </summary>
        private void HumanPlayMove(SCGrid p_grid,GameTime p_gameTime)
        {
            Vector2 mousePos = GTInput.TouchPosition;
            // Touch hit box 20·s wide, centred on the finger, where s is ScreenGame.ScalingFactor
            // truncated to an integer, so a factor of 1.5 acts as 1 and gives 20 pixels.
            Rectangle mouseRec = new Rectangle((int)mousePos.X - (10 * (int)ScreenGame.ScalingFactor), (int)mousePos.Y -(10 * (int)ScreenGame.ScalingFactor), 20 * (int)ScreenGame.ScalingFactor, 20 * (int)ScreenGame.ScalingFactor);
            TouchCollection touches =GTInput.Touches;
            if (touches.Count > 0)
            {
                if (GTInput.TouchState == TouchLocationState.Pressed)
                {
                    foreach (SCPoint p in p_grid.Points) 
                    {
                        // Each point's target is a 2·s square around it. Only the first point hit
                        // starts a line, and only when no drag is in progress.
                        Rectangle pRect = new Rectangle((int)p.Position.X - (int)ScreenGame.ScalingFactor, (int)p.Position.Y - (int)ScreenGame.ScalingFactor, 2 * (int)ScreenGame.ScalingFactor, 2 * (int)ScreenGame.ScalingFactor);
                        if (pRect.Intersects(mouseRec) && inputLine == null)
                        {
                         
                            inputStartPoint = p;
                            // The line's first point is a free point that follows the finger; its
                            // second is the grid point pressed.
                            inputLine = new SCLine(new SCPoint(), p);
                            inputLine.Points[0].Position = p.Position;
                            p.HighlightWithNeighbours(true);
                            return;
                        }
                    }
                }
                else{
                    if (inputLine != null)
                    {
                        // While the finger stays down, the free end tracks it, with z set to 1.
                        inputLine.Points[0].Position = new Vector3(mousePos, 1);
                    }
                }
            }
            else if(GTInput.Touches.Count <= 0){
                if (currentLine != null) 
                {
                    bool putLineDown = false;
                    foreach (SCPoint p in p_grid.Points) 
                    {
                        Rectangle pRect = new Rectangle((int)p.Position.X - (int)ScreenGame.ScalingFactor, (int)p.Position.Y - (int)ScreenGame.ScalingFactor, 2 * (int)ScreenGame.ScalingFactor, 2 * (int)ScreenGame.ScalingFactor);
                        // The start point is skipped, and once a line has been put down no further
                        // point is tried.
                        if (!putLineDown && p != inputStartPoint)
                        {
                            if (pRect.Intersects(mouseRec))
                            {
                         
                                    for (int i = 0; i < p.Lines.Count; i++)
                                    {
                                        // Only a line already attached to the released point and
                                        // joining it to the start point is placed, so a drag to an
                                        // unconnected point places nothing.
                                        if (p.Lines[i].ConsistsOf(p, inputStartPoint))
                                        {
                                            SCGrid.Lines.Add(p.Lines[i]);
                                            p.Lines[i].PutDown(this,p_gameTime);
                                            putLineDown = true;
                                        }
                                    }
                            }
                        }
                    }
                }

                // Whether or not a line was placed, release clears every highlight and the drag
                // state, ready for the next press.
                foreach (SCPoint p in p_grid.Points) 
                {
                    p.Highlighted = false;
                }
                inputLine = null;
                inputStartPoint = null;
            }
        }

        /// <summary>
        /// Clears score and gold only; colour, AI and any drag in progress are kept.
        /// </summary>
        public void Reset()
        {
            m_score = 0;
            m_gold = 0;
        }

#endregion
    }
}
