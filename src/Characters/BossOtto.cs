/*
 * Runs a large enemy that drifts diagonally, takes hits and plays an explosion before it is
 * removed. Spawn sets 25 health, position (100,100) and velocity (1,1). Move runs once per update:
 * it either moves the enemy and steps an 8-frame animation, or, once hit has set isDying, runs
 * explode instead. bounce is a separate call that clamps the enemy to the playfield and flips its
 * velocity. explode ends by clearing isAlive and setting boom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;

namespace InsanityX
{
    public class BossOtto : Entity
    {
        public int delay;
        public int health;
        public int bOttoMoveDelay;
        public int bOttoShotDelay;
        public bool isAlive;
        public bool isDying;

        public bool boom;
        public bool ottoBooming;

        public void Spawn()
        {
            health = 25;

            x = 100;
            y = 100;

            dX = 1; dY = 1;

            frame = 0;
            delay = 4;

            bOttoMoveDelay = 3;
            bOttoShotDelay = 120;

            isShooting = false;
            ottoBooming = false;
            boom = false;

            isAlive = true;
        }

        public void Move()
        {
            if (isDying)
            {
                explode();
            }
            else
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

        }

        public void bounce()
        {
            // 256/16=16, 240/16=15
            // 182~192
            // 174
            if (y + 32 > 174)
            {
                // 142 is 174 minus the 32-pixel height, so the bottom edge sits exactly on the
                // limit.
                y = 142;
                dY = -dY;
            }
            if (y < 18)
            {
                y = 18;
                dY = -dY;
            }
            if (x < 18)
            {
                x = 18;
                dX = -dX;
            }
            if (x + 32 > 238)
            {
                // 206 is 238 minus the 32-pixel width.
                x = 206;
                dX = -dX;
            }
        }

        public void hit()
        {
            if (isDying) return;

            health--;
            // Each hit turns the boss back along both axes.
            dX *= -1; dY *= -1;

            if(health <= 0)
            {
                // The frame resets to 0 so that explode counts its 8 frames from the start.
                frame = 0;
                health = 0;
                isDying = true;
                ottoBooming = true;
            }

        }

        public void explode()
        {
            dX = 0; dY = 0;
            delay--;

            if (delay == 0)
            {
                // Explosion frames last 8 calls each. The first step uses whatever was left in
                // delay, which is 1 to 4, so the explosion ends after about 57 to 60 calls.
                delay = 8;
                frame++;

                if (frame >= 8)
                {
                    isDying = false;
                    isAlive = false;
                    boom = true;
                }
                
            }
        }
    }
}
