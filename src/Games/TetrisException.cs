/*
 * Exception the field throws when a piece collides at the top.
 */
using System;

namespace Games{
    public class TetrisException:Exception
    {
        public TetrisException() : base() { }
        public TetrisException(string message) : base(message) { }
    }

}
