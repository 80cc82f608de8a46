/*
 * Runs an enemy that enters at one of four edge points and homes in one pixel per axis on a
 * target. Call Chase to aim it, then Move to step it and advance its 8-frame animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;

namespace InsanityX
{
    public class Otto : Entity
    {
        public int delay;
        public int ottoMoveDelay;
        public bool isAlive;

        public void Spawn(int pos)
        {
            // pos must be 0 to 3, in the order top, right, bottom, left. Any other value throws.
            int[] arrayX = {127, 224, 127, 16 };
            int[] arrayY = {16, 97, 159, 97};

            x = arrayX[pos];
            y = arrayY[pos];
            

            // Spawn leaves dX and dY as they were, so the enemy keeps its old velocity until Chase
            // runs.
            frame = 0;
            delay = 4;

            isAlive = true;
            isShooting = false;
        }

        public void Move()
        {
            x += dX;
            y += dY;
            delay--;

            if (delay == 0)
            {
                delay = 4;
                frame++;
                frame %= 8;
            }

        }

        public int[] ottoSpeedDelay = { 0, 3, 3, 3, 2, 2, 2, 2 };

        public void Chase(Entity e)
        {
            dX = 0; dY = 0;

            // Each axis becomes -1, 0 or +1. An axis where the coordinates match stays 0.
            if (e.x < x) { dX = -1; }
            if (e.y < y) { dY = -1; }
            if (e.x > x) { dX = 1; }
            if (e.y > y) { dY = 1; }
        }
    }
}
