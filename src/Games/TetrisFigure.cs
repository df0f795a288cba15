/*
 * Models the falling piece as four square rectangles in panel pixels, with a shape that is random
 * or supplied and a rotation state. Every move first copies Rect and angle into PrevRect and
 * prevAngle, then shifts squares; the game then asks the field for a collision and calls
 * RollbackLastMove to restore the copy if there is one. ReDraw paints incrementally by erasing
 * PrevRect and filling Rect, so it must run after a move and before the next move overwrites
 * PrevRect. BottomRowIndex must move in step with vertical moves, since the field's scans start
 * from it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Games
{
  /// <summary>
  /// Four Step-sized rectangles in panel pixels. PrevRect holds the position before the last move,
  /// both for rollback and for erasing on redraw; prevAngle holds the rotation before it.
  /// </summary>
  public class TetrisFigure
  {
    private int Step;
    public Brush BrushBody;
    /// <summary>
    /// Kept beside the brush so the game can build the next falling piece, and the field can store
    /// cells, in the same color.
    /// </summary>
    public Color ColorBody;
    private Color ColorParent;
    private Brush BrushParent;
    private Graphics gr;
    /// <summary>
    /// Public so the game can give the preview's shape to the next falling piece.
    /// </summary>
    public TetrisFigureType figureType;
    /// <summary>
    /// Stick, Z and Zr toggle only between A0 and A90; T, L and Lr cycle through all four; Cube
    /// never changes it.
    /// </summary>
    private RotationAngle angle;
    private RotationAngle prevAngle;

    /// <summary>
    /// Set by MoveDown and never cleared here; the field treats it as a collision.
    /// </summary>
    public bool IsOnBottom;
    public Rectangle[] Rect = new Rectangle[4];
    private Rectangle[] PrevRect = new Rectangle[4];
    private Random randColor = new Random();

    public TetrisFigure(Control parent, int step, int offsetX, int offsetY)
    {
      this.Step = step;
      this.BottomRowIndex = 12;
      // Each channel is 0 to 254, because the upper bound of Next is exclusive.
      ColorBody = Color.FromArgb(randColor.Next(255), randColor.Next(255), randColor.Next(255));
      BrushBody = new SolidBrush(ColorBody);
      ColorParent = parent.BackColor;
      BrushParent = new SolidBrush(ColorParent);
      // All drawing goes to the control given here: the board panel for the falling piece, the
      // preview panel for the next one.
      gr = parent.CreateGraphics();
      figureType = GetFigureType();
      SetRect(offsetX, offsetY);
    }
    /// <summary>
    /// Used to turn the preview piece into the falling one, keeping its shape and color but placing
    /// it at new cell offsets.
    /// </summary>
    public TetrisFigure(Control parent, int step, TetrisFigureType figType, Color color, int offsetX, int offsetY)
    {
      this.Step = step;
      this.BottomRowIndex = 12;
      ColorBody = color;
      BrushBody = new SolidBrush(ColorBody);
      ColorParent = parent.BackColor;
      BrushParent = new SolidBrush(ColorParent);
      gr = parent.CreateGraphics();
      figureType = figType;
      SetRect(offsetX, offsetY);
    }

    /// <summary>
    /// Pass false only after MoveDown, because only that move lowered BottomRowIndex; sideways
    /// moves and rotation pass true. Afterwards Rect equals PrevRect, so the ReDraw call erases and
    /// repaints the same squares.
    /// </summary>
    public void RollbackLastMove(bool rotate)
    {
      Rect[0] = PrevRect[0];
      Rect[1] = PrevRect[1];
      Rect[2] = PrevRect[2];
      Rect[3] = PrevRect[3];
      angle = prevAngle;
      if (!rotate)
        BottomRowIndex++;
      ReDraw();
    }

    private Random rand = new Random();
    /// <summary>
    /// Starts at 12 while a piece spawned at offsetY 0 sits in rows 13 and 14 at most (Y = 0 and
    /// Step). MoveDown lowers it, RollbackLastMove(false) raises it back, and rotation leaves it
    /// alone.
    /// </summary>
    public int BottomRowIndex = 12;

    /// <summary>
    /// Never refuses, unlike the sideways moves; going past the board is reported through
    /// IsOnBottom instead.
    /// </summary>
    public void MoveDown()
    {
      prevAngle = angle;
      PrevRect[0] = Rect[0];
      PrevRect[1] = Rect[1];
      PrevRect[2] = Rect[2];
      PrevRect[3] = Rect[3];
      Rect[0].Y += Step;
      Rect[1].Y += Step;
      Rect[2].Y += Step;
      Rect[3].Y += Step;
      BottomRowIndex--;
      // Y above 14 * Step is below row 0; with Step 16 that is any Y over 224.
      if (Rect[0].Y > 14 * Step || Rect[1].Y > 14 * Step || Rect[2].Y > 14 * Step || Rect[3].Y > 14 * Step)
        IsOnBottom = true;
    }
    
    /// <summary>
    /// True while every square is inside the left edge; Rotate uses it to detect a square pushed to
    /// negative X.
    /// </summary>
    private bool CheckLeft()
    {
      if (Rect[0].X >= 0 && Rect[1].X >= 0 && Rect[2].X >= 0 && Rect[3].X >= 0)
        return true;
      else return false;
    }
    /// <summary>
    /// Stricter than CheckLeft: every square must be in column 1 or more, so after the shift X
    /// stays at least 0.
    /// </summary>
    private bool CanMoveLeft()
    {
      if (Rect[0].X > 0 && Rect[1].X > 0 && Rect[2].X > 0 && Rect[3].X > 0)
        return true;
      else return false;
    }
    public void MoveLeft()
    {
      // A refused move leaves PrevRect and prevAngle as the earlier move saved them, so a rollback
      // after it restores that older position.
      if (CanMoveLeft())
      {
        prevAngle = angle;
        PrevRect[0] = Rect[0];
        PrevRect[1] = Rect[1];
        PrevRect[2] = Rect[2];
        PrevRect[3] = Rect[3];
        Rect[0].X -= Step;
        Rect[1].X -= Step;
        Rect[2].X -= Step;
        Rect[3].X -= Step;
      }
    }

    private bool CheckRight()
    {
      // 9 * Step is the X of column 9, the last of the ten columns; CanMoveRight below requires
      // every square to be left of it.
      if (Rect[0].X <= 9 * Step && Rect[1].X <= 9 * Step && Rect[2].X <= 9 * Step && Rect[3].X <= 9 * Step)
        return true;
      else return false;
    }
    private bool CanMoveRight()
    {
      if (Rect[0].X < 9 * Step && Rect[1].X < 9 * Step && Rect[2].X < 9 * Step && Rect[3].X < 9 * Step)
        return true;
      else return false;
    }
    public void MoveRight()
    {
      if (CanMoveRight())
      {
        prevAngle = angle;
        PrevRect[0] = Rect[0];
        PrevRect[1] = Rect[1];
        PrevRect[2] = Rect[2];
        PrevRect[3] = Rect[3];
        Rect[0].X += Step;
        Rect[1].X += Step;
        Rect[2].X += Step;
        Rect[3].X += Step;
      }
    }

    public TetrisFigureType GetFigureType()
    {
      // The upper bound is exclusive, so the values 1 to 7 are produced.
      return (TetrisFigureType)rand.Next(1, 8);
    }

    /// <summary>
    /// Offsets are in cells, and each shape is laid out in a box starting at (offsetX, offsetY).
    /// Example: a Stick at (3, 0) with Step 16 gets X 48, 64, 80, 96, all at Y 16, on the box's
    /// second row. A figureType matching no case leaves Rect unchanged.
    /// </summary>
    public void SetRect(int offsetX, int offsetY)
    {
      switch (figureType)
      {
        // Shifted one column right of the offset: with offsetX 3 it takes columns 4 and 5.
        case TetrisFigureType.Cube:
          {
            Rect[0] = new Rectangle((offsetX + 1) * Step, (offsetY) * Step, Step, Step);
            Rect[1] = new Rectangle((offsetX + 2) * Step, (offsetY) * Step, Step, Step);
            Rect[2] = new Rectangle((offsetX + 1) * Step, (offsetY + 1) * Step, Step, Step);
            Rect[3] = new Rectangle((offsetX + 2) * Step, (offsetY + 1) * Step, Step, Step);
            break;
          }
        case TetrisFigureType.Stick:
          {
            Rect[0] = new Rectangle((offsetX) * Step, (offsetY + 1) * Step, Step, Step);
            Rect[1] = new Rectangle((offsetX + 1) * Step, (offsetY + 1) * Step, Step, Step);
            Rect[2] = new Rectangle((offsetX + 2) * Step, (offsetY + 1) * Step, Step, Step);
            Rect[3] = new Rectangle((offsetX + 3) * Step, (offsetY + 1) * Step, Step, Step);
            break;
          }
        case TetrisFigureType.Z:
          {
            Rect[0] = new Rectangle((offsetX) * Step, (offsetY) * Step, Step, Step);
            Rect[1] = new Rectangle((offsetX + 1) * Step, (offsetY) * Step, Step, Step);
            Rect[2] = new Rectangle((offsetX + 1) * Step, (offsetY + 1) * Step, Step, Step);
            Rect[3] = new Rectangle((offsetX + 2) * Step, (offsetY + 1) * Step, Step, Step);
            break;
          }
        case TetrisFigureType.Zr:
          {
            Rect[0] = new Rectangle((offsetX + 2) * Step, (offsetY) * Step, Step, Step);
            Rect[1] = new Rectangle((offsetX + 1) * Step, (offsetY) * Step, Step, Step);
            Rect[2] = new Rectangle((offsetX + 1) * Step, (offsetY + 1) * Step, Step, Step);
            Rect[3] = new Rectangle((offsetX) * Step, (offsetY + 1) * Step, Step, Step);
            break;
          }
        case TetrisFigureType.T:
          {
            Rect[0] = new Rectangle((offsetX) * Step, (offsetY) * Step, Step, Step);
            Rect[1] = new Rectangle((offsetX + 1) * Step, (offsetY) * Step, Step, Step);
            Rect[2] = new Rectangle((offsetX + 2) * Step, (offsetY) * Step, Step, Step);
            Rect[3] = new Rectangle((offsetX + 1) * Step, (offsetY + 1) * Step, Step, Step);
            break;
          }
        case TetrisFigureType.L:
          {
            Rect[0] = new Rectangle((offsetX + 2) * Step, (offsetY) * Step, Step, Step);
            Rect[1] = new Rectangle((offsetX + 1) * Step, (offsetY) * Step, Step, Step);
            Rect[2] = new Rectangle((offsetX) * Step, (offsetY) * Step, Step, Step);
            Rect[3] = new Rectangle((offsetX) * Step, (offsetY + 1) * Step, Step, Step);
            break;
          }
        case TetrisFigureType.Lr:
          {
            Rect[0] = new Rectangle((offsetX) * Step, (offsetY) * Step, Step, Step);
            Rect[1] = new Rectangle((offsetX + 1) * Step, (offsetY) * Step, Step, Step);
            Rect[2] = new Rectangle((offsetX + 2) * Step, (offsetY) * Step, Step, Step);
            Rect[3] = new Rectangle((offsetX + 2) * Step, (offsetY + 1) * Step, Step, Step);
            break;
          }
      } // end switch (figureType)
    }

    /// <summary>
    /// Erasing before painting matters, because squares shared by the old and new positions must
    /// end up in the body color. Any drawing exception is swallowed.
    /// </summary>
    public void ReDraw()
    {
        try
        {
            gr.FillRectangle(BrushParent, PrevRect[0]);
            gr.FillRectangle(BrushParent, PrevRect[1]);
            gr.FillRectangle(BrushParent, PrevRect[2]);
            gr.FillRectangle(BrushParent, PrevRect[3]);
            gr.FillRectangle(BrushBody, Rect[0]);
            gr.FillRectangle(BrushBody, Rect[1]);
            gr.FillRectangle(BrushBody, Rect[2]);
            gr.FillRectangle(BrushBody, Rect[3]);
        }
        catch { }
    }

    /// <summary>
    /// Rotates by moving some squares around ones that stay fixed: Rect[2] for Stick, Rect[1] and
    /// Rect[2] for Z and Zr, Rect[1] for T, L and Lr. Afterwards it pushes the piece back inside
    /// the side walls, and it undoes a rotation that left the whole piece below the board.
    /// </summary>
    public void Rotate()
    {
      prevAngle = angle;
      PrevRect[0] = Rect[0];
      PrevRect[1] = Rect[1];
      PrevRect[2] = Rect[2];
      PrevRect[3] = Rect[3];
      switch (figureType)
      {
        case TetrisFigureType.Cube:
          {
            break;
          }
        case TetrisFigureType.Stick:
          {
            switch (angle)
            {
              case RotationAngle.A0:
                {
                  // From horizontal columns 3 to 6 at Y = Step, the squares become column 5 at Y =
                  // -Step, 0, Step and 2 * Step, a vertical bar through Rect[2]; the top square
                  // can get a negative Y.
                  Rect[0] = new Rectangle(Rect[0].X + 2 * Step, Rect[0].Y - 2 * Step, Step, Step);
                  Rect[1] = new Rectangle(Rect[1].X + 1 * Step, Rect[1].Y - 1 * Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X - 1 * Step, Rect[3].Y + 1 * Step, Step, Step);
                  angle = RotationAngle.A90;
                  break;
                }
              case RotationAngle.A90:
                {
                  Rect[0] = new Rectangle(Rect[0].X - 2 * Step, Rect[0].Y + 2 * Step, Step, Step);
                  Rect[1] = new Rectangle(Rect[1].X - 1 * Step, Rect[1].Y + 1 * Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 1 * Step, Rect[3].Y - 1 * Step, Step, Step);
                  angle = RotationAngle.A0;
                  break;
                }
            }
            break;
          }
        case TetrisFigureType.Z:
          {
            switch (angle)
            {
              case RotationAngle.A0:
                {
                  // Moves the top-left square two rows down and the bottom-right square two
                  // columns left, so cells (0,0),(1,0),(1,1),(2,1) become the upright
                  // (0,2),(1,0),(1,1),(0,1).
                  Rect[0] = new Rectangle(Rect[0].X, Rect[0].Y + 2 * Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X - 2 * Step, Rect[3].Y, Step, Step);
                  angle = RotationAngle.A90;
                  break;
                }
              case RotationAngle.A90:
                {
                  Rect[0] = new Rectangle(Rect[0].X, Rect[0].Y - 2 * Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 2 * Step, Rect[3].Y, Step, Step);
                  angle = RotationAngle.A0;
                  break;
                }
            }
            break;
          }
        case TetrisFigureType.Zr:
          {
            switch (angle)
            {
              case RotationAngle.A0:
                {
                  // Mirror of Z: the top-right square drops two rows and the lower-left square
                  // moves two columns right, giving (2,2),(1,0),(1,1),(2,1).
                  Rect[0] = new Rectangle(Rect[0].X, Rect[0].Y + 2 * Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 2 * Step, Rect[3].Y, Step, Step);
                  angle = RotationAngle.A90;
                  break;
                }
              case RotationAngle.A90:
                {
                  Rect[0] = new Rectangle(Rect[0].X, Rect[0].Y - 2 * Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X - 2 * Step, Rect[3].Y, Step, Step);
                  angle = RotationAngle.A0;
                  break;
                }
            }
            break;
          }
        case TetrisFigureType.T:
          {

            // A0 is a T with its stem below Rect[1]. A90 points the stub left, A180 puts the stem
            // above, A270 points the stub right, and the step from A270 restores the A0 layout.
            switch (angle)
            {
              case RotationAngle.A0:
                {
                  Rect[2] = new Rectangle(Rect[2].X - Step, Rect[2].Y - Step, Step, Step);
                  angle = RotationAngle.A90;
                  break;
                }
              case RotationAngle.A90:
                {
                  Rect[2] = new Rectangle(Rect[2].X + Step, Rect[2].Y + Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 0 * Step, Rect[3].Y - 2 * Step, Step, Step);
                  angle = RotationAngle.A180;
                  break;
                }
              case RotationAngle.A180:
                {
                  Rect[0] = new Rectangle(Rect[0].X + Step, Rect[0].Y - Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 0 * Step, Rect[3].Y + 2 * Step, Step, Step);
                  angle = RotationAngle.A270;
                  break;
                }
              case RotationAngle.A270:
                {
                  Rect[0] = new Rectangle(Rect[0].X - Step, Rect[0].Y + Step, Step, Step);
                  angle = RotationAngle.A0;
                  break;
                }
            }
            break;
          }
        case TetrisFigureType.L:
          {
            // Rect[0] and Rect[2], the ends of the bar, swing diagonally through Rect[1], and the
            // foot Rect[3] moves two cells. Each square's four offsets sum to zero, so four
            // rotations return it to its start.
            switch (angle)
            {
              case RotationAngle.A0:
                {
                  Rect[0] = new Rectangle(Rect[0].X - Step, Rect[0].Y + Step, Step, Step);
                  Rect[2] = new Rectangle(Rect[2].X + Step, Rect[2].Y - Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 0 * Step, Rect[3].Y - 2 * Step, Step, Step);
                  angle = RotationAngle.A90;
                  break;
                }
              case RotationAngle.A90:
                {
                  Rect[0] = new Rectangle(Rect[0].X - Step, Rect[0].Y - Step, Step, Step);
                  Rect[2] = new Rectangle(Rect[2].X + Step, Rect[2].Y + Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 2 * Step, Rect[3].Y + 0 * Step, Step, Step);
                  angle = RotationAngle.A180;
                  break;
                }
              case RotationAngle.A180:
                {
                  Rect[0] = new Rectangle(Rect[0].X + Step, Rect[0].Y - Step, Step, Step);
                  Rect[2] = new Rectangle(Rect[2].X - Step, Rect[2].Y + Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 0 * Step, Rect[3].Y + 2 * Step, Step, Step);
                  angle = RotationAngle.A270;
                  break;
                }
              case RotationAngle.A270:
                {
                  Rect[0] = new Rectangle(Rect[0].X + Step, Rect[0].Y + Step, Step, Step);
                  Rect[2] = new Rectangle(Rect[2].X - Step, Rect[2].Y - Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X - 2 * Step, Rect[3].Y + 0 * Step, Step, Step);
                  angle = RotationAngle.A0;
                  break;
                }
            }
            break;
          }
        case TetrisFigureType.Lr:
          {
            // Same scheme as L, mirrored; each square's four offsets again sum to zero.
            switch (angle)
            {
              case RotationAngle.A0:
                {
                  Rect[0] = new Rectangle(Rect[0].X + Step, Rect[0].Y - Step, Step, Step);
                  Rect[2] = new Rectangle(Rect[2].X - Step, Rect[2].Y + Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X - 2 * Step, Rect[3].Y + 0 * Step, Step, Step);
                  angle = RotationAngle.A90;
                  break;
                }
              case RotationAngle.A90:
                {
                  Rect[0] = new Rectangle(Rect[0].X + Step, Rect[0].Y + Step, Step, Step);
                  Rect[2] = new Rectangle(Rect[2].X - Step, Rect[2].Y - Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 0 * Step, Rect[3].Y - 2 * Step, Step, Step);
                  angle = RotationAngle.A180;
                  break;
                }
              case RotationAngle.A180:
                {
                  Rect[0] = new Rectangle(Rect[0].X - Step, Rect[0].Y + Step, Step, Step);
                  Rect[2] = new Rectangle(Rect[2].X + Step, Rect[2].Y - Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 2 * Step, Rect[3].Y + 0 * Step, Step, Step);
                  angle = RotationAngle.A270;
                  break;
                }
              case RotationAngle.A270:
                {
                  Rect[0] = new Rectangle(Rect[0].X - Step, Rect[0].Y - Step, Step, Step);
                  Rect[2] = new Rectangle(Rect[2].X + Step, Rect[2].Y + Step, Step, Step);
                  Rect[3] = new Rectangle(Rect[3].X + 0 * Step, Rect[3].Y + 2 * Step, Step, Step);
                  angle = RotationAngle.A0;
                  break;
                }
            }
            break;
          }
      } // end switch (figureType)
      // A square at negative X shifts the piece right by up to two columns, and one past column 9
      // shifts it left. Example: a vertical Stick in column 0 turning flat puts Rect[0] at X = -2
      // * Step, so it shifts right twice, to columns 0 to 3.
      if (!CheckLeft())
      {
        // ReDraw comes first because MoveRight overwrites PrevRect; it erases the pre-rotation
        // squares while PrevRect still holds them. After a shift, PrevRect and prevAngle describe
        // the rotated piece before that shift, so a later rollback returns there.
        ReDraw();
        MoveRight();
        if (!CheckLeft())
        {
          ReDraw();
          MoveRight();
        }
      }
      else if (!CheckRight())
      {
        ReDraw();
        MoveLeft();
        if (!CheckRight())
        {
          ReDraw();
          MoveLeft();
        }
      }
      // Rolls back only when every square is at Y 15 * Step or more, below row 0; true keeps
      // BottomRowIndex as it is.
      if (Rect[0].Y >= 15 * Step && Rect[1].Y >= 15 * Step && Rect[2].Y >= 15 * Step && Rect[3].Y >= 15 * Step)
        this.RollbackLastMove(true);
    }

  }
}
