/*
 * Checks single rules of the characters and the level on new objects, without the running game.
 * The exception is the score test, which needs a started level and so uses GameRun.Play. Each
 * theory fixes a start state, calls one method and compares the fields it should change.
 */
using System.Collections.Generic;

using Xunit;

namespace InsanityX.Tests
{
    /// <summary>
    /// The rules the jobs rest on: chasing, shots, leaving a room, the boss, robot radar, lives.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// A diagonal target such as (50,50) makes the robot face UP, not LEFT: the vertical part
        /// wins.
        /// </summary>
        [Theory]
        [InlineData(150, 100, 1, 0, Direction.RIGHT)]
        [InlineData(50, 100, -1, 0, Direction.LEFT)]
        [InlineData(50, 50, -1, -1, Direction.UP)]
        [InlineData(150, 150, 1, 1, Direction.DOWN)]
        [InlineData(100, 100, 0, 0, Direction.UPLEFT)]
        public void RobotChase_HeadsForTheTargetAndFacesItsVerticalFirst(int tx, int ty, int dX, int dY, Direction dir)
        {
            // The robot starts facing UPLEFT with dX and dY of 1. The last case therefore shows
            // that a target on the same spot stops movement and leaves the facing unchanged.
            Robot robot = new Robot { x = 100, y = 100, dX = 1, dY = 1, dir = Direction.UPLEFT };

            robot.Chase(new Entity { x = tx, y = ty });

            Assert.Equal(new[] { dX, dY }, new[] { robot.dX, robot.dY });
            Assert.Equal(dir, robot.dir);
        }

        [Theory]
        [InlineData(50, 150, -1, 1)]
        [InlineData(150, 50, 1, -1)]
        [InlineData(100, 100, 0, 0)]
        public void OttoChase_HeadsForTheTarget(int tx, int ty, int dX, int dY)
        {
            Otto otto = new Otto { x = 100, y = 100, dX = 1, dY = 1 };

            otto.Chase(new Entity { x = tx, y = ty });

            Assert.Equal(new[] { dX, dY }, new[] { otto.dX, otto.dY });
        }

        [Theory]
        [InlineData(0, 1, Direction.DOWN)]
        [InlineData(-1, 0, Direction.LEFT)]
        [InlineData(0, -1, Direction.UP)]
        [InlineData(1, 0, Direction.RIGHT)]
        [InlineData(-1, 1, Direction.DOWNLEFT)]
        [InlineData(-1, -1, Direction.UPLEFT)]
        [InlineData(1, -1, Direction.UPRIGHT)]
        [InlineData(1, 1, Direction.DOWNRIGHT)]
        public void ShotSpawn_FacesItsFlight(int dX, int dY, Direction dir)
        {
            Shot shot = new Shot();
            // Init runs before Spawn. The eight cases cover every pair of -1, 0 and 1 except
            // (0,0).
            shot.Init();

            shot.Spawn(false, 100, 100, dX, dY, new Robot());

            Assert.Equal(dir, shot.dir);
        }

        [Theory]
        [InlineData(2, 100, true)]
        [InlineData(237, 100, true)]
        [InlineData(100, 2, true)]
        [InlineData(100, 174, true)]
        [InlineData(3, 3, false)]
        [InlineData(236, 173, false)]
        public void ShotOffScreen_PastTheRoomsEdges(int x, int y, bool off)
        {
            // The cases bracket the edges: x 2 and 237 are off while 3 and 236 are in; y 2 and 174
            // are off while 3 and 173 are in.
            Assert.Equal(off, new Shot { x = x, y = y }.offScreen());
        }

        [Theory]
        [InlineData(2, 100, 1)]
        [InlineData(237, 100, 3)]
        [InlineData(100, 2, 2)]
        [InlineData(100, 174, 0)]
        public void HeroOffScreen_ComesBackOnTheOppositeSide(int x, int y, int spawnPosition)
        {
            // spawnPosition starts at -1, so any other value was set by offScreen. Leaving left
            // gives 1, top 2, right 3 and bottom 0.
            Hero hero = new Hero { x = x, y = y, spawnPosition = -1 };

            Assert.True(hero.offScreen());
            Assert.Equal(spawnPosition, hero.spawnPosition);
        }

        [Fact]
        public void HeroOffScreen_InsideTheRoomStays()
        {
            Hero hero = new Hero { x = 100, y = 100, spawnPosition = -1 };

            Assert.False(hero.offScreen());
            Assert.Equal(-1, hero.spawnPosition);
        }

        [Theory]
        [InlineData(100, 143, 1, 1, 100, 142, 1, -1)]
        [InlineData(100, 17, 1, -1, 100, 18, 1, 1)]
        [InlineData(17, 100, -1, 1, 18, 100, 1, 1)]
        [InlineData(207, 100, 1, 1, 206, 100, -1, 1)]
        [InlineData(100, 100, 1, 1, 100, 100, 1, 1)]
        public void BossOttoBounce_TurnsAtTheWalls(int x, int y, int dX, int dY, int nx, int ny, int ndX, int ndY)
        {
            // At a wall, bounce steps the boss one pixel back and flips only the component heading
            // into it. For example, y 143 going down becomes 142 going up; in the middle nothing
            // changes.
            BossOtto boss = new BossOtto { x = x, y = y, dX = dX, dY = dY };

            boss.bounce();

            Assert.Equal(new[] { nx, ny, ndX, ndY }, new[] { boss.x, boss.y, boss.dX, boss.dY });
        }

