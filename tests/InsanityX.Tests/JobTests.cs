/*
 * Plays each job as a script inside the one running game, through GameRun.Play. A script yields
 * once a frame, sends keys as SDL events, and checks screens and private fields between frames,
 * using the Get and Set helpers. Most scripts begin with NewGame or AtTitle, so each builds the
 * state it needs instead of relying on an earlier test. LeaveLeft and DieOnWall put the hero in a
 * known room and spot, then wait for the game to react.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Xunit;

namespace InsanityX.Tests
{
    /// <summary>
    /// One test a job of the game (../shared/JOBS.md), played in the running game.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Start_SplashGivesWayToTitle()
        {
            GameRun.Play(Start);
        }

        static IEnumerable<object> Start(GameRun run)
        {
            // The screens seen before the title are exactly the splash and then the title. The
            // splash's texture is disposed, showing it was unloaded when it gave way.
            Assert.Equal(new[] { typeof(SplashScreen), typeof(TitleScreen) }, run.StartScreens.Select(s => s.GetType()));
            Assert.True(run.StartScreens[0].Get<Texture2D>("titleTexture").IsDisposed);
            yield break;
        }

        [Fact]
        public void Title_SpaceOpensMusicChoice()
        {
            GameRun.Play(Title);
        }

        static IEnumerable<object> Title(GameRun run)
        {
            foreach (object frame in run.AtTitle()) yield return frame;
            TitleScreen title = (TitleScreen)run.Top;
            Assert.Equal(TScreenState.StartState, title.Get<TScreenState>("mState"));

            foreach (object frame in run.Press(Keys.Space)) yield return frame;

            Assert.Equal(TScreenState.MusicState, title.Get<TScreenState>("mState"));
        }

        [Fact]
        public void MusicChoice_ChiptunesWithoutBossStartsTheGame()
        {
            GameRun.Play(MusicChoice);
        }

        static IEnumerable<object> MusicChoice(GameRun run)
        {
            foreach (object frame in run.AtTitle()) yield return frame;
            TitleScreen title = (TitleScreen)run.Top;
            foreach (object frame in run.Press(Keys.Space)) yield return frame;
            foreach (object frame in run.Press(Keys.Left)) yield return frame;
            // Left in the music choice picks the chiptune songs; the level's song name later
            // confirms the psg one.
            Assert.False(InsanityXGame.useCD);

            // LeftControl stays down through the Space press that starts the game, and that leaves
            // bossable false. GameRun releases it when the script ends.
            run.Down(Keys.LeftControl);
            foreach (object frame in run.Press(Keys.Space)) yield return frame;

            GameplayScreen level = Assert.IsType<GameplayScreen>(run.Top);
            Assert.Single(run.Screens.GetScreens());
            // Every slot reads the same keyboard, so keyboard input reports player One and the
            // level is controlled by One.
            Assert.Equal(PlayerIndex.One, level.ControllingPlayer);
            Assert.False(InsanityXGame.bossable);
            Assert.Equal("inslevelpsg", MediaPlayer.Queue.ActiveSong.Name);
            Assert.True(title.Get<Texture2D>("titleTexture").IsDisposed);
            Assert.True(title.Get<Texture2D>("tealTexture").IsDisposed);
        }
    
        [Fact]
        public void Level_HeroMovesAndShootsARobot()
        {
            GameRun.Play(Level);
        }

        static IEnumerable<object> Level(GameRun run)
        {
            foreach (object frame in run.NewGame()) yield return frame;
            GameplayScreen level = (GameplayScreen)run.Top;
            // The level gets a clone, so nothing it does to map changes map26 itself.
            GameplayScreen.map = (int[,])GameplayScreen.map26.Clone();
            Hero hero = level.Get<Hero>("mHero");
            hero.x = 64; hero.y = 64;
            Robot robot = Robot(160, 64);
            level.Set("enemies", new List<Robot> { robot });

            run.Down(Keys.Right);
            foreach (object frame in run.Frames(10)) yield return frame;
            run.Up(Keys.Right);
            foreach (object frame in run.Frames(2)) yield return frame;
            // Ten frames holding Right must carry the hero 6 to 11 pixels from x 64 and leave it
            // facing right; the robot on the same row is then in its line of fire.
            Assert.InRange(hero.x, 70, 75);
            Assert.Equal(Direction.RIGHT, hero.dir);

            run.Down(Keys.Space);
            foreach (object frame in run.Until(() => robot.isDead)) yield return frame;

            // One robot killed on the first level scores 10 times the level number.
            Assert.Equal(10 * level.Get<int>("level"), level.score);

            // With the pad, the left stick aims while A fires.
            run.Up(Keys.Space);
            foreach (object frame in run.Until(() => !hero.isShooting)) yield return frame;
            // A fresh InputState's last-frame states have nothing pressed, so A set on pad one
            // reads as a new press. The test expects the stick, pushed right, to aim the hero's
            // shot.
            InputState pad = new InputState();
            pad.CurrentGamePadStates[0] = new GamePadState(Vector2.UnitX, Vector2.Zero, 0, 0, Buttons.A);
            level.HandleInput(pad);
            Shot shot = level.Get<List<Shot>>("shots").Find(s => s.Owner == hero);
            Assert.Equal(Direction.RIGHT, shot.dir);
        }

        static Robot Robot(int x, int y)
        {
            // Builds a robot at the given spot, its three delay fields set to fixed values so
            // every run starts it the same way.
            return new Robot { x = x, y = y, delay = 4, moveDelay = 40, shotDelay = 40 };
        }

        // The hero walks out of an empty room through the open left side of map 1.
        static IEnumerable<object> LeaveLeft(GameRun run, GameplayScreen level)
        {
            level.Set("enemies", new List<Robot>());
            GameplayScreen.map = (int[,])GameplayScreen.map1.Clone();
            Hero hero = level.Get<Hero>("mHero");
            hero.x = 6; hero.y = 96;
            run.Down(Keys.Left);
            // waitCounter rising above zero is taken as the sign that the next room has begun.
            foreach (object frame in run.Until(() => level.waitCounter > 0)) yield return frame;
            run.Up(Keys.Left);
        }

        [Fact]
        public void NextLevel_ExitBringsMapBonusAndRobotLevel()
        {
            GameRun.Play(NextLevel);
        }

        static IEnumerable<object> NextLevel(GameRun run)
        {
            foreach (object frame in run.NewGame()) yield return frame;
            GameplayScreen level = (GameplayScreen)run.Top;
            // Worked example: if the first room spawned 5 robots, the bonus is 50 and the score
            // becomes 790.
            level.score = 740;
            int bots = level.Get<int>("botsSpawned");
            // A robot's shot in flight and a shooting hero let the test check that leaving the
            // room clears shots and stops the hero firing.
            Shot robotShot = new Shot();
            robotShot.Spawn(false, 32, 32, 1, 0, new Robot());
            List<Shot> shots = level.Get<List<Shot>>("shots");
            shots.Add(robotShot);
            level.Get<Hero>("mHero").isShooting = true;

            foreach (object frame in LeaveLeft(run, level)) yield return frame;

            Assert.Empty(shots);

            Assert.True(GameplayScreen.printBonus);
            Assert.Equal(bots * 10, level.bonus);
            Assert.Equal(740 + bots * 10, level.score);
            Assert.Equal(2, level.Get<int>("level"));
            Assert.NotSame(GameplayScreen.map1, GameplayScreen.map);
            Assert.Equal(level.Get<int>("botsSpawned"), level.Get<List<Robot>>("enemies").Count);
            Hero hero = level.Get<Hero>("mHero");
            // Leaving by the left gives spawn position 1 and a hero facing left, matching
            // offScreen in RuleTests.
            Assert.Equal(1, hero.spawnPosition);
            Assert.Equal(Direction.LEFT, hero.dir);
            Assert.False(hero.isShooting);
        }

        // The hero is put on a wall of map 1 and dies there.
        static IEnumerable<object> DieOnWall(GameRun run, GameplayScreen level)
        {
            GameplayScreen.map = (int[,])GameplayScreen.map1.Clone();
            level.Set("enemies", new List<Robot>());
            Hero hero = level.Get<Hero>("mHero");
            hero.invuln = 0;
            hero.x = 96; hero.y = 80;
            foreach (object frame in run.Until(() => GameplayScreen.heroDying)) yield return frame;
            foreach (object frame in run.Until(() => !GameplayScreen.heroDying)) yield return frame;
        }

        [Fact]
        public void Death_LosesALifeThenGameOverLeadsToTitle()
        {
            GameRun.Play(Death);
        }

        static IEnumerable<object> Death(GameRun run)
        {
            foreach (object frame in run.NewGame()) yield return frame;
            GameplayScreen level = (GameplayScreen)run.Top;

            foreach (object frame in DieOnWall(run, level)) yield return frame;

            Assert.Same(level, run.Top);
            // After one death the same level stays on top, with 4 lives and a waitCounter of 120.
            // The hero is back at the spawn point it last used.
            Assert.Equal(4, level.Get<int>("mLives"));
            Assert.Equal(120, level.waitCounter);
            Hero hero = level.Get<Hero>("mHero");
            Assert.Equal(hero.spawnX[hero.spawnPosition], hero.x);
            Assert.Equal(hero.spawnY[hero.spawnPosition], hero.y);

            foreach (object frame in run.Until(() => level.waitCounter == 0)) yield return frame;
            level.Set("mLives", 0);
            // Otto is due in the very frame that the game ends, and the level's sounds are gone.
            foreach (object frame in DieOnWall(run, level))
            {
                if (hero.deathDelay == 1) level.Set("ottoDelay", 1);
                yield return frame;
            }

            Assert.IsType<GameOverScreen>(run.Top);
            Assert.Single(run.Screens.GetScreens());
            // The level's texture is disposed, so the level was unloaded when the game-over screen
            // became the only screen.
            Assert.True(level.Get<Texture2D>("guy").IsDisposed);
            GameOverScreen gameOver = (GameOverScreen)run.Top;
            foreach (object frame in run.Press(Keys.Space)) yield return frame;
            Assert.IsType<TitleScreen>(run.Top);
            // The disposed font texture shows that GameOverScreen.UnloadContent ran once Space
            // brought the title.
            Assert.True(gameOver.Get<SpriteFont>("font").Texture.IsDisposed);
        }

        [Fact]
        public void Boss_TwentyFiveHitsFourSpawnsThenCredits()
        {
            GameRun.Play(Boss);
        }

        static IEnumerable<object> Boss(GameRun run)
        {
            foreach (object frame in run.NewGame()) yield return frame;
            GameplayScreen level = (GameplayScreen)run.Top;
            // A score of 85000 before leaving makes the next room the boss fight, on map26 itself
            // rather than a clone.
            level.score = 85000;

            foreach (object frame in LeaveLeft(run, level)) yield return frame;

            Assert.True(GameplayScreen.bossTime);
            Assert.Same(GameplayScreen.map26, GameplayScreen.map);
            foreach (object frame in run.Until(() => level.waitCounter == 0)) yield return frame;

            // The hero stands in the boss, unharmed as with the pad's cheat, and fires up.
            InsanityXGame.invincible = true;
            Hero hero = level.Get<Hero>("mHero");
            BossOtto boss = level.Get<BossOtto>("bOtto");
            List<BossOttoSpawns> spawns = level.Get<List<BossOttoSpawns>>("ottoSpawns");
            run.Down(Keys.Space);
            int hits = 0;
            // hits grows only when health is one below the last counted value. It reaches 25 only
            // if health is seen at every value from 24 down to 0, one hit per frame. If health
            // jumped from 24 to 22, hits would stop at 1.
            foreach (object frame in run.Until(() => spawns.Count == 4))
            {
                if (boss.health == 25 - hits - 1) hits++;
                hero.x = boss.x + 8; hero.y = boss.y + 8; hero.dir = Direction.UP;
                yield return frame;
            }
            Assert.Equal(25, hits);
            Assert.False(boss.isAlive);

            foreach (object frame in run.Until(() => !(run.Top is GameplayScreen)))
            {
                // Each frame the hero is put 4 pixels below a spawn that is alive and not dying,
                // until the credits replace the level.
                BossOttoSpawns target = spawns.Find(o => o.isAlive && !o.isDying);
                if (target != null) { hero.x = target.x; hero.y = target.y + 4; }
                yield return frame;
            }

            Assert.IsType<CreditsScreen>(run.Top);
            // Space is released for two frames so that the next press counts as new.
            run.Up(Keys.Space);
            foreach (object frame in run.Frames(2)) yield return frame;
            foreach (object frame in run.Press(Keys.Space)) yield return frame;
            Assert.IsType<TitleScreen>(run.Top);
        }

        [Fact]
        public void TrialCheck_AnswersUnpaid()
        {
            // The game must always answer that it runs in trial mode.
            Assert.True(InsanityXGame.IsTrialMode);
        }
    }
}
