/*
 * Small game enums: a status lifecycle, four directions in counterclockwise order from Right,
 * rotation steps of 90 degrees, and seven falling-block shapes numbered from 1.
 */
namespace Games
{
    public enum GameStatus
    {
        NotStarted = 0,
        Started = 1,
        Paused = 2,
        Over = 3
    }

    public enum Direction
    {
        Right = 0,
        Up = 1,
        Left = 2,
        Down = 3
    }

    public enum RotationAngle
    {
        A0 = 0,
        A90 = 1,
        A180 = 2,
        A270 = 3,
    }

    public enum TetrisFigureType
    {
        Stick=1,
        Cube=2,
        Z=3,
        Zr=4,
        T=5,
        L=6,
        Lr=7
    }


}
