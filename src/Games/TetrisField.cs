/*
 * Keeps the landed squares of a 15-row, 10-column board and paints them straight onto a control's
 * surface, with row 0 at the bottom (y = 14 * Step) and row 14 at the top (y = 0). Each occupied
 * cell stores the pixel rectangle and color of the figure square that filled it. The game calls
 * CheckForIntersect after every figure move. When a piece lands, it calls FillRowsWithFigure,
 * which copies the squares in and runs CheckForLines to remove full rows, shift stored rectangles
 * down and repaint.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Games
{
  public class TetrisField
  {
    /// <summary>
    /// List order is row order from the bottom, and the count must stay 15 because every loop
    /// indexes rows 0 to 14; Clear and CheckForLines both keep that count.
    /// </summary>
    public List<TetrisFieldRow> Rows = new List<TetrisFieldRow>();

    private Graphics gr;
    private Brush BrushParent;
    private Color ColorParent;
    private int Step;
    private int width;
    private int height;
    
    public TetrisField(Control parent, int step)
    {
        Step = step;

        ColorParent = parent.BackColor;
        BrushParent = new SolidBrush(ColorParent);
        gr = parent.CreateGraphics();

        for (int i = 0; i < 15; i++)
            Rows.Add(new TetrisFieldRow());

        width = parent.Width;
        height = parent.Height;
        // Paints the strip below the 15 rows, from y = 15 * step to the bottom of the control.
        gr.FillRectangle(new SolidBrush(Color.LightBlue), 0, 15 * step, width, height - 15 * step);
    }

    public void Clear()
    {
      Rows.Clear();
      for (int i = 0; i < 15; i++)
        Rows.Add(new TetrisFieldRow());
      ReDraw();
    }

    public bool CheckForIntersect(TetrisFigure figure)
    {
      bool result = false;
      // A figure pushed below row 0 counts as a collision without looking at any cell.
      if (figure.IsOnBottom)
        return true;
      // Scans four rows upward from BottomRowIndex, skipping indexes outside 0..14, and tests
      // every stored rectangle against the four figure squares in pixels.
      for (int i = 0; i < 4; i++)
      {
        int row = figure.BottomRowIndex + i;
        if (row >= 0 && row < 15)
        {
          for (int col = 0; col < 10; col++)
          {
            Rectangle cell = Rows[row].Cells[col];
            if (cell.IntersectsWith(figure.Rect[0]) || cell.IntersectsWith(figure.Rect[1]) || cell.IntersectsWith(figure.Rect[2]) || cell.IntersectsWith(figure.Rect[3]))
            {
                // BottomRowIndex is 11 or more from spawn (12) through the first downward step, so
                // a collision then means the stack reaches the top, and the exception ends the
                // game.
                if (figure.BottomRowIndex >= 11)
                    throw new TetrisException("Figure is on top");
              result = true;
              break;
            }
          }
          if (result) break;
        }
      }
      return result;
    }

    public int FillRowsWithFigure(TetrisFigure figure)
    {
      for (int i = 0; i < 4; i++)
      {
        // Turns pixel Y into a row index: with Step 16, Y = 208 gives (224 - 208) / 16 = row 1. A
        // square below the board gives a negative row and is skipped.
        int row = (14 * Step - figure.Rect[i].Y) / Step;
        int col = figure.Rect[i].X / Step;
        if (row >= 0)
        {
          Rows[row].Cells[col] = figure.Rect[i];
          Rows[row].Colors[col] = figure.ColorBody;
          gr.FillRectangle(figure.BrushBody, figure.Rect[i]);
        }
      }
      return CheckForLines(figure);
    }

    public int CheckForLines(TetrisFigure figure)
    {
      int stepsDown = 0;
      // Checks four consecutive rows from BottomRowIndex. After a removal the index stays put,
      // because the row that was above now sits at that index. Example: with rows 2 and 3 full and
      // row = 2, row 2 is removed twice and the method returns 2.
      int row = figure.BottomRowIndex;
      for (int i = 0; i < 4; i++)
      {
        if (row >= 0 && row < 15)
        {
          TetrisFieldRow currentRow = Rows[row];
          if (currentRow.IsFilled())
          {
            stepsDown++;
            // remove row
            Rows.Remove(currentRow);
            // add empty row on the bottom
            Rows.Add(new TetrisFieldRow());
            // lower the colors down
            for (int r = row; r < 14; r++)
            {
              // Shifting stops at the first empty row; stored Y values grow by one Step so they
              // match the row's new, lower index.
              if (Rows[r].IsEmpty()) break;
              for (int col = 0; col < 10; col++)
                Rows[r].Cells[col].Y += Step;
            }
          }
          else
          {
            row++;
          }
        }
        else
        {
          row++;
        }
      }
      if (stepsDown > 0)
      {
        // Any cleared row forces a full repaint: wipe the surface, redraw the bottom strip, then
        // paint every cell again.
        gr.Clear(ColorParent);
        gr.FillRectangle(Brushes.LightBlue, 0, 15 * Step, width, height - 15 * Step);
        ReDraw();
      }
      return stepsDown;
    }

    public void ReDraw()
    {
      // Cells are painted at positions computed from row and column, not from the stored
      // rectangle's X and Y.
      int y = Step * 14;
      for (int row = 0; row < 15; row++)
      {
        int x = 0;
        for (int col = 0; col < 10; col++)
        {
          // An empty cell has a zero-size rectangle, so it is painted one Step square.
          if (Rows[row].Cells[col].IsEmpty)
            gr.FillRectangle(BrushParent, x, y, Step, Step);
          else
            using (Brush brush = new SolidBrush(Rows[row].Colors[col]))
              gr.FillRectangle(brush, x, y, Rows[row].Cells[col].Width, Rows[row].Cells[col].Height);
          x += Step;          
        }
        y -= Step;
      }
    }

  }
}
