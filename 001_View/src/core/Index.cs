/*
 * Grid coordinate of column and row, serializable for the Unity inspector, with unit direction
 * constants, in-place moves and row comparisons. Being a struct, the move methods change only the
 * variable they are called on.
 */
using UnityEngine;

namespace core
{
    [System.Serializable]
    public struct Index
    {
        public int col;
        public int row;
        public static Index left_dir = new Index { col = -1, row = 0};
        public static Index right_dir = new Index { col = 1, row = 0};
        /// <summary>
        /// Up adds to row and down subtracts from it, so higher rows are further up.
        /// </summary>
        public static Index up_dir = new Index { col = 0, row = 1};
        public static Index down_dir = new Index { col = 0, row = -1};

        public void Foward(int step = 1)
        {
            row += step;
        }

        public void ToLeft(int step = 1)
        {
            // Column stops at zero, e.g. col 2 with step 3 gives 0, not -1.
            col = col - step <= 0 ? 0 : col - step;
        }

        public void ToRight(int step = 1)
        {
            col += step;
        }

        public bool IsUp(Index index)
        {
            return row > index.row;
        }

        /// <summary>
        /// Equal rows count as not down, unlike IsUp.
        /// </summary>
        public bool IsNotDown(Index index)
        {
            return row >= index.row;
        }

        public override string ToString()
        {
            return "[" + col + "," + row + "]";
        }

        public static Index operator + (Index l, Index r)
        {
            return new Index() { col = l.col + r.col, row = l.row + r.row };
        }

        public static Index operator - (Index l, Index r)
        {
            return new Index() { col = l.col - r.col, row = l.row - r.row };
        }

        /// <summary>
        /// Both fields must match, so the direction constants compare equal only to matching
        /// offsets.
        /// </summary>
        public static bool operator == (Index l, Index r)
        {
            return l.col == r.col && l.row == r.row;
        }

        public static bool operator != ( Index l, Index r)
        {
            return !(l == r);
        }
    }
}
