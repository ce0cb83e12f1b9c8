/*
 * A drawable grid dot that knows its neighbouring points, the lines attached to it and its
 * squares, and tints itself yellow while highlighted. HighlightWithNeighbours uses the neighbour
 * and line lists to light the points that a line could still be drawn to from this one.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using DraviRia.Utils;

namespace Staking_Claims
{
    class SCPoint : GTImage
    {
        private List<SCSquare> m_squares = new List<SCSquare>();
        private List<SCPoint> m_points = new List<SCPoint>();
        private List<SCLine> m_lines = new List<SCLine>();

        private bool m_isSet;
        private bool m_isHighlighted;
        private SCGrid m_parent;
        private Rectangle rect;

        private static Color NORMAL_COLOR = Color.DarkGray;
        private static Color HIGHLIGHT_COLOR = Color.Yellow;

        /// <summary>
        /// Setting this also retints the image, so the highlight flag and the tint stay in step.
        /// </summary>
        public bool Highlighted
        {
            get { return m_isHighlighted; }
            set
            {
                m_isHighlighted = value;
                m_tint = !m_isHighlighted ? NORMAL_COLOR : HIGHLIGHT_COLOR;
            }
        }

        public Rectangle Rect
        {
            get { return rect; }
            set { rect = value; }
        }

        public List<SCSquare> Squares
        {
            get { return m_squares; }
            set { m_squares = value; }
        }
        public List<SCPoint> Points
        {
            get { return m_points; }
            set { m_points = value; }
        }
        public List<SCLine> Lines
        {
            get { return m_lines; }
            set { m_lines = value; }
        }

        /// <summary>
        /// Used for the free end of a drag line; it sets no parent and no tint.
        /// </summary>
        public SCPoint()
        {
        }

        /// <summary>
        /// Drawn centred at four times texture size. Rect keeps the bounds as they were right after
        /// construction.
        /// </summary>
        public SCPoint(SCGrid p_parent, Texture2D p_image)
            : base(p_image)
        {
            m_parent = p_parent;
            Anchor = Anchor.Center;
            LocalScaleF = 4f;
            rect = Bounds; 
            Tint = NORMAL_COLOR;
        }

        public void Set(bool p_doSet)
        {
            m_isSet = p_doSet;
        }

        public void Highlight(bool p_doHighlight)
        {
            Highlighted = p_doHighlight;
        }

        /*Highlght all available lanes that can be put down with this line*/
        public void HighlightWithNeighbours(bool p_doHighlight)
        {
            // Passing false unhighlights only this point, because neighbours are only ever lit
            // here; HumanPlayMove clears every point on release.
            Highlight(p_doHighlight);
            for (int i = 0; i < m_points.Count; i++)
            {
                if (p_doHighlight == true)
                {
                    // A neighbour already joined to this point by a put-down line stays unlit.
                    if (!HasLine(m_points[i]))
                    {
                        m_points[i].Highlight(p_doHighlight);
                    }
                }
            }
        }

        /// <summary>
        /// Only a put-down line joining this point and p_point counts; lines not yet placed are
        /// ignored.
        /// </summary>
        private bool HasLine(SCPoint p_point)
        {
            foreach (SCLine line in m_lines)
            {
                if (line.IsPutDown && line.ConsistsOf(this, p_point))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares by reference, so adding the same line repeatedly keeps a single entry.
        /// </summary>
        public void AddLine(SCLine p_line)
        {
            for (int i = 0; i < m_lines.Count; i++)
            {
                if (m_lines[i] == p_line)
                {
                    return;
                }
            }
            m_lines.Add(p_line);
        }

        public override void Draw(SpriteBatch p_spriteBatch)
        {
            base.Draw(p_spriteBatch);
        }
    }
}
