/*
 * Runs a grid-based snake game on a Windows Forms control. SnakeGame builds a playing-field panel
 * and a score strip on the host, and a timer drives play. On each tick Snake adds a new head cell
 * in the current direction, and throws SnakeException when that head hits its own body. SnakeGame
 * then either grows the snake and moves the Apple when the head reaches it, or lets Snake drop its
 * tail. Key releases on the host steer the snake or walk through start, pause, resume and restart.
 * Snake and Apple draw straight onto the panel through Graphics objects they create, so the
 * panel's Paint handler repaints them after the panel has been covered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Games
{
    public class SnakeGame : Game
    {
        /// <summary>
        /// Direction requested by the last arrow key; Snake applies it on the next tick unless it
        /// points straight back against the current heading.
        /// </summary>
        Direction newDirect;
        Snake snake;
        Apple apple;
        int appleWidth;
        /// <summary>
        /// True until a paint has built the snake and apple; a restart sets it again so that the
        /// next paint builds fresh ones.
        /// </summary>
        bool firstTimePaint = true;

        /// <param name="width">width of the host area in pixels</param>
        /// <param name="height">height of the host area in pixels</param>
        /// <param name="applesWidth">edge of one cell, and of the apple, in pixels</param>
        public SnakeGame(Control parentControl, int width, int height, int applesWidth)
            : base()
        {
            // Starting tick length in milliseconds. Every AccelerateOn-th apple shortens the tick
            // by SpeedAccelerationPercents of its current value.
            GameSpeed = 400;
            AccelerateOn = 5;
            SpeedAccelerationPercents = 8;
            this.parent = parentControl;
            this.appleWidth = applesWidth;

            timer.Interval = GameSpeed;
            timer.Tick += new EventHandler(timer_Tick); 

            panelField.Location = new Point(0, 0);
            // Both sides are rounded down to whole cells, and 30 pixels of height are left for the
            // score strip. For example, a 410 by 330 host with 20-pixel cells gets a 400 by 300
            // field, so wrap-around in Snake lands exactly on cell boundaries.
            panelField.Size = new Size((width / appleWidth) * appleWidth,
                                        ((height - 30) / appleWidth) * appleWidth);
            panelField.BackColor = Color.White;
            panelField.Paint += new PaintEventHandler(panelField_Paint);

            panelScores.Location = new Point(0, panelField.Height);
            // The score strip takes whatever height of the host the field leaves below it.
            panelScores.Size = new Size(panelField.Size.Width, parent.Height - panelField.Height);
            panelScores.BackColor = Color.LightBlue;

            Label labelScoresText = new Label();
            labelScoresText.Text = "Scores: ";
            labelScoresText.Location = new Point(5, 5);
            labelScoresText.Size = new Size(45, 25);
            panelScores.Controls.Add(labelScoresText);

            labelScores.Text = "0";
            labelScores.AutoSize = false;
            labelScores.Font = new Font(labelScores.Font.Name, labelScores.Font.Size, FontStyle.Bold);
            labelScores.Location = new Point(50, 5);
            labelScores.Size = new Size(25, 25);
            panelScores.Controls.Add(labelScores);

            labelMessage.Location = new Point(90, 5);
            labelMessage.Size = new Size(width - 150, 30);
            panelScores.Controls.Add(labelMessage);

            // The Exit button is added only when the host's class derives directly from Form, so
            // the cast in its handler holds.
            if (parent.GetType().BaseType == typeof(Form))
            {
                Button exitButton = new Button();
                exitButton.Location = new Point(panelScores.Width - 40, panelScores.Height - 30);
                exitButton.Size = new Size(35, 25);
                exitButton.Text = "Exit";
                exitButton.Click += (a, b) =>
                {
                    ((Form)parent).Close();
                };
                panelScores.Controls.Add(exitButton);
            }

            parent.Controls.Add(panelScores);
            parent.Controls.Add(panelField);

            SetKeys(Keys.Up, Keys.Down, Keys.Left, Keys.Right, Keys.Space, Keys.Escape);
            parent.KeyUp += new KeyEventHandler(parent_KeyUp);
            
        }

        void parent_KeyUp(object sender, KeyEventArgs e)
        {
            KeyPress(e.KeyData);
        }

        void panelField_Paint(object sender, PaintEventArgs e)
        {
            // The snake and apple are built only on the first paint after startup or a restart;
            // later paints, after the panel was covered or minimized, draw them again.
            if (firstTimePaint)
            {
                // Snake's constructor draws the three starting cells itself.
                snake = new Snake(panelField, appleWidth);
                apple = new Apple(panelField, appleWidth);
                bool ok = false;
                // Picks random cells until one overlaps no snake cell. Rectangle.IntersectsWith
                // ignores shared edges, so only landing on the same grid cell counts as a clash.
                while (!ok)
                {
                    apple.RecalcNext();
                    ok = true;
                    for (int i = 0; i < snake.snakeRec.Count; i++)
                    {
                        if (apple.appRec.IntersectsWith(snake.snakeRec[i]))
                        {
                            ok = false;
                            break;
                        }
                    }
                }
                // DrawNew picks a fresh colour before painting, while Draw in the else branch
                // keeps the apple's existing colour.
                apple.DrawNew();
                firstTimePaint = false;
            }
            else
            {
                // Repaints the current segments and the apple over the panel background.
                snake.drawSnakeFirstTime();
                apple.Draw();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try {
                // Moves the head first. A SnakeException here skips the apple check and ends the
                // game through the catch below.
                snake.StartMove(newDirect);
                // The head is the last list element, so it is the only cell tested against the
                // apple.
                if (snake.snakeRec.Last().IntersectsWith(apple.appRec))
                {
                    // Eating keeps the tail, so the snake grows by one cell per apple.
                    snake.EndMove(true);
                    Scores = snake.EatenApples;
                    // With the defaults, the 5th apple turns a 400 ms tick into 400 - 400*8/100 =
                    // 368 ms. The 10th turns it into 368 - 29 = 339 ms, because integer division
                    // drops the fraction.
                    if (snake.EatenApples % AccelerateOn == 0 && snake.EatenApples != 0)
                    {
                        timer.Interval -= timer.Interval * SpeedAccelerationPercents / 100;
                    }
                    labelScores.Text = snake.EatenApples.ToString();
                    // Same placement retry as on the first paint, now tested against the grown
                    // snake.
                    bool ok = false;
                    while (!ok)
                    {
                        apple.RecalcNext();
                        ok = true;
                        for (int i = 0; i < snake.snakeRec.Count; i++)
                        {
                            if (apple.appRec.IntersectsWith(snake.snakeRec[i]))
                            {
                                ok = false;
                                break;
                            }
                        }
                    }
                    apple.DrawNew();
                }
                else snake.EndMove(false);
            }
            catch (SnakeException ex) {
                // A self-collision stops the timer and shows the game-over text.
                GameStop(ex.Message);
            }
        }

        private void GameStart()
        {
            // A restart begins at the starting speed again.
            timer.Interval = GameSpeed;
            timer.Enabled = true;
            // Each game's first requested direction is Left.
            newDirect = Direction.Left;

            // Only the label is reset here. The count itself restarts because the next paint
            // creates a new Snake with EatenApples at zero.
            labelScores.Text = "0";
            labelMessage.Text = "";
            gameStatus = GameStatus.Started;
        }

        /// <summary>
        /// Keeps the interval reached before the pause, unlike GameStart, which goes back to
        /// GameSpeed.
        /// </summary>
        private void GameResume()
        {
            timer.Enabled = true;
            labelMessage.Text = "";
            gameStatus = GameStatus.Started;
        }

        /// <summary>
        /// Stopping the timer freezes play; the snake, the apple and the interval stay as they are
        /// for GameResume.
        /// </summary>
        private void GamePause()
        {
            timer.Enabled = false;
            labelMessage.Text = "Game paused. Press " + keyPause.ToString()
                + " to resume. Press " + keyExit.ToString() + " to exit.";
            gameStatus = GameStatus.Paused;
        }

        private void GameStop(string msg)
        {
            timer.Enabled = false;
            labelMessage.Text = "Game Over! Press " + keyPause.ToString() + " to restart the game!";
            gameStatus = GameStatus.Over;
        }

        /// <summary>
        /// One key drives the NotStarted, Started, Paused, Started cycle and restarts from Over.
        /// The arrow checks below are separate ifs that only change the requested direction, which
        /// takes effect on the next tick.
        /// </summary>
        private void KeyPress(Keys e)
        {
            if (e == keyExit)
            {
                GameStop("");
                // Disposing the host also disposes the panels added to it. Any exception from that
                // is ignored.
                try { parent.Dispose(); }
                catch { }
            }
            else if (e == keyPause)
            {
                                          
                if (gameStatus == GameStatus.NotStarted)
                {
                    GameStart();
                }
                else if (gameStatus == GameStatus.Started)
                {
                    GamePause();
                }
                else if (gameStatus == GameStatus.Paused)
                {
                    GameResume();
                }
                else if (gameStatus == GameStatus.Over)
                {
                    // Makes the pending repaint build a new snake and apple in place of the old
                    // ones.
                    firstTimePaint = true;
                    panelField.Invalidate();
                    GameStart();
                }
            }

            if (e == keyUp)
            {
                newDirect = Direction.Up; 
            }

            if (e == keyDown)
            {
                newDirect = Direction.Down; 
            }

            if (e == keyLeft)
            {
                newDirect = Direction.Left; 
            }

            if (e == keyRight)
            {
                newDirect = Direction.Right; 
            }

        }
    }

    /// <summary>
    /// Keeps the body as cell rectangles ordered from tail (index 0) to head (last), with x and y
    /// holding the head's pixel position.
    /// </summary>
    public class Snake
    {
        Brush brushHead;
        Brush brushBody;
        Brush brushEmpty;

        int x, y;
        int step;
        int xMax;
        int yMax;

        /// <summary>
        /// Static, so every Snake draws through the Graphics of the most recently constructed one.
        /// </summary>
        static Graphics gr;
        public Direction dir;
        public List<Rectangle> snakeRec = new List<Rectangle>();
        public int EatenApples;

        public Snake(Control parent, int width)
        {
            brushHead = new SolidBrush(Color.Black);
            brushBody = new SolidBrush(Color.Red);
            brushEmpty = new SolidBrush(parent.BackColor);
            gr = parent.CreateGraphics();
            // The three starting cells sit in row 5 at columns 5, 6 and 7, with the head
            // rightmost. For example, 20-pixel cells put the head at (140, 100).
            x = width * 5;
            y = width * 5;
            step = width;
            // These limits are in pixels. The field's size is a whole number of cells, so wrapping
            // keeps the head on the grid.
            xMax = parent.Width;
            yMax = parent.Height;

            snakeRec.Add(new Rectangle(x, y, step, step));
            x += step;
            snakeRec.Add(new Rectangle(x, y, step, step));
            x += step;
            snakeRec.Add(new Rectangle(x, y, step, step));

            drawSnakeFirstTime();
        }

        /// <summary>
        /// Draws every cell in the body colour and the last one in the head colour. It runs after
        /// construction and on later repaints.
        /// </summary>
        public void drawSnakeFirstTime()
        {
            for (int i = 0; i < snakeRec.Count - 1; i++)
            {
                gr.FillRectangle(brushBody, snakeRec[i]);
            }
            gr.FillRectangle(brushHead, snakeRec.Last());
        }

        public void StartMove(Direction newDir)
        {
            // A request opposite to the current heading is ignored, so the snake cannot turn
            // straight back into its neck.
            switch (newDir)
            {
                case Direction.Up:
                    if (dir != Direction.Down)
                        dir = Direction.Up;
                    break;
                case Direction.Down:
                    if (dir != Direction.Up)
                        dir = Direction.Down;
                    break;
                case Direction.Left:
                    if (dir != Direction.Right)
                        dir = Direction.Left;
                    break;
                case Direction.Right:
                    if (dir != Direction.Left)
                        dir = Direction.Right;
                    break;
            }


            // Moves one cell and wraps at the edges. For example, with 20-pixel cells and a
            // 400-pixel field, a head at x = 380 moving right reaches 400 and is reset to 0; a
            // head at 0 moving left becomes -20 + 400 = 380.
            switch (dir)
            {
                case Direction.Up:
                    y -= step;
                    if (y < 0)
                        y += yMax;
                    break;
                case Direction.Down:
                    y += step;
                    if (y >= yMax)
                        y -= yMax;
                    break;
                case Direction.Left:
                    x -= step;
                    if (x < 0)
                        x += xMax;
                    break;
                case Direction.Right:
                    x += step;
                    if (x >= xMax)
                        x -= xMax;
                    break;
            }

            // Repaints the old head in the body colour before appending the new head.
            gr.FillRectangle(brushBody, snakeRec.Last());
            snakeRec.Add(new Rectangle(x, y, step, step));
            gr.FillRectangle(brushHead, snakeRec.Last());

            // Compares the new head with every other cell. This runs before EndMove, so the tail
            // cell is still in the list.
            for (int i = 0; i < snakeRec.Count - 1; i++)
            {
                if (snakeRec[i].IntersectsWith(snakeRec.Last()))
                    throw new SnakeException("Snake self kill!!!");
            }
        }

        /// <summary>
        /// Without an apple, the tail is painted over in the background colour and dropped, so the
        /// length stays the same. With an apple, only the counter grows.
        /// </summary>
        public void EndMove(bool appleEaten)
        {
            if (!appleEaten)
            {
                gr.FillRectangle(brushEmpty, snakeRec[0]);
                snakeRec.RemoveAt(0);
            }
            else 
                EatenApples++;
        }
    }
	
    /// <summary>
    /// Thrown by StartMove on a self-collision; timer_Tick catches it and stops the game.
    /// </summary>
    public class SnakeException : Exception
    {
        public SnakeException() : base (){}
        public SnakeException(string message) : base(message) {}
    }

    /// <summary>
    /// Holds one apple cell at a random grid position and the brush it is painted with.
    /// </summary>
    public class Apple
    {
        int x, y;
        int step;
        int xMax;
        int yMax;

        Random randFood = new Random();
        Random randColor = new Random();

        SolidBrush brush;
        public Rectangle appRec;
        /// <summary>
        /// Static, so every Apple draws through the Graphics of the most recently constructed one.
        /// </summary>
        static Graphics gr;

        public Apple(Control parent, int width)
        {
            step = width;
            brush = new SolidBrush(Color.Green);
            gr = parent.CreateGraphics();
            // These limits are in cells, not pixels, because RecalcNext multiplies the random
            // column and row by step. For example, a 400-pixel-wide field with 20-pixel cells
            // gives columns 0 to 19 and x from 0 to 380.
            xMax = parent.Width / step;
            yMax = parent.Height / step;
        }

        //x and y are casted between 0 and screen width
        public void RecalcNext()
        {
            x = randFood.Next(0, xMax) * step;
            y = randFood.Next(0, yMax) * step;
            appRec = new Rectangle(x, y, step, step);
        }

        public void DrawNew()
        {
            // Draws random colours until one is not White, Red or Black, disposing the previous
            // brush each time. Next(255) yields channel values from 0 to 254.
            bool ok = false;
            while (!ok)
            {
                Color randCol = Color.FromArgb(randColor.Next(255), randColor.Next(255), randColor.Next(255));
                brush.Dispose();
                brush = new SolidBrush(randCol);     
                if( randCol != Color.White && randCol != Color.Red && randCol != Color.Black)
                    ok = true;
            }
            gr.FillRectangle(brush, appRec);
        }

        /// <summary>
        /// Paints the apple again in its present colour.
        /// </summary>
        public void Draw()
        {
            gr.FillRectangle(brush, appRec);
        }
    }
}