        [Fact]
        public void BossOtto_TakesTwentyFiveHitsThenExplodes()
        {
            BossOtto boss = new BossOtto();
            // Spawn gives 25 health: after 24 hits 1 is left, and the direction is still (1,1).
            boss.Spawn();

            for (int i = 0; i < 24; i++)
                boss.hit();

            Assert.Equal(1, boss.health);
            Assert.Equal(new[] { 1, 1 }, new[] { boss.dX, boss.dY });
            Assert.False(boss.isDying);

            // The 25th hit starts the dying and explosion at frame 0; one more hit leaves health
            // at 0.
            boss.hit();
            Assert.True(boss.isDying);
            Assert.True(boss.ottoBooming);
            Assert.Equal(0, boss.frame);

            boss.hit();
            Assert.Equal(0, boss.health);

            int frames = 0;
            // The 100-frame cap makes a boss that never finishes dying fail the test instead of
            // hanging it.
            while (boss.isAlive && frames < 100)
            {
                boss.Move();
                frames++;
            }
            Assert.False(boss.isAlive);
            Assert.False(boss.isDying);
            Assert.True(boss.boom);
            Assert.Equal(new[] { 100, 100 }, new[] { boss.x, boss.y });
        }

        [Fact]
        public void BossOttoSpawns_FiveHitsThenExplodeAndTurnAtTheWalls()
        {
            BossOttoSpawns spawn = new BossOttoSpawns { x = 239, y = 175 };
            spawn.Spawn();

            // From (239,175) one bounce gives (222,158) heading up-left, 17 pixels back on each
            // axis.
            spawn.bounce();
            Assert.Equal(new[] { 222, 158, -1, -1 }, new[] { spawn.x, spawn.y, spawn.dX, spawn.dY });

            for (int i = 0; i < 4; i++)
                spawn.hit();
            Assert.False(spawn.isDying);
            spawn.hit();
            Assert.True(spawn.isDying);

            int frames = 0;
            while (spawn.isAlive && frames < 100)
            {
                spawn.Move();
                frames++;
            }
            Assert.False(spawn.isAlive);
            // Five hits kill the spawn, and its position after dying equals where the bounce left
            // it.
            Assert.Equal(new[] { 222, 158 }, new[] { spawn.x, spawn.y });
        }

        /// <summary>
        /// Offsets of 20 on both axes are diagonals, and 40 on one axis are straight lines.
        /// (150,60), 50 right and 40 up, is on none of them, so fireDir stays DEAD.
        /// </summary>
        [Theory]
        [InlineData(120, 120, Direction.DOWNRIGHT)]
        [InlineData(80, 80, Direction.UPLEFT)]
        [InlineData(80, 120, Direction.DOWNLEFT)]
        [InlineData(120, 80, Direction.UPRIGHT)]
        [InlineData(100, 60, Direction.UP)]
        [InlineData(100, 140, Direction.DOWN)]
        [InlineData(140, 100, Direction.RIGHT)]
        [InlineData(60, 100, Direction.LEFT)]
        [InlineData(150, 60, Direction.DEAD)]
        public void Radar_FiresWhereTheHeroIsInLine(int hx, int hy, Direction fireDir)
        {
            // radar works on a bare GameplayScreen with only mHero set. fireDir starts as DEAD,
            // and the result is true exactly when a direction was set.
            GameplayScreen level = new GameplayScreen();
            level.Set("mHero", new Hero { x = hx, y = hy });
            Robot robot = new Robot { x = 100, y = 100, fireDir = Direction.DEAD };

            Assert.Equal(fireDir != Direction.DEAD, level.radar(robot));
            Assert.Equal(fireDir, robot.fireDir);
        }

        [Fact]
        public void Radar_DeadRobotSeesNothing()
        {
            GameplayScreen level = new GameplayScreen();
            level.Set("mHero", new Hero { x = 120, y = 120 });

            // A robot whose dir is DEAD sees nothing, even with the hero on its diagonal.
            Assert.False(level.radar(new Robot { x = 100, y = 100, dir = Direction.DEAD }));
        }

        [Fact]
        public void AddToScore_ExtraLifeEvery5000()
        {
            GameRun.Play(ExtraLife);
        }

        static IEnumerable<object> ExtraLife(GameRun run)
        {
            foreach (object frame in run.NewGame()) yield return frame;
            GameplayScreen level = (GameplayScreen)run.Top;
            // The score starts at 0. 4990 gives no life; 20 more crosses 5000 for a sixth life
            // with 10 points toward the next; 4990 more reaches the next 5000 for a seventh.
            level.Set("mLives", 5);

            level.addToScore(4990);
            Assert.Equal(5, level.Get<int>("mLives"));

            level.addToScore(20);
            Assert.Equal(6, level.Get<int>("mLives"));
            Assert.Equal(10, level.freeLifePoints);
            Assert.Equal(5010, level.score);

            level.addToScore(4990);
            Assert.Equal(7, level.Get<int>("mLives"));
        }
    }
}
