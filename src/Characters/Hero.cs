/*
 * Handles the player's entry points and respawning. Init builds four parallel entry tables and
 * picks one at random. Reset rerolls the entry only after a death, sets invuln to 180, clears the
 * shared hero flags in GameplayScreen and calls Spawn. Spawn places the hero and writes tile 43
 * into the map opening behind it and into up to two random openings. offScreen detects an exit and
 * picks the entry on the opposite side for the next Spawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;

namespace InsanityX
{
    public class Hero : Entity
    {
        /// <summary>
        /// Index 0 to 3 means entry from the top, right, bottom and left; the hero faces inward.
        /// </summary>
        public int[] spawnX;
        public int[] spawnY;
        public Direction[] spawnDir;

        public float delay;
        public float deathDelay;

        public int spawnPosition;

        public int invuln;

        public void Init()
        {
            spawnPosition = 0;
            spawnX = new int[] { 128, 224, 128, 16 };
            spawnY = new int[] { 16, 96, 160, 112 };
            spawnDir = new Direction[] { Direction.DOWN, Direction.LEFT, Direction.UP, Direction.RIGHT };

            // Next(4) returns 0 to 3, which matches the four table entries.
            spawnPosition = InsanityXGame.rng.Next(4);
            deathDelay = 0;
        }

        public void Reset()
        {
            // After a death the entry is chosen at random again. Otherwise it keeps the value
            // offScreen set.
            if (GameplayScreen.heroDied) spawnPosition = InsanityXGame.rng.Next(4);

            // invuln starts at 180 on every Reset.
            invuln = 180;
            GameplayScreen.heroDied = false;
            GameplayScreen.heroDying = false;
            GameplayScreen.heroHit = false;
            
            deathDelay = 0;
            Spawn();
        }

        public void Spawn()
        {
            x = spawnX[spawnPosition];
            y = spawnY[spawnPosition];
            dir = spawnDir[spawnPosition];

            #region Window Blocks
            // Down
            switch (dir)
            {
                // The opening the hero came through gets closed. For example, spawnPosition 0 puts
                // the hero at (128,16) facing DOWN, so fillTop runs.
                case Direction.DOWN:
                    fillTop();
                    break;
                case Direction.LEFT:
                    fillRight();
                    break;
                case Direction.UP:
                    fillBottom();
                    break;
                case Direction.RIGHT:
                    fillLeft();
                    break;
            }
            #endregion

            // The two random draws can repeat each other or the entry side, so one to three
            // openings end up closed.
            for (int i = 0; i < 2; i++)
            {
                switch (InsanityXGame.rng.Next(4))
                {
                    // top
                    case 0:
                        fillTop();
                        break;
                    // right
                    case 1:
                        fillRight();
                        break;
                    // bottom
                    case 2:
                        fillBottom();
                        break;
                    // left
                    case 3:
                        fillLeft();
                        break;
                }
            }

            GameplayScreen.heroDied = false;
            GameplayScreen.heroDying = false;
            GameplayScreen.heroHit = false;
            GameplayScreen.heroShooting = false;

            frame = 0;
            delay = 4;
            deathDelay = 0;
        }

        public bool offScreen()
        {
            // down 191, up 2
            // left 2  right 256
            if (x <= 2) { spawnPosition = 1; return true; }
            else if (x + 16 >= 253) { spawnPosition = 3; return true; }
            else if (y <= 2) { spawnPosition = 2; return true; }
            else if (y + 16 >= 190) { spawnPosition = 0; return true; }
            return false;
        }

        #region FILLERS

        public void fillTop()
        {
            // 6 == 43

            for (int j = 6; j < 10; j++)
            {
                // The first index is the row. Top row columns 6 to 9 become tile 43.
                GameplayScreen.map[0, j] = 43;
            }
        }

        public void fillBottom()
        {
            // 6 == 43

            for (int j = 6; j < 10; j++)
            {
                // Row 11, the bottom row, columns 6 to 9.
                GameplayScreen.map[11, j] = 43;
            }
        }

        public void fillLeft()
        {
            for (int i = 4; i < 8; i++)
            {
                // Rows 4 to 7 in column 0 on the left edge.
                GameplayScreen.map[i, 0] = 43;
            }
        }

        public void fillRight()
        {
            for (int i = 4; i < 8; i++)
            {
                // Rows 4 to 7 in column 15 on the right edge.
                GameplayScreen.map[i, 15] = 43;
            }
        }

        #endregion
    }
}
