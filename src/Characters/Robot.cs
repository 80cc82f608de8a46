/*
 * Runs an enemy that steps one pixel per axis toward a target and faces its movement. The three
 * 8-entry tables hold values for AI timing and odds, with index 0 set to zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;

namespace InsanityX
{
    public class Robot : Entity
    {
        public bool isDead;

        public bool halted;

        public int delay;
        public int moveDelay;
        public int shotDelay;

        public int[] AIdelay = { 0, 40, 40, 30, 30, 30, 25, 25 };
        public int[] AIpercent = { 0, 20, 30, 50, 70, 80, 90, 100 };
        public int[] AIshotpercent = { 0, 0, 16, 22, 25, 25, 30, 30 };
        public Direction fireDir;

        public void Move()
        {
            x += dX;
            y += dY;
        }

        

        public void Chase(Entity e)
        {
            dX = 0; dY = 0;

            if (e.x < x) { dX = -1; }
            if (e.y < y) { dY = -1; }
            if (e.x > x) { dX = 1; }
            if (e.y > y) { dY = 1; }
            // The vertical checks run last, so a diagonal move faces UP or DOWN. For example, a
            // target down-right gives dX=1 and dY=1: the facing becomes RIGHT, then DOWN.
            if (dX == 1) { dir = Direction.RIGHT; }
            if (dX == -1) { dir = Direction.LEFT; }
            if (dY == 1) { dir = Direction.DOWN; }
            if (dY == -1) { dir = Direction.UP; }
        }
    }
}
