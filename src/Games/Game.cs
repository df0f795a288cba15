using System.Windows.Forms;

namespace Games
{
    /// <summary>
    /// What the games share: the host control, the timer that drives them, the field and score
    /// panels, the state and the keys. GameSpeed is the timer interval in milliseconds.
    /// </summary>
    public class Game
    {
        protected Control parent;
        protected Timer timer = new Timer();
        protected Panel panelField = new Panel();
        protected Panel panelScores = new Panel();
        protected Label labelScores = new Label();
        protected Label labelMessage = new Label();
        protected GameStatus gameStatus = GameStatus.NotStarted;

        protected Keys keyUp;
        protected Keys keyDown;
        protected Keys keyLeft;
        protected Keys keyRight;
        protected Keys keyPause;
        protected Keys keyExit;

        private int gameSpeed = 100;

        public int GameSpeed
        {
            get { return gameSpeed; }
            set
            {
                gameSpeed = value;
                timer.Interval = value;
            }
        }

        /// <summary>
        /// The game speeds up each time this many apples or rows are reached.
        /// </summary>
        public int AccelerateOn { get; set; }

        public int SpeedAccelerationPercents { get; set; }

        public int Scores { get; protected set; }

        public void SetKeys(Keys up, Keys down, Keys left, Keys right, Keys pause, Keys exit)
        {
            keyUp = up;
            keyDown = down;
            keyLeft = left;
            keyRight = right;
            keyPause = pause;
            keyExit = exit;
        }
    }
}
