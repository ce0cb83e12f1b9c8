/*
 * Randomly generates a level grid where 1 is a playable tile and 0 is a hole. Generate starts from
 * a full grid, punches p_numHoles holes away from the outer edge, and then removes p_tilesToRemove
 * tiles from the edge of the remaining shape. Each removal is checked by VerifyLevel and undone
 * and retried if it fails. VerifyLevel flood-fills from the first tile equal to 1 through the
 * recursive CheckPosition, using the shared static m_checkedPositions list. A level passes only
 * when every active tile is reached and each reached tile has both a horizontal and a vertical
 * neighbour.
 */
using System;
using System.Collections.Generic;

namespace Staking_Claims
{
    class SCLevel
    {
        private int m_width;
        private int m_height;
        private int[] m_data;
        private int m_activeTiles;
        /// <summary>
        /// Static visited list for the flood fill, replaced with a new list at the start of each
        /// VerifyLevel call.
        /// </summary>
        private static List<int> m_checkedPositions = new List<int>();

        public int Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        public int Height
        {
            get { return m_height; }
            set { m_height = value; }
        }

        public int[] Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public int ActiveTiles
        {
            get { return m_activeTiles; }
            set { m_activeTiles = value; }
        }

        public static SCLevel Generate(int p_width, int p_height, int p_numHoles, int p_tilesToRemove)
        {
            SCLevel level = new SCLevel();
            level.Width = p_width;
            level.Height = p_height;
            // ActiveTiles starts at width*height and drops by one for each kept removal, so
            // VerifyLevel can compare it with the number of tiles reached.
            level.ActiveTiles = p_width * p_height;
            level.Data = new int[level.ActiveTiles];

            Random r = new Random();

            for (int i = 0; i < level.Data.Length; i++)
            {
                level.Data[i] = 1;
            }

            int x = 0;
            int y = 0;

            // Counts attempts since the last kept removal. Once it reaches 1000, the duplicate and
            // verification checks are skipped and the removal is kept.
            int emergency = 0;
            for (int i = 0; i < p_numHoles; i++)
            {
                emergency++;

                x = 0;
                y = 0;
                // r.Next excludes its upper bound, and 0 is rejected, so x falls in 1..width-2.
                // With width 6, x is 1 to 4, never an edge column. These loops end only when width
                // and height are at least 3.
                while (x == 0)
                {
                    x = r.Next(0, p_width-1);
                }
                while (y == 0)
                {
                    y = r.Next(0, p_height-1);
                }

                // A cell that is already a hole is picked again.
                if (level.Data[y * p_width + x] == 0 && emergency < 1000)
                {
                    i--;
                    continue;
                }

                level.Data[y * p_width + x] = 0;
                level.ActiveTiles--;

                // A failed check puts the tile back and steps i back, so the same hole is tried
                // again at a new position.
                if (!VerifyLevel(level) && emergency < 1000)
                {
                    level.Data[y * p_width + x] = 1;
                    level.ActiveTiles++;
                    i--;
                }
                else
                {
                    emergency = 0;
                }
            }

            for (int i = 0; i < p_tilesToRemove; i++)
            {
                emergency++;
                x = y = 0;
                // Draws random cells until one is active and lies on the shape's edge according to
                // IsBorderTile. This loop has no attempt limit of its own.
                while(true)
                {
                    x = r.Next(0, p_width);
                    y = r.Next(0, p_height);

                    if (level.Data[y * p_width + x] > 0)
                    {
                        if (IsBorderTile(level, x, y))
                            break;
                    }
                }

                level.Data[y * p_width + x] = 0;
                level.ActiveTiles--;

                if (!VerifyLevel(level) && emergency < 1000)
                {
                    level.Data[y * p_width + x] = 1;
                    level.ActiveTiles++;
                    i--;
                }
                else
                {
                    emergency = 0;
                }
            }

            return level;
        }

        /// <summary>
        /// Starts the fill at the first cell equal to 1 in row-major order.
        /// </summary>
        private static bool VerifyLevel(SCLevel p_level)
        {
            int index = Array.IndexOf(p_level.Data, 1);
            int x = index % p_level.Width;
            int y = index / p_level.Width;

            m_checkedPositions = new List<int>();

            if (!CheckPosition(p_level, x, y))
            {
                return false;
            }

            // The counts match only if the fill reached every active tile. A fully active 3x3 grid
            // reaches 9 tiles, and ActiveTiles is 9.
            return m_checkedPositions.Count == p_level.ActiveTiles;
        }

        /// <summary>
        /// Depth-first recursion over the four neighbours. A tile already visited returns true at
        /// once, which stops cycles. A failure anywhere passes back up through every caller. The
        /// neighbour test must come after the recursion because the counts are needed at the end.
        /// </summary>
        private static bool CheckPosition(SCLevel p_level, int p_x, int p_y)
        {
            // is a checked position?
            int posIndex = p_y * p_level.Width + p_x;
            if (m_checkedPositions.IndexOf(posIndex) >= 0)
            {
                return true;
            }
            m_checkedPositions.Add(posIndex);

            int horizontalConnections = 0;
            int verticalConnections = 0;
            int width = p_level.Width;

            int chx = p_x - 1;
            if (chx >= 0 && p_level.Data[p_y * width + chx] != 0)
            {
                horizontalConnections++;

                if (!CheckPosition(p_level, chx, p_y))
                {
                    return false;
                }
            }

            chx = p_x + 1;
            if (chx < width && p_level.Data[p_y * width + chx] != 0)
            {
                horizontalConnections++;

                if (!CheckPosition(p_level, chx, p_y))
                {
                    return false;
                }
            }

        
            int chy = p_y - 1;
            if (chy >= 0 && p_level.Data[chy * width + p_x] != 0)
            {
                verticalConnections++;

                if (!CheckPosition(p_level, p_x, chy))
                {
                    return false;
                }
            }

            chy = p_y + 1;
            if (chy < p_level.Height && p_level.Data[chy * width + p_x] != 0)
            {
                verticalConnections++;

                if (!CheckPosition(p_level, p_x, chy))
                {
                    return false;
                }
            }

            // A tile in a one-cell-wide vertical strip has no horizontal neighbour, so such shapes
            // are rejected.
            if (horizontalConnections == 0 || verticalConnections == 0)
            {
                // a tile without both a horizontal and a vertical neighbour makes the level invalid
                return false;
            }

            return true;
        }

        /// <summary>
        /// The grid-edge test runs first, which keeps the neighbour indexes below inside the array.
        /// A tile counts as edge if it sits on the grid boundary or any of its four neighbours is a
        /// hole.
        /// </summary>
        private static bool IsBorderTile(SCLevel p_level, int x, int y)
        {
            if (x == 0 || x == p_level.Width - 1 || y == 0 || y == p_level.Height - 1)
            {
                return true;
            }
            if (p_level.Data[(y - 1) * p_level.Width + x] == 0 || p_level.Data[(y + 1) * p_level.Width + x] == 0 ||
                p_level.Data[(y) * p_level.Width + (x - 1)] == 0 || p_level.Data[(y) * p_level.Width + (x + 1)] == 0)
            {
                return true;
            }

            return false;
        }
    }
}
