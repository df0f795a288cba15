using System;
using System.Drawing;
using System.Windows.Forms;
using Games;

namespace GamesExample
{
    /// <summary>
    /// Opens a form and hosts the game named on the command line: snake (the default) or tetris.
    /// Space starts, pauses and restarts, the arrows play, Escape closes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // A plain Form: the games add no Exit button to it, which would take the keys.
            Form form = new Form();
            form.ClientSize = new Size(400, 460);
            form.KeyPreview = true;
            bool tetris = args.Length > 0 && args[0].ToLower() == "tetris";
            form.Text = tetris ? "Tetris" : "Snake";
            if (tetris)
                new TetrisGame(form, 400, 460, 20);
            else
                new SnakeGame(form, 400, 460, 20);
            Application.Run(form);
        }
    }
}
