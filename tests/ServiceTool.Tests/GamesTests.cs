/*
 * Plays Snake and Tetris through private members reached by name through TestUtil: paint, key and
 * tick handlers are invoked, and fields such as the snake, apple, field and timer are read. This
 * lets a test place an apple or fill rows before a tick, then check score, speed and game status.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Games;
using Xunit;

namespace ServiceTool.Tests
{
    /// <summary>
    /// The games' rules on a form that is never shown; ticks and keys go to the games' own handlers.
    /// </summary>
    public class GamesTests
    {
        private static GameStatus Status(Game g)
        {
            return TestUtil.Get<GameStatus>(g, "gameStatus");
        }

        private static void Key(Game g, Keys k)
        {
            TestUtil.Call(g, "KeyPress", k);
        }

        private static void Tick(Game g)
        {
            TestUtil.Call(g, "timer_Tick", null, System.EventArgs.Empty);
        }

        [Fact]
        public void SnakeEatsGrowsIgnoresReversalAndDiesOnItself()
        {
            Form form = new Form { ClientSize = new Size(400, 460) };
            SnakeGame game = new SnakeGame(form, 400, 460, 20);
            TestUtil.Call(game, "panelField_Paint", null, null);
            Key(game, Keys.Space);
            Assert.Equal(GameStatus.Started, Status(game));
            Assert.Equal(400, TestUtil.Get<Timer>(game, "timer").Interval);

            Snake snake = TestUtil.Get<Snake>(game, "snake");
            Apple apple = TestUtil.Get<Apple>(game, "apple");
            // The head is at column 7 moving right; Left would reverse it and is ignored.
            apple.appRec = new Rectangle(160, 100, 20, 20);
            // With four apples already counted, eating this one gives a score of 5, and the
            // interval drops from 400 to 368.
            snake.EatenApples = 4;
            Tick(game);
            Assert.Equal(new Rectangle(160, 100, 20, 20), snake.snakeRec[snake.snakeRec.Count - 1]);
            Assert.Equal(4, snake.snakeRec.Count);
            Assert.Equal(5, game.Scores);
            Assert.Equal(368, TestUtil.Get<Timer>(game, "timer").Interval);

            // A zero-size apple is never eaten, so the snake keeps its length of four.
            apple.appRec = new Rectangle(0, 0, 0, 0);
            // Up, Left, Down turns the four-long snake back into its own body within three ticks.
            foreach (Keys k in new[] { Keys.Up, Keys.Left, Keys.Down })
            {
                Key(game, k);
                Tick(game);
            }
            Assert.Equal(GameStatus.Over, Status(game));
            Key(game, Keys.Space);
            // Restarting with Space resets the interval to 400.
            Assert.Equal(400, TestUtil.Get<Timer>(game, "timer").Interval);
        }

        private static TetrisGame Tetris(out TetrisField field)
        {
            Form form = new Form { ClientSize = new Size(400, 300) };
            TetrisGame game = new TetrisGame(form, 400, 300, 20);
            TestUtil.Call(game, "panelField_Paint", null, null);
            field = TestUtil.Get<TetrisField>(game, "field");
            return game;
        }

        /// <summary>
        /// Fills columns fromCol to 9 of one row; row 0 is the bottom, at y (14 − 0) × 20 = 280 in
        /// the 300-high field.
        /// </summary>
        private static void Fill(TetrisField field, int row, int fromCol)
        {
            for (int col = fromCol; col < 10; col++)
            {
                field.Rows[row].Cells[col] = new Rectangle(col * 20, (14 - row) * 20, 20, 20);
                field.Rows[row].Colors[col] = Color.Blue;
            }
        }

        [Fact]
        public void TetrisClearsFullRowsScoresAndSpeedsUp()
        {
            TetrisField field;
            TetrisGame game = Tetris(out field);
            Timer timer = TestUtil.Get<Timer>(game, "timer");
            Assert.Equal(750, timer.Interval);

            // Row 0 holds columns 4 to 9 and row 1 only column 9.
            Fill(field, 0, 4);
            Fill(field, 1, 9);
            TetrisFigure stick = new TetrisFigure(new Panel(), 20, TetrisFigureType.Stick, Color.Red, 0, 13);
            stick.BottomRowIndex = 0;
            // The stick must complete row 0, so exactly one row clears and row 1 drops down: its
            // column 9 cell moves from y 260 to 280, and the new row 0 is not full.
            int rows = field.FillRowsWithFigure(stick);
            Assert.Equal(1, rows);
            Assert.False(field.Rows[0].IsFilled());
            Assert.Equal(280, field.Rows[0].Cells[9].Y);

            // One row gives 10 points; the four-row and three-row calls then add 98 together, for
            // 108.
            TestUtil.Call(game, "SetScores", rows);
            Assert.Equal(10, game.Scores);
            TestUtil.Call(game, "SetScores", 4);
            TestUtil.Call(game, "SetScores", 3);
            Assert.Equal(750, timer.Interval);
            Assert.Equal(108, game.Scores);
            // The interval stays 750 at 1 + 4 + 3 = 8 cleared rows and falls to 713 once this call
            // brings the count to 10.
            TestUtil.Call(game, "SetScores", 2);
            Assert.Equal(10, game.RowsCounter);
            Assert.Equal(713, timer.Interval);
        }

        [Fact]
        public void TetrisFiguresTakeAllSevenShapesAndARolledBackRotationRepeats()
        {
            TetrisFigure figure = new TetrisFigure(new Panel(), 20, TetrisFigureType.T, Color.Red, 3, 5);
            // GetFigureType is random; 700 draws make missing any of the seven shapes vanishingly
            // unlikely.
            Assert.Equal(7, Enumerable.Range(0, 700).Select(i => figure.GetFigureType()).Distinct().Count());

            Rectangle[] start = (Rectangle[])figure.Rect.Clone();
            figure.Rotate();
            Rectangle[] turned = (Rectangle[])figure.Rect.Clone();
            // The rollback must restore the rotation state as well as the shape, or the next
            // Rotate would not repeat the first.
            figure.RollbackLastMove(true);
            Assert.Equal(start, figure.Rect);
            figure.Rotate();
            Assert.Equal(turned, figure.Rect);
        }

        [Fact]
        public void TetrisEndsWhenTheStackReachesTheTop()
        {
            TetrisField field;
            TetrisGame game = Tetris(out field);
            Key(game, Keys.Space);
            // Full rows 12 and 13, out of rows 0 to 14, leave no room near the top, so the next
            // tick must end the game; Space then restarts it with an empty field.
            Fill(field, 12, 0);
            Fill(field, 13, 0);
            Tick(game);
            Assert.Equal(GameStatus.Over, Status(game));
            Key(game, Keys.Space);
            Assert.Equal(GameStatus.Started, Status(game));
            Assert.True(field.Rows.TrueForAll(r => r.IsEmpty()));
        }
    }
}
