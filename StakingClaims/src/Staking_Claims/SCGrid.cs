/*
 * Builds and draws the dots-and-boxes board for one SCLevel. SetLevel clears the lists and then
 * calls four steps in order. CreateSquares makes one SCSquare per data cell, plus rope images
 * around the edge. LinkSquares gives playable squares their playable neighbours and picks images
 * for blocker squares. CreateDots adds a corner point wherever it touches a playable square.
 * CreateLines makes one SCLine for each edge shared by two neighbouring playable squares. The line
 * list is static and reachable through SCGrid.Lines, so other code reads the board built by the
 * last SetLevel call. Draw paints the layers in a fixed order: squares, ropes, lines, then dots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using DraviRia.Utils;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;


namespace Staking_Claims
{
    class SCGrid : GTNode
    {
        protected ContentManager m_content;
        /// <summary>
        /// Cell size in pixels: the square at cell (x, y) sits at (x*80, y*80), and dots sit on the
        /// same 80-pixel lattice.
        /// </summary>
        public const float SizePerSquare = 80;
        private int m_squaresX;
        private int m_squaresY;
        /// <summary>
        /// Row-major cell values copied by reference from the SCLevel; a value above 0 is a normal
        /// cell and 0 is a hole.
        /// </summary>
        private int[] m_level;
        private List<SCPoint> m_points = new List<SCPoint>();
        /// <summary>
        /// Static, so it is shared by every SCGrid and cleared by each SetLevel.
        /// </summary>
        private static List<SCLine> m_lines = new List<SCLine>();
        private List<SCSquare> m_squares = new List<SCSquare>();
        private SCPlayer m_currentPlayer;

        private GTNode m_squareLayer;
        private GTNode m_ropeLayer;
        private GTNode m_lineLayer;
        private GTNode m_dotLayer;

        private static Random rand = new Random();

        public static List<SCLine> Lines
        {
            get { return SCGrid.m_lines; }
            set { SCGrid.m_lines = value; }
        }
        
        public List<SCPoint> Points
        {
            get { return m_points; }
            set { m_points = value; }
        }

        public List<SCSquare> Squares
        {
            get { return m_squares; }
            set { m_squares = value; }
        }

        public SCPlayer CurrentPlayer
        {
            get { return m_currentPlayer; }
            set { m_currentPlayer = value; }
        }

       

        /// <summary>
        /// Texture that DrawLine stretches and rotates for every line segment.
        /// </summary>
        Texture2D line;
        public static float lineScale = 4f;
        Color lineDefaultColour = Color.Black;

        public static Vector2 GAMEOFFSET = new Vector2(160f, 160f);
        public static float SQRSCALE = 1f;
        public static Vector3 GAMESCALE = new Vector3(0.85f, 0.75f, 1f);

        public SCGrid(ContentManager p_content)
        {
            m_content = p_content;

            line = m_content.Load<Texture2D>("line");

            // Lines not yet put down are drawn in black with alpha 64 of 255, so they show
            // faintly.
            lineDefaultColour.A = 64;

            // Separate child layers let Draw control stacking, because it draws each layer
            // explicitly instead of relying on the order of AddChild.
            m_squareLayer = new GTNode();
            m_ropeLayer = new GTNode();
            m_lineLayer = new GTNode();
            m_dotLayer = new GTNode();

            // Offsets the rope layer by 12 units up and left and scales it down slightly, relative
            // to the squares.
            m_ropeLayer.LocalPosition -= new Vector3(12f, 12f, 0f);
            m_ropeLayer.LocalScaleF = .955f;
            
            AddChild(m_squareLayer);
            AddChild(m_ropeLayer);
            AddChild(m_lineLayer);
            AddChild(m_dotLayer);
        }

        /// <summary>
        /// Null squares are skipped, and an empty square list counts as finished.
        /// </summary>
        public bool IsFinished()
        {
            foreach (SCSquare square in m_squares)
            {
                if (square != null)
                {
                    if (!square.IsClosed())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The step order matters. LinkSquares indexes the full m_squares list, CreateDots fills
        /// each square's Points, and CreateLines needs both the neighbour lists and those points.
        /// For a 5x4 level, m_width and m_height become 400 and 320.
        /// </summary>
        public void SetLevel(SCLevel p_level)
        {
            m_points.Clear();
            m_lines.Clear();
            m_squares.Clear();

            m_squaresX = p_level.Width;
            m_squaresY = p_level.Height;

            m_width = (int)(m_squaresX * SizePerSquare);
            m_height = (int)(m_squaresY * SizePerSquare);

            m_level = p_level.Data;

            CreateSquares();
            LinkSquares();
            CreateDots();
            CreateLines();

            
            // Dots with no line are dropped. After a removal i steps back, so the next dot in the
            // list is checked too.
            for (int i = 0; i < m_points.Count; i++)
            {
                if (m_points[i].Lines.Count <= 0)
                {
                    m_points.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Cells are row-major: with width 5, index 7 gives x = 7 % 5 = 2 and y = 7 / 5 = 1, placed
        /// at (160, 80). The SCSquare constructor gets true for 0 cells and false for cells above
        /// 0.
        /// </summary>
        private void CreateSquares()
        {
            m_squares = new List<SCSquare>();

            for (int i = 0; i < m_level.Length; i++)
            {
                bool isBorder = m_level[i] > 0;

                int x = i % m_squaresX;
                int y = i / m_squaresX;

                SCSquare square = new SCSquare(!isBorder);
                Vector3 l_pos = new Vector3(x * SizePerSquare, y * SizePerSquare, 1);
                square.Position = l_pos;

                m_squares.Add(square);
                m_squareLayer.AddChild(square);

                GTImage ropes = CreateRopeImage(x, y);
                // Only cells on the grid's outer edge get a rope image. It is positioned by its
                // own scaled size rather than SizePerSquare.
                if (ropes != null)
                {
                    Vector3 pos = Vector3.Zero;
                    pos.X = ropes.ScaledWidth * x;
                    pos.Y = ropes.ScaledHeight * y;
                    pos.Z = 2;
                    ropes.Position = pos;

                    m_ropeLayer.AddChild(ropes);
                }
            }
        }

        /// <summary>
        /// Visits cells in the same row-major order as CreateSquares, so y * m_squaresX + x finds
        /// the square built for that cell.
        /// </summary>
        private void LinkSquares()
        {


            for (int y = 0; y < m_squaresY; y++)
            {
                for (int x = 0; x < m_squaresX; x++)
                {
                    SCSquare square = m_squares[y * m_squaresX + x];

                    if (square.IsBlocker())
                    {
                        LinkBlockerSquare(square, x, y);
                    }
                    else
                    {
                        LinkActiveSquare(square, x, y);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the left, right, upper and lower neighbours, in that order, to the square's Squares
        /// list, but only those that are not blockers. A side at the grid edge or against a blocker
        /// instead sets its BORDER_ flag in l_overWriteLevel.
        /// </summary>
        private void LinkActiveSquare(SCSquare p_currentSquare, int p_x, int p_y)
        {
            SCSquare l_tempSquare = null;
            int l_overWriteLevel = 0;

            if (p_x != 0)
            {
                l_tempSquare = m_squares[p_y * m_squaresX + (p_x - 1)];
                if (l_tempSquare.IsBlocker() == false)
                {
                    p_currentSquare.Squares.Add(l_tempSquare);
                }
                else
                {
                    l_overWriteLevel |= SCSquare.BORDER_LEFT;
                }
            }
            else
            {
                l_overWriteLevel |= SCSquare.BORDER_LEFT;
                //border
            }

            if (p_x != m_squaresX - 1)
            {
                l_tempSquare = m_squares[p_y * m_squaresX + (p_x + 1)];
                if (l_tempSquare.IsBlocker() == false)
                {
                    p_currentSquare.Squares.Add(l_tempSquare);
                }
                else
                {
                    l_overWriteLevel |= SCSquare.BORDER_RIGHT;
                }
            }
            else
            {
                l_overWriteLevel |= SCSquare.BORDER_RIGHT;
                //border
            }
            
            if (p_y != 0)
            {
                l_tempSquare = m_squares[(p_y-1) * m_squaresX + p_x];
                if (l_tempSquare.IsBlocker() == false)
                {
                    p_currentSquare.Squares.Add(l_tempSquare);
                }
                else
                {
                    l_overWriteLevel |= SCSquare.BORDER_TOP;
                }
            }
            else
            {
                l_overWriteLevel |= SCSquare.BORDER_TOP;
                //border
            }
            
            if (p_y != m_squaresY - 1)
            {
                l_tempSquare = m_squares[(p_y + 1) * m_squaresX + p_x];
                if (l_tempSquare.IsBlocker() == false)
                {
                    p_currentSquare.Squares.Add(l_tempSquare);
                }
                else
                {
                    l_overWriteLevel |= SCSquare.BORDER_BOTTOM;
                }
            }
            else
            {
                l_overWriteLevel |= SCSquare.BORDER_BOTTOM;
                //border
            }
        }

        /// <summary>
        /// Picks a blocker image: BLOCK_1x1 is a single block; BLOCK_1x2, BLOCK_2x1 and BLOCK_2x2 join
        /// it with the neighbours above and to the left, whose other squares get BLOCK_0 (no image).
        /// </summary>
        private void LinkBlockerSquare(SCSquare p_currentSquare, int p_x, int p_y)
        {
            // by default, the square gets the single block image
            p_currentSquare.SetBlockImage(SCSquare.BLOCK_1x1);

            // check above
            if (p_y != 0)
            {
                SCSquare l_above = m_squares[(p_y - 1) * m_squaresX + (p_x)];
                // When x is 0 this index falls into the previous row, so it is used only when x is
                // not 0.
                SCSquare l_left = m_squares[(p_y) * m_squaresX + (p_x - 1)];

                // Merges only when the current square, the one above and the one to the left are
                // all blockers, the one above still has the single image, and the left one is not
                // already heading a 2x1 pair. The square above then heads a vertical pair and the
                // current square shows nothing.
                if (p_x != 0 && l_above.IsBlocker() && l_above.BlockType == SCSquare.BLOCK_1x1 && l_left.IsBlocker() && l_left.BlockType != SCSquare.BLOCK_2x1)
                {
                    l_above.SetBlockImage(SCSquare.BLOCK_1x2);

                    p_currentSquare.SetBlockImage(SCSquare.BLOCK_0);

                    if(p_x != 0)
                    {
                        SCSquare l_leftTop = m_squares[(p_y - 1) * m_squaresX + (p_x - 1)];
                        // The pair grows into a 2x2 block headed by the top-left square when the
                        // left square is already hidden under a 1x2 block at top-left, or when the
                        // left, top-left and above squares are all blockers. The other three
                        // squares show nothing.
                        if(l_left.IsBlocker() && l_left.BlockType == SCSquare.BLOCK_0 && l_leftTop.BlockType == SCSquare.BLOCK_1x2
                            || l_left.IsBlocker() && l_leftTop.IsBlocker() && l_above.IsBlocker())
                        {
                            p_currentSquare.SetBlockImage(SCSquare.BLOCK_0);
                            l_above.SetBlockImage(SCSquare.BLOCK_0);
                            l_left.SetBlockImage(SCSquare.BLOCK_0);
                            l_leftTop.SetBlockImage(SCSquare.BLOCK_2x2);

                            // squares that were part of a previous double size block are reset to the single image
                            if(p_x > 1)
                            {
                                SCSquare l_leftLeft = m_squares[p_y * m_squaresX + (p_x - 2)];
                                if(l_leftLeft.BlockType == SCSquare.BLOCK_2x1 || l_leftLeft.BlockType == SCSquare.BLOCK_2x2)
                                {
                                    l_leftLeft.SetBlockImage(SCSquare.BLOCK_1x1);
                                }
                            }

                            // The index check skips the row two above when it does not exist. With
                            // width 6, y = 1 and x = 3, the index is (1-2)*6+3 = -3, so the check
                            // fails.
                            if((p_y - 2)*m_squaresX + p_x > 0)
                            {
                                SCSquare l_topTop = m_squares[(p_y - 2) * m_squaresX + p_x];
                                if(l_topTop.BlockType == SCSquare.BLOCK_1x2 || l_topTop.BlockType == SCSquare.BLOCK_2x2)
                                {
                                    l_topTop.SetBlockImage(SCSquare.BLOCK_1x1);
                                }
                            }

                            if((p_y - 2) * m_squaresX + (p_x - 1) >= 0)
                            {
                                SCSquare l_topLeft = m_squares[(p_y - 2) * m_squaresX + (p_x - 1)];
                                if(l_topLeft.BlockType == SCSquare.BLOCK_1x2 || l_topLeft.BlockType == SCSquare.BLOCK_2x2)
                                {
                                    l_topLeft.SetBlockImage(SCSquare.BLOCK_1x1);
                                }
                            }

                            if(p_x > 1)
                            {
                                SCSquare l_leftLeft = m_squares[(p_y - 1) * m_squaresX + (p_x - 2)];
                                if(l_leftLeft.BlockType == SCSquare.BLOCK_2x1 || l_leftLeft.BlockType == SCSquare.BLOCK_2x2)
                                {
                                    l_leftLeft.SetBlockImage(SCSquare.BLOCK_1x1);
                                }
                            }
                            
                            
                        }
                        else if(l_left.IsBlocker() && l_left.BlockType == SCSquare.BLOCK_1x1)
                        {
                            if(l_above.IsBlocker() &&l_above.BlockType == SCSquare.BLOCK_1x2)
                                l_above.SetBlockImage(SCSquare.BLOCK_0);

                            l_left.SetBlockImage(SCSquare.BLOCK_2x1);

                            p_currentSquare.SetBlockImage(SCSquare.BLOCK_0); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks every corner of the (W+1) x (H+1) lattice. Each corner can touch up to four
        /// cells: upper-left, lower-left, upper-right and lower-right. The bounds checks drop the
        /// cells that fall outside the grid, so corner (0, 0) checks only cell 0. A dot is kept
        /// only if at least one of those cells is playable.
        /// </summary>
        private void CreateDots()
        {
            Texture2D dotTex = m_content.Load<Texture2D>("dot");
            
            for (int y = 0; y < m_squaresY + 1; y++)
            {
                for (int x = 0; x < m_squaresX + 1; x++)
                {
                    SCPoint dot = new SCPoint(this, dotTex);
                    dot.Position = new Vector3(x * SizePerSquare, y * SizePerSquare, 0);

                    if (x != 0)
                    {
                        if (y != 0)
                        {
                            TryAddPoint((y - 1) * m_squaresX + (x - 1), dot);
                        }

                        if (y < m_squaresY)
                        {
                            TryAddPoint(y * m_squaresX + (x - 1), dot);
                        }
                    }

                    if (x < m_squaresX)
                    {
                        if (y != 0)
                        {
                            TryAddPoint((y - 1) * m_squaresX + (x), dot);
                        }

                        if (y < m_squaresY)
                        {
                            TryAddPoint(y * m_squaresX + (x), dot);
                        }
                    }


                    if (dot.Squares.Count > 0)
                    {

                        m_dotLayer.AddChild(dot);
                        m_points.Add(dot);
                    }
                }
            }
        }

        /// <summary>
        /// Links the dot and the square both ways, and only for playable squares; blocker squares
        /// never get points.
        /// </summary>
        private void TryAddPoint(int p_squareIndex, SCPoint p_point)
        {
            SCSquare square = m_squares[p_squareIndex];

            if (!square.IsBlocker())
            {
                p_point.Squares.Add(square);
                square.Points.Add(p_point);
            }
        }

        /// <summary>
        /// Two neighbouring squares share exactly two corner points, and those two points are the
        /// ends of their common edge. Each neighbour pair is met twice, once from each square.
        /// GetLine returns the line made on the first visit, so each edge has one SCLine, and
        /// line.Squares ends up holding both squares.
        /// </summary>
        private void CreateLines()
        {
            //go through squares
            for (int i = 0; i < m_squares.Count; i++)
            {
                SCSquare baseSquare = m_squares[i];

                if (baseSquare.IsBlocker())
                {
                    continue;
                }

                for (int j = 0; j < baseSquare.Squares.Count; j++)
                {
                    SCSquare otherSquare = baseSquare.Squares[j];
                    SCPoint point1 = null;
                    SCPoint point2 = null;

                    for (int k = 0; k < baseSquare.Points.Count; k++)
                    {
                        SCPoint currentPoint = baseSquare.Points[k];

                        if (otherSquare.Points.IndexOf(currentPoint) >= 0)
                        {
                            if (point1 == null)
                            {
                                point1 = currentPoint;
                            }
                            else
                            {
                                point2 = currentPoint;
                            }
                        }
                    }

                    if (point1 != null && point2 != null)
                    {
                        SCLine line = GetLine(point1, point2);

                        if (line == null)
                        {
                            line = new SCLine(point1, point2);
                            m_lines.Add(line);
                        }

                        point1.AddLine(line);
                        point2.AddLine(line);
                        baseSquare.Lines.Add(line);

                        line.Squares.Add(baseSquare);

                        // The IndexOf guard keeps the two points from being listed as each other's
                        // neighbour twice, once per visit.
                        if (point1.Points.IndexOf(point2) < 0)
                        {
                            point1.Points.Add(point2);
                            point2.Points.Add(point1);
                        }
                    }
                }
            }



        }

        /// <summary>
        /// Linear search; ConsistsOf ignores point order, so (a, b) finds a line made as (b, a).
        /// </summary>
        private SCLine GetLine(SCPoint p_dot1, SCPoint p_dot2)
        {
            for (int i = 0; i < m_lines.Count; i++)
            {
                SCLine line = m_lines[i];

                if (line.ConsistsOf(p_dot1, p_dot2))
                {
                    return line;
                }
            }

            return null;
        }


        /// <summary>
        /// Lines are drawn after ropes and before dots, so dots cover the line ends.
        /// </summary>
        public override void Draw(SpriteBatch p_spriteBatch)
        {
            m_squareLayer.Draw(p_spriteBatch);
            m_ropeLayer.Draw(p_spriteBatch);

            DrawLines(p_spriteBatch);

            m_dotLayer.Draw(p_spriteBatch);
        }

        /// <summary>
        /// Placed lines are 4 units wide in the owner's colour, and unplaced lines are 2 units wide
        /// in faint black. CurrentPlayer must be set before this runs, because it is read without a
        /// null check.
        /// </summary>
        private void DrawLines(SpriteBatch p_spriteBatch)
        {
            {                
                for (int i = 0; i < Lines.Count; i++)
                {
                    if (Lines[i].IsPutDown)
                        DrawLine(p_spriteBatch, line, lineScale, Lines[i].Owner.color(), new Vector2(Lines[i].Points[0].Position.X, Lines[i].Points[0].Position.Y),
                        new Vector2(Lines[i].Points[1].Position.X, Lines[i].Points[1].Position.Y));
                    else
                        DrawLine(p_spriteBatch, line, 2f, lineDefaultColour, new Vector2(Lines[i].Points[0].Position.X, Lines[i].Points[0].Position.Y),
                        new Vector2(Lines[i].Points[1].Position.X, Lines[i].Points[1].Position.Y));
                }
                
                // The line being placed is drawn on top. A player with an AI uses the AI's
                // lineStart and lineCurrentEnd positions, even when only the player's own
                // currentLine is set. Otherwise the player's currentLine endpoints are used.
                if (CurrentPlayer.currentLine != null || CurrentPlayer.m_AI != null && CurrentPlayer.m_AI.currentLine != null)
                {
                    Vector2 startPoint = Vector2.Zero;
                    Vector2 endPoint = Vector2.Zero;

                    if (CurrentPlayer.m_AI != null)
                    {
                        startPoint = new Vector2(CurrentPlayer.m_AI.lineStart.X,
                                                    CurrentPlayer.m_AI.lineStart.Y);
                        endPoint = new Vector2(CurrentPlayer.m_AI.lineCurrentEnd.X,
                                                CurrentPlayer.m_AI.lineCurrentEnd.Y);
                    }
                    else
                    {
                        startPoint = new Vector2(CurrentPlayer.currentLine.Points[0].Position.X,
                                                    CurrentPlayer.currentLine.Points[0].Position.Y);
                        endPoint = new Vector2(CurrentPlayer.currentLine.Points[1].Position.X,
                                                CurrentPlayer.currentLine.Points[1].Position.Y);
                    }


                    DrawLine(p_spriteBatch, line, lineScale, CurrentPlayer.color(), startPoint,
                   endPoint);
                }
            }
        }

        /// <summary>
        /// Rotates the texture about its top-left corner by the segment's angle, and scales it by
        /// (length, width). Going from (0, 0) to (0, 80) gives an angle of pi/2 and a length of 80.
        /// </summary>
        private void DrawLine(SpriteBatch batch, Texture2D blank, float width, Color color, Vector2 point1, Vector2 point2)
        {
            float angle = (float)Math.Atan2(point2.Y - point1.Y, point2.X - point1.X);
            float length = Vector2.Distance(point1, point2);

            batch.Draw(blank, point1, null, color, angle, Vector2.Zero, new Vector2(length, width), SpriteEffects.None, 0);
        }

        /// <summary>
        /// Column checks come first, so the corners are handled there. Inside the left and right
        /// columns, a one-row grid gets the top corner because y == 0 is tested first. Interior
        /// cells return null and get no rope.
        /// </summary>
        private GTImage CreateRopeImage(int p_x, int p_y)
        {
            // is a left

            if (p_x == 0)
            {
                // top left end
                if (p_y == 0)
                {
                    return new GTImage(ScreenGame.ropeCornerTexTL);
                }
                // bottom left end
                 else if (p_y == m_squaresY - 1)
                {
                    return new GTImage(ScreenGame.ropeCornerTexBL);
                }
                // else is vertical
                else
                {
                    return new GTImage(ScreenGame.ropeVerticalTexLeft);
                }
            }
            // is a right
            else if (p_x == m_squaresX - 1)
            {
                // top right corner
                if (p_y == 0)
                {
                    return new GTImage(ScreenGame.ropeCornerTexTR);
                }
                // bottom right corner
                else if (p_y == m_squaresY - 1)
                {
                    return new GTImage(ScreenGame.ropeCornerTexBR);
                }
                // else is vertical
                else
                {
                    return new GTImage(ScreenGame.ropeVerticalTexRight);
                }
            }

            // top h
            if (p_y == 0)
            {
                return new GTImage(ScreenGame.ropeHorizontalTexTop);
            }
            // bottom h
            else if (p_y == m_squaresY - 1)
            {
                return new GTImage(ScreenGame.ropeHorizontalTexBottom);
            }


            return null;
        }
    }
}
