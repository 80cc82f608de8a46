/*
 * Runs a projectile that moves 2 pixels per axis on each Move and records who fired it. Spawn sets
 * its owner, position, velocity and an 8-way facing taken from the velocity's signs. offScreen
 * reports when it has reached the playfield border. Init and Reset clear its state for reuse.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;

namespace InsanityX
{
    public class Shot : Entity
    {
        public bool isDead;
        public bool playerOwned;
        public Entity Owner;

        public void Spawn(bool PO, int SX, int SY, int nDX, int nDY, Entity nO)
        {
            Owner = nO;

            playerOwned = PO;

            x = SX;
            y = SY;
            dX = nDX;
            dY = nDY;

            // The facing comes from the signs of dX and dY. For example, (-1,1) gives DOWNLEFT. A
            // zero velocity keeps the previous dir.
            if (dY < 0) { dir = Direction.UP; }
            if (dY > 0) { dir = Direction.DOWN; }

            if (dX < 0)
            {
                dir = Direction.LEFT;
                if (dY < 0) { dir = Direction.UPLEFT; }
                if (dY > 0) { dir = Direction.DOWNLEFT; }
            }
            if (dX > 0)
            {
                dir = Direction.RIGHT;
                if (dY < 0) { dir = Direction.UPRIGHT; }
                if (dY > 0) { dir = Direction.DOWNRIGHT; }
            }
        }

        public void Move()
        {
            // The velocity counts double, so (1,-1) moves the shot 2 pixels right and 2 pixels up.
            x += 2 * dX;
            y += 2 * dY;

            frame++;
            frame %= 8;
        }

        public void Init()
        {
            x = 0; y = 0;
            dX = 0; dY = 0;
            dir = Direction.DOWN;
            frame = 0;
            isShooting = false;
            isDead = false;
        }

        /// <summary>
        /// Unlike Init, Reset keeps dir. Neither method clears Owner or playerOwned.
        /// </summary>
        public void Reset()
        {
            x = 0; y = 0;
            isShooting = false;
            isDead = false;
            frame = 0;
            dX = 0; dY = 0;
        }
        /// <summary>
        /// Uses the same limits as Hero.offScreen but changes no state.
        /// </summary>
        public bool offScreen()
        {
            // down 191, up 2
            // left 2  right 256
            if (x <= 2) { return true; }
            else if (x + 16 >= 253) { return true; }
            else if (y <= 2) { return true; }
            else if (y + 16 >= 190) { return true; }

            return false;
        }
    }
}
