/*
 * One edge between two SCPoints, linked to the squares on either side of it. PutDown is the real
 * move: it records the owner, marks both points, and gives the player every adjacent square that
 * is now closed. It also plays a sound, emits smoke at both ends, and passes the turn only if
 * nothing closed. PutDownForEval with ReleaseFromEval, and CheckOpenSides, set m_isPutDown only
 * for the time of a query, with no owner, sound or turn change.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Staking_Claims
{
    class SCLine
    {
        public List<SCSquare> Squares
        {
            get { return m_squares; }
            set { m_squares = value; }
        }

        public List<SCLine> Lines
        {
            get { return m_lines; }
            set { m_lines = value; }
        }

        public List<SCPoint> Points
        {
            get { return m_points; }
            set { m_points = value; }
        }

        public SCPlayer Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public bool IsPutDown
        {
            get { return m_isPutDown; }
            set { m_isPutDown = value; }
        }

        protected SCPlayer owner;
        protected bool m_isPutDown = false;

        protected List<SCSquare> m_squares = new List<SCSquare>();
        protected List<SCLine> m_lines = new List<SCLine>();
        protected List<SCPoint> m_points = new List<SCPoint>();

        /// <summary>
        /// Point order is kept, and DrawLines draws from Points[0] to Points[1].
        /// </summary>
        public SCLine(SCPoint p_point1, SCPoint p_point2)
        {
            m_points.Clear();
            m_points.Add(p_point1);
            m_points.Add(p_point2);
        }

        /// <summary>
        /// Matches regardless of the other line's point order.
        /// </summary>
        public bool IsEqual(SCLine p_other)
        {
            return ConsistsOf(p_other.Points[0], p_other.Points[1]);
        }

        public bool ConsistsOf(SCPoint p_point1, SCPoint p_point2)
        {
            return m_points.IndexOf(p_point1) >= 0 && m_points.IndexOf(p_point2) >= 0;
        }

        /// <summary>
        /// Returns false with no effects if the line is already placed. One line can close two
        /// squares, and then both go to the player. Because nextPlayer runs only when nothing
        /// closed, closing a square gives the same player another move.
        /// </summary>
        public bool PutDown(SCPlayer p_currentPlayer, GameTime p_gametime)
        {
            if (m_isPutDown)
            {
                return false;
            }

            m_isPutDown = true;
            owner = p_currentPlayer;

            foreach (SCPoint point in m_points)
            {
                point.Set(true);
            }

            bool squareIsClosed = false;

            foreach (SCSquare square in m_squares)
            {
                if (square.IsClosed())
                {
                    square.SetOwner(p_currentPlayer);
                    squareIsClosed = true;
                }
            }

            if (!squareIsClosed)
            {
                SCAudioManager.playEffect("casey_pickaxe_02");
            }else{
                SCAudioManager.playEffect("robin_wooden_thud_01");
            }
             
           SCParticleSystem.createEffect(new Vector2(m_points[0].Position.X,m_points[0].Position.Y), 12, 200, p_gametime, ParticleData.type.smoke, Vector2.Zero, 0, 0.0f);
           SCParticleSystem.createEffect(new Vector2(m_points[1].Position.X, m_points[1].Position.Y), 12, 200, p_gametime, ParticleData.type.smoke, Vector2.Zero, 0, 0.0f);

            if(squareIsClosed == false)
                ScreenGame.nextPlayer();
            
            return true;
        }

        /// <summary>
        /// Callers must call ReleaseFromEval afterwards, or the line stays marked as placed with no
        /// owner.
        /// </summary>
        public bool PutDownForEval()
        {
            if (m_isPutDown)
            {
                return false;
            }

            m_isPutDown = true;

            bool squareIsClosed = false;

            foreach (SCSquare square in m_squares)
            {
                if (square.IsClosed())
                {
                    squareIsClosed = true;
                }
            }

            return squareIsClosed;
        }

        public void ReleaseFromEval()
        {
            m_isPutDown = false;
        }

        /// <summary>
        /// Returns the fewest open sides among the adjacent squares, counting this line as placed.
        /// Squares with 2 and 0 open sides sort to [0, 2], so the result is 0. CreateLines adds a
        /// square to each line it creates, so the list is never empty for those lines.
        /// </summary>
        public int CheckOpenSides()
        {
            m_isPutDown = true;

            List<int> returnLengths = new List<int>();

            foreach(SCSquare square in m_squares)
            {
                int openSquareSides = square.GetOpenSides();
                returnLengths.Add(openSquareSides);
            }

            m_isPutDown = false;

            returnLengths.Sort();

            return returnLengths[0];
        }
    }
}
