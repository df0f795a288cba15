/*
 * Runs the game on a WinForms control: the left half shows the board, and the right half a preview
 * panel, the score and messages. Each timer tick moves the falling piece down one row. On a
 * collision the move is rolled back, the piece is copied into the field, cleared rows are scored
 * and the preview piece becomes the new falling one. Key releases on the parent steer, rotate,
 * hard-drop, pause or exit. The field and first pieces are built on the board panel's first paint,
 * so ticks and keys need that paint to have run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Games;


namespace Games
{
  public class TetrisGame : Game
  {

    private TetrisField field;
    private TetrisFigure figure;
    private TetrisFigure figureNext;
    private Panel panelNext = new Panel();

    private int Step = 16;
    private bool firstTimePaint = true;
    /// <summary>
    /// Rows cleared in the current game; SetScores uses it to decide when to speed up.
    /// </summary>
    public int RowsCounter { get; private set; }


    public TetrisGame(Control parentControl, int width, int height, int step)
    {
        // GameSpeed becomes the timer interval at each start, and every AccelerateOn cleared rows
        // cut it by SpeedAccelerationPercents.
        GameSpeed = 750;
        AccelerateOn = 10;
        SpeedAccelerationPercents = 5;
        Step = step;
        this.parent = parentControl;
        timer.Tick += new EventHandler(timer_Tick);
        panelField.Location = new Point(0, 0);
        panelField.Size = new Size(width / 2, height);
        panelField.BackColor = Color.White;
        panelField.Paint += new PaintEventHandler(panelField_Paint);

        panelScores.Location = new Point(width / 2, 0);
        panelScores.Size = new Size(width / 2, height);
        panelScores.BackColor = Color.LightBlue;

        // Add controls to panelScores
        Label labelNext = new Label();
        labelNext.Text = "Next figure";
        labelNext.Location = new Point(5, 5);
        labelNext.Size = new Size(100, 20);
        panelScores.Controls.Add(labelNext);
        panelNext.Location = new Point(5, 25);
        // Six by four cells; the preview piece is laid out at cell offset (1, 1) inside it.
        panelNext.Size = new Size(Step * 6, Step * 4);
        panelNext.BackColor = Color.White;
        Label labelScoresText = new Label();
        labelScoresText.Text = "Scores: ";
        labelScoresText.Location = new Point(5, Step * 2 + 70);
        labelScoresText.Size = new Size(45, 20);
        panelScores.Controls.Add(labelScoresText);

        labelScores.Text = "0";
        labelScores.Font = new System.Drawing.Font(labelScores.Font.Name, labelScores.Font.Size, System.Drawing.FontStyle.Bold);
        labelScores.Location = new Point(50, Step * 2 + 70);
        labelScores.AutoSize = true;
        panelScores.Controls.Add(labelScores);

        labelMessage.Location = new Point(5, Step * 2 + 100);
        labelMessage.Size = new Size(panelScores.Width - 10, 80);
        panelScores.Controls.Add(labelMessage);

        // The BaseType comparison matches only a parent whose class derives directly from Form; a
        // plain Form or a deeper subclass gets no Exit button.
        if (parent.GetType().BaseType == typeof(Form))
        {
            Button exitButton = new Button();
            exitButton.Location = new Point(panelScores.Width - 40, panelScores.Height - 30);
            exitButton.Size = new Size(35, 25);
            exitButton.Text = "Exit";
            exitButton.Click += (a, b) => ((Form)parent).Close();
            panelScores.Controls.Add(exitButton);
        }

        parent.Controls.Add(panelScores);
        parent.Controls.Add(panelField);

        panelScores.Controls.Add(panelNext);
        panelNext.Paint += new PaintEventHandler(panelNext_Paint);

        SetKeys(Keys.Up, Keys.Down, Keys.Left, Keys.Right, Keys.Space, Keys.Escape);
    
        // Keys are read on the parent's KeyUp, so a held key acts once per release.
        parent.KeyUp += new KeyEventHandler(parent_KeyUp);
    }

    void panelNext_Paint(object sender, PaintEventArgs e)
    {
      if (figureNext != null)
        figureNext.ReDraw();
    }
    /// <summary>
    /// Builds the field and both pieces only on the first paint; later paints of the board panel do
    /// nothing here. The falling piece starts at cell offset (3, 0).
    /// </summary>
    void panelField_Paint(object sender, PaintEventArgs e)
    {
      if (firstTimePaint)
      {
        field = new TetrisField(panelField, Step);
        figure = new TetrisFigure(panelField, Step, 3, 0);
        figureNext = new TetrisFigure(panelNext, Step, 1, 1);
        firstTimePaint = false;
        figure.ReDraw();
      }
    }
    void parent_KeyUp(object sender, KeyEventArgs e)
    {
      KeyPress(e.KeyData);
    }
    void timer_Tick(object sender, EventArgs e)
    {
      try
      {
        figure.MoveDown();
        if (this.field.CheckForIntersect(figure))
        {
          // false because the rolled-back move was downward, so BottomRowIndex is raised back too.
          figure.RollbackLastMove(false);
          this.SetScores(field.FillRowsWithFigure(figure));
          // Invalidate queues a repaint of the preview panel, which clears it, and panelNext_Paint
          // then draws whatever figureNext holds by that time.
          figure = new TetrisFigure(panelField, Step, figureNext.figureType, figureNext.ColorBody, 3, 0);
          this.panelNext.Invalidate();               
          figureNext = new TetrisFigure(panelNext, Step, 1, 1); // generate next figure
          figureNext.ReDraw();
        }
        figure.ReDraw();
      }
      catch (TetrisException tetrisException)
      {
        GameStop(tetrisException.Message);
      }
    }

    private void KeyPress(Keys e)
    {
      // Exit is not exclusive, so the same key still reaches the checks below; errors from
      // disposing the parent are ignored.
      if (e == keyExit)
      {
        GameStop("");
        try { parent.Dispose(); }
        catch { }
      }
      // The pause key starts the game from NotStarted or Over, pauses it while running and resumes
      // it while paused.
      if (e == keyPause)
      {
        switch (gameStatus)
        {
          case GameStatus.NotStarted: GameStart(); break;
          case GameStatus.Started: GamePause(); break;
          case GameStatus.Paused: GameResume(); break;
          case GameStatus.Over: GameStart(); break;
        }
      }
      else if (gameStatus == GameStatus.Started)
      {
        try
        {
          // Hard drop repeats the tick's sequence of move, collide and land until the piece lands,
          // painting each step, and ends with the new piece drawn.
          if (e == keyDown)
          {
            bool inWork = true;
            while (inWork)
            {
              figure.MoveDown();
              if (this.field.CheckForIntersect(figure))
              {
                figure.RollbackLastMove(false);
                this.SetScores(field.FillRowsWithFigure(figure));
                figure = new TetrisFigure(panelField, Step, figureNext.figureType, figureNext.ColorBody, 3, 0);
                this.panelNext.Invalidate();
                figureNext = new TetrisFigure(panelNext, Step, 1, 1); // generate next figure
                figureNext.ReDraw();
                inWork = false;
              }
              figure.ReDraw();
            } // end while(inWork)
          }   // end if (e == keyDown)
          if (e == keyLeft)
          {
            figure.MoveLeft();
            // Sideways moves and rotation roll back with true because they never change
            // BottomRowIndex.
            if (this.field.CheckForIntersect(figure))
              figure.RollbackLastMove(true);
            figure.ReDraw();
          }
          if (e == keyRight)
          {
            figure.MoveRight();
            if (this.field.CheckForIntersect(figure))
              figure.RollbackLastMove(true);
            figure.ReDraw();
          }
          if (e == keyUp)
          {
            figure.Rotate();
            if (this.field.CheckForIntersect(figure))
              figure.RollbackLastMove(true);
            figure.ReDraw();
          }
        }
        catch (Exception ex)
        {
          GameStop(ex.Message);
        }

      }
    }

    private void GameStart()
    {
      // From Over the board is emptied and a new pair of pieces made; from NotStarted the pieces
      // built on the first paint are used.
      if (gameStatus == GameStatus.Over)
      {
        field.Clear();
        this.panelField.Invalidate();
        // in a new game, the first figure must be generated by this strange way
        figure = new TetrisFigure(panelField, Step, figureNext.figureType, figureNext.ColorBody, 3, 0);
        figureNext = new TetrisFigure(panelNext, Step, 1, 1);
        field.ReDraw();
        figure.ReDraw();
        this.panelNext.Invalidate();
      }
      // Score, row count, speed and status are reset for both entry states, so speed gained in a
      // previous game does not carry over.
      timer.Interval = GameSpeed;
      timer.Enabled = true;
      labelMessage.Text = "";
      labelScores.Text = "0";
      RowsCounter = 0;
      this.Scores = 0;
      gameStatus = GameStatus.Started;
    }
    private void GameResume()
    {
      timer.Enabled = true;
      labelMessage.Text = "";
      gameStatus = GameStatus.Started;
    }
    private void GamePause()
    {
      timer.Enabled = false;
      labelMessage.Text = "Game paused. Press " + keyPause.ToString() + " to resume. Press " + keyExit.ToString() + " to exit.";
      gameStatus = GameStatus.Paused;
    }
    private void GameStop(string msg)
    {
      timer.Enabled = false;
      labelMessage.Text = "Game Over! Press " + keyPause.ToString() + " to restart the game!";
      gameStatus = GameStatus.Over;
    }
    /// <summary>
    /// Points rise faster than rows: 1 to 4 rows give 10, 22, 38 and 60, and zero rows add nothing
    /// but still refresh the label.
    /// </summary>
    private void SetScores(int rows)
    {
      this.RowsCounter += rows;
      if (rows == 1) Scores += 10;
      if (rows == 2) Scores += 22;
      if (rows == 3) Scores += 38;
      if (rows == 4) Scores += 60;
      labelScores.Text = Scores.ToString();
      // Speed-up happens only when the running total lands exactly on a multiple of AccelerateOn,
      // so going from 9 to 11 rows skips it. With integer math, 750 becomes 750 - 750 * 5 / 100 =
      // 713. Below 20 ms the cut rounds to zero, so the interval never reaches zero.
      if (RowsCounter != 0 && RowsCounter % AccelerateOn == 0)
        this.timer.Interval -= (this.timer.Interval * SpeedAccelerationPercents / 100);
    }

  }
}
