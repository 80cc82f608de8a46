using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;

namespace InsanityX
{
    /// <summary>
    /// Shared sprite state: pixel position and per-tick velocity.
    /// </summary>
    public class Entity
    {
        public int x;       // x position
        public int y;       // y position

        public int dX;      // velocity of x
        public int dY;      // velocity of y

        public Direction dir; // entity's current viewing direction.

        /// <summary>
        /// Animation frame; most subclasses keep it in 0..7.
        /// </summary>
        public int frame;
        public bool isShooting;
    }
}
