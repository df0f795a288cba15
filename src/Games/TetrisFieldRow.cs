/*
 * Holds one board row as ten cell rectangles with matching colors, where a zero-size rectangle
 * marks an empty cell. IsEmpty needs zero width and height in all ten cells. IsFilled needs
 * nonzero width and height in every cell, so a partly filled row is neither.
 */
using System.Drawing;

namespace Games
{
    public class TetrisFieldRow
    {
        /// <summary>
        /// Indexed by column; a set cell holds the landed square's pixel rectangle, and Colors
        /// holds the paint used for it.
        /// </summary>
        public Rectangle[] Cells = new Rectangle[10];
        public Color[] Colors = new Color[10];

        public TetrisFieldRow()
        {
            Cells = new Rectangle[10];
            Colors = new Color[10];
        }
        public bool IsEmpty()
        {
            if (Cells[0].Width == 0 && Cells[0].Height == 0 &&
              Cells[1].Width == 0 && Cells[1].Height == 0 &&
              Cells[2].Width == 0 && Cells[2].Height == 0 &&
              Cells[3].Width == 0 && Cells[3].Height == 0 &&
              Cells[4].Width == 0 && Cells[4].Height == 0 &&
              Cells[5].Width == 0 && Cells[5].Height == 0 &&
              Cells[6].Width == 0 && Cells[6].Height == 0 &&
              Cells[7].Width == 0 && Cells[7].Height == 0 &&
              Cells[8].Width == 0 && Cells[8].Height == 0 &&
              Cells[9].Width == 0 && Cells[9].Height == 0)
                return true;
            else return false;
        }
        /// <summary>
        /// Drives line clearing in the field: a single zero dimension in any cell keeps the row on
        /// the board.
        /// </summary>
        public bool IsFilled()
        {
            if (Cells[0].Width == 0 || Cells[0].Height == 0 ||
              Cells[1].Width == 0 || Cells[1].Height == 0 ||
              Cells[2].Width == 0 || Cells[2].Height == 0 ||
              Cells[3].Width == 0 || Cells[3].Height == 0 ||
              Cells[4].Width == 0 || Cells[4].Height == 0 ||
              Cells[5].Width == 0 || Cells[5].Height == 0 ||
              Cells[6].Width == 0 || Cells[6].Height == 0 ||
              Cells[7].Width == 0 || Cells[7].Height == 0 ||
              Cells[8].Width == 0 || Cells[8].Height == 0 ||
              Cells[9].Width == 0 || Cells[9].Height == 0)
                return false;
            else return true;
        }
    }
}
