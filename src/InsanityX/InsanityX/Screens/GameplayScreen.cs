/*
 * Runs one play session of a maze shooter as a screen. LoadContent loads textures, sounds and the
 * font, then calls Initialize to build the map list, hero, robots, Otto and the boss and to start
 * the level's music. Each Update either counts down a pause between levels or reads input and then
 * runs, in a fixed order, robot AI, the exit test, collision checks, movement, shooting and colour
 * animation; a separate branch runs the boss fight. All methods share level state kept in fields:
 * the static map grid, the enemies and shots lists, level, score, lives and the static hero flags.
 * Draw renders that state, or only the bonus text while the pause runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace InsanityX
{
    /// <summary>
    /// A screen that owns all gameplay state. LoadContent must run before Update or Draw: it loads
    /// the assets and then calls Initialize, which creates the lists, hero and enemies that every
    /// other method reads without null checks.
    /// </summary>
    public class GameplayScreen : GameScreen
    {
        /// <summary>
        /// Borrowed from ScreenManager in LoadContent, not created here. Draw wraps all of its
        /// drawing in one Begin/End pair.
        /// </summary>
        SpriteBatch spriteBatch;
        SpriteFont font;
        /// <summary>
        /// guy is the hero sheet, lazer the shot sheet, lifeman the lives icon; mapTiles and
        /// wallTiles are both indexed by the same tile frame in drawMap.
        /// </summary>
        Texture2D guy, mapTiles, wallTiles, lazer, lifeman;
        /// <summary>
        /// Indexed by level (1 to 7) in drawRobots, so the robot colour follows the robot level.
        /// Slots 0 and 1 hold the same texture, and the array has 8 slots so level 7 is the highest
        /// index.
        /// </summary>
        Texture2D[] RobotTextures;
        Texture2D death;
        Texture2D ottoTexture, bigOttoTexture, bigOttoBoomTexture, ottoSpawnBoomTexture;
        /// <summary>
        /// mHero is used by nearly every method; mOtto is the chaser of normal levels and bOtto the
        /// boss, which is only updated while bossTime is set.
        /// </summary>
        Hero mHero;
        Otto mOtto;
        BossOtto bOtto;
        /// <summary>
        /// Robots on the current map. A robot stays in this list after it dies and plays its
        /// explosion frames; moveRobots removes it once its frame reaches 7. robotsInit replaces
        /// the whole list.
        /// </summary>
        List<Robot> enemies;
        /// <summary>
        /// Every live shot from the hero, robots and boss in one list, told apart by Owner.
        /// updateShots removes shots that are dead or off screen; nextLevel and resetLevel clear
        /// the list.
        /// </summary>
        List<Shot> shots;
        /// <summary>
        /// Layout templates filled in Initialize: indexes 0 to 24 are the random levels and index
        /// 25 is the boss arena.
        /// </summary>
        List<int[,]> maps;
        /// <summary>
        /// The four small Ottos released when the boss dies; filled by ottoSpawnsInit and emptied
        /// as they die or by resetLevel.
        /// </summary>
        List<BossOttoSpawns> ottoSpawns;
        /// <summary>
        /// A private content manager, so UnloadContent frees only what this screen loaded. Songs
        /// for later levels are also loaded through it.
        /// </summary>
        ContentManager content;
        Song tune;
        SoundEffect shootFX, deathFX, explodeFX, freeguyFX, ottoBoomFX;
        /// <summary>
        /// Voice clips picked at random by taunty, derezzed and exitTaunt; ottoT plays when Otto
        /// appears and bossT once per life in the boss fight.
        /// </summary>
        SoundEffect ottoT, cowardT, destroyT, destroyedT, diehereT, exitsT, haT, mneT, noescT, p2kT, bossT;
        public int mapCounter;
        /// <summary>
        /// Song asset paths, read as cdSongs[level + 1] or psgSongs[level + 1], so levels 1 to 7
        /// use entries 2 to 8, and entry 9 is the boss song. InsanityXGame.useCD chooses the array;
        /// both must keep the same length and order.
        /// </summary>
        string[] cdSongs = {"", "music/pti", "music/inslevel", "music/itg", "music/rr", "music/m", "music/pb", "music/rg", "music/r", "music/roti", "music/gameover", "music/cm"};
        string[] psgSongs = { "", "music/pti", "music/inslevelpsg", "music/itgpsg", "music/rrpsg", "music/inslevelpsg", "music/pbpsg", "music/rgpsg", "music/rpsg", "music/rotipsg", "music/gameoverpsg", "music/cmpsg" };
        /// <summary>
        /// Recomputed every update by MakeFloorColor and only used as tints in drawMap.
        /// </summary>
        Color floorColor, hudColor, ringColor, wallColor;
        /// <summary>
        /// Static, so a single copy is shared by every GameplayScreen and outlives any one
        /// instance. heroDying covers the death animation and heroDied its end; heroShooting tracks
        /// a held fire button; bossTime switches Update and Draw to the boss branch.
        /// </summary>
        public static bool heroDied, heroDying, heroHit, heroShooting, printBonus, bossTime, ottoTaunting;
        /// <summary>
        /// Robot level, kept in 1 to 7. It indexes AIdelay, AIpercent, AIshotpercent,
        /// ottoSpeedDelay, framesToOtto, tnl and RobotTextures, so every one of those tables needs
        /// at least 8 entries.
        /// </summary>
        private int level = 1;
        /// <summary>
        /// score is the shown total; freeLifePoints builds toward the next extra life in
        /// addToScore; bonus holds the last clear bonus for the wait-screen text.
        /// </summary>
        public int score, bonus, freeLifePoints;
        /// <summary>
        /// The game ends only when this drops below zero. Starting at 5, the sixth death with no
        /// extra life earned goes to GameOverScreen.
        /// </summary>
        int mLives;
        /// <summary>
        /// tauntDelay counts updates to the next taunt roll. ottoDelay counts updates until Otto
        /// appears; 0 means no spawn is pending.
        /// </summary>
        int tauntDelay = 0, ottoDelay = 0;
        /// <summary>
        /// Most robots a map can get; robotsInit subtracts a random 0 to 9, giving 11 to 20.
        /// </summary>
        int maxBots = 20;
        /// <summary>
        /// Updates before Otto appears, indexed by level. Example: level 1 waits 3600 updates and
        /// level 7 waits 600. Entry 0 is never read because level never drops below 1.
        /// </summary>
        int[] framesToOtto = {0, 3600, 1320, 1000, 730, 730, 600, 600};
        /// <summary>
        /// While above zero, Update only counts down and Draw only shows the bonus text. It is set
        /// to 120 at start, on each new level and after each death.
        /// </summary>
        public int waitCounter;
        int spawnDiff;
        /// <summary>
        /// Robot count of the current map, kept so nextLevel can size the clear bonus.
        /// </summary>
        int botsSpawned;
        /// <summary>
        /// tnl[i] is the score that moves robot level i on to i + 1. origTnl keeps the base values
        /// so nextLevel can rebase tnl on the current score after level 7 wraps back to 1.
        /// </summary>
        int[] tnl;
        int[] origTnl;
        /// <summary>
        /// The live grid, read as map[row, column]: 14 rows by 16 columns of 16-pixel cells. Every
        /// collision test here treats a cell value below 49 as solid.
        /// </summary>
        public static int[,] map;

        /// <summary>
        /// Own InputState instance, refreshed once per gameplay update in Update before HandleInput
        /// reads it.
        /// </summary>
        InputState input = new InputState();

        /// <summary>
        /// The constructor leaves every field at its default; all setup runs in LoadContent and
        /// Initialize, which use ScreenManager.
        /// </summary>
        public GameplayScreen()
        {
            
        }

        /// <summary>
        /// Order matters. maps must be filled before mapInit picks from it. map and mHero must
        /// exist before robotsInit, because its placement tests read both. The song load uses
        /// content, so this only works after LoadContent has created the content manager.
        /// </summary>
        protected void Initialize()
        {
            shots = new List<Shot>();
            enemies = new List<Robot>();
            maps = new List<int[,]>();
            // Lives, score and free-life progress start here and are never reset by resetLevel or
            // nextLevel, so they carry across maps.
            mLives = 5;
            score = 0;
            freeLifePoints = 0;
            // The first taunt roll comes 300 updates after play starts, and Update refills the
            // counter to 300 after each roll.
            tauntDelay = 300;
            // Cumulative score thresholds per robot level. Example: reaching 750 points while on
            // level 1 moves the robots to level 2 at the next map exit.
            tnl = new int[8] { 0, 750, 5000, 16220, 30220, 46000, 65000, 85000 };
            origTnl = new int[8] { 0, 750, 5000, 16220, 30220, 46000, 65000, 85000 };
            bossTime = false;

            // Changed all arrays to be 2D, actually makes sense now heh.

            maps.Add(map1);
            maps.Add(map2);
            maps.Add(map3);
            maps.Add(map4);
            maps.Add(map5);
            maps.Add(map6);
            maps.Add(map7);
            maps.Add(map8);
            maps.Add(map9);
            maps.Add(map10);
            maps.Add(map11);
            maps.Add(map12);
            maps.Add(map13);
            maps.Add(map14);
            maps.Add(map15);
            maps.Add(map16);
            maps.Add(map17);
            maps.Add(map18);
            maps.Add(map19);
            maps.Add(map20);
            maps.Add(map21);
            maps.Add(map22);
            maps.Add(map23);
            maps.Add(map24);
            maps.Add(map25);
            maps.Add(map26);

            // Picks the first layout; the hero and robots below are placed against it.
            mapInit();

            mHero = new Hero();
            mHero.Init();
            mHero.Reset();

            // Spawns robots on the chosen map, clear of walls, the hero and each other.
            robotsInit();

            mOtto = new Otto();
            // Starts the countdown to Otto's first appearance for the current level.
            ottoDelay = framesToOtto[level];

            bOtto = new BossOtto();
            // The boss is spawned up front so it is ready if nextLevel later switches on bossTime.
            bOtto.Spawn();

            ottoSpawns = new List<BossOttoSpawns>();
            

            floorColor = Color.White;

            // The game opens with the same 120-update pause that follows each level change.
            waitCounter = 120;
            // level is 1 here, so entry 2 of the chosen song array plays first.
            if (InsanityXGame.useCD)
            {
                tune = content.Load<Song>(cdSongs[level + 1]);
            }
            else
            {
                tune = content.Load<Song>(psgSongs[level + 1]);
            }
            ottoTaunting = false;
            MediaPlayer.Play(tune);
            // Songs loop until nextLevel or the boss switch starts a different one.
            MediaPlayer.IsRepeating = true;

        }

        /// <summary>
        /// Creates the content manager once (the null check keeps an existing one), loads every
        /// texture, sound and the font, and then calls Initialize last, because Initialize loads a
        /// song through content.
        /// </summary>
        public override void LoadContent()
        {
            if(content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content/Content");
            spriteBatch = ScreenManager.SpriteBatch;

            guy = content.Load<Texture2D>("HERO");
            lifeman = content.Load<Texture2D>("LIFEMAN");
            mapTiles = content.Load<Texture2D>("MapTiles");
            wallTiles = content.Load<Texture2D>("wallTiles");
            lazer = content.Load<Texture2D>("Lazer");
            font = content.Load<SpriteFont>("fontyfont");
            bigOttoBoomTexture = content.Load<Texture2D>("bigottodead");
            ottoSpawnBoomTexture = content.Load<Texture2D>("ottoSpawnBoom");
            bigOttoTexture = content.Load<Texture2D>("bigotto");
            // Eight slots so that RobotTextures[level] works for level 1 through 7.
            RobotTextures = new Texture2D[8];
            RobotTextures[0] = content.Load<Texture2D>("ROBOTSRED");
            RobotTextures[1] = content.Load<Texture2D>("ROBOTSRED");
            RobotTextures[2] = content.Load<Texture2D>("ROBOTSBLUE");
            RobotTextures[3] = content.Load<Texture2D>("ROBOTSGREEN");
            RobotTextures[4] = content.Load<Texture2D>("ROBOTSORANGE");
            RobotTextures[5] = content.Load<Texture2D>("ROBOTSPURPLE");
            RobotTextures[6] = content.Load<Texture2D>("ROBOTSTEAL");
            RobotTextures[7] = content.Load<Texture2D>("ROBOTSWHITE");
            death = content.Load<Texture2D>("DEATH");
            ottoTexture = content.Load<Texture2D>("OTTO");
            shootFX = content.Load<SoundEffect>("SFX/SHOT");
            deathFX = content.Load<SoundEffect>("SFX/HERODEAD");
            explodeFX = content.Load<SoundEffect>("SFX/EXPLODE");
            freeguyFX = content.Load<SoundEffect>("SFX/FREEMAN");
            ottoBoomFX = content.Load<SoundEffect>("SFX/OTTOBOOM");
            ottoT = content.Load<SoundEffect>("SFX/taunts/Oint");
            cowardT = content.Load<SoundEffect>("SFX/taunts/Coward");
            destroyT = content.Load<SoundEffect>("SFX/taunts/Destroy");
            destroyedT = content.Load<SoundEffect>("SFX/taunts/Destroyed");
            diehereT = content.Load<SoundEffect>("SFX/taunts/DieHere");
            exitsT = content.Load<SoundEffect>("SFX/taunts/Exits");
            haT = content.Load<SoundEffect>("SFX/taunts/Ha");
            mneT = content.Load<SoundEffect>("SFX/taunts/MustNotEscape");
            noescT = content.Load<SoundEffect>("SFX/taunts/NoEscape");
            p2kT = content.Load<SoundEffect>("SFX/taunts/P2K");
            bossT = content.Load<SoundEffect>("SFX/taunts/Boss");

            // Game state is built here rather than in the constructor, so all state is ready by
            // the first Update.
            Initialize();
        }

        public override void UnloadContent()
        {
            // Frees everything loaded through this screen's content manager, including the songs
            // that nextLevel loaded.
            content.Unload();
        }

        /// <summary>
        /// Has two modes. While waitCounter is positive, only the countdown runs: no input and no
        /// movement. Otherwise input is read and either the normal level or the boss branch runs
        /// its fixed sequence. base.Update is called on every path except those that leave the
        /// screen; those return at once after ExitScreen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Waiting for the screen to go away..
            if (waitCounter > 0)
            {
                base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                WaitScreenUpdate();
            }
            else
            {
                // Update the InputState
                input.Update();

                // Handle Keyboard input
                HandleInput(input);

                // if we're not in the final boss, well, do all this stuff, yanknow
                if (!bossTime)
                {
                    // Generate "humorous" Otto while the game runs
                    tauntDelay--;
                    // A taunt roll happens every 300 updates, and taunty itself only plays a clip
                    // about 41% of the time.
                    if (tauntDelay == 0)
                    {
                        tauntDelay = 300;
                        taunty();
                    }

                    // Robo-AI
                    for (int r = 0; r < enemies.Count; r++)
                    {
                        // Robot AI runs only when a robot's moveDelay reaches zero, so robots act
                        // once every AIdelay[level] updates. A robot that fails the first
                        // percentage roll does not move at all on that tick.
                        if (enemies.Count > r)
                        {
                            if (!enemies[r].isDead)
                            {
                                // Each living robot's own countdown; dead robots never reach this
                                // point, so their delays stay frozen.
                                enemies[r].moveDelay--;
                                if (enemies[r].moveDelay == 0)
                                {
                                    // Refilled before any decision, so the next AI tick is
                                    // AIdelay[level] updates away whatever the robot does now.
                                    enemies[r].moveDelay = enemies[r].AIdelay[level];
                                    // rng.Next(100) gives 0 to 99 and the test is <=, so a percent
                                    // p passes with chance (p + 1)/100. Two rolls in a row gate
                                    // the chase: with p = 50, each passes 51% of the time and both
                                    // about 26%.
                                    if (InsanityXGame.rng.Next(100) <= enemies[r].AIpercent[level]) // generate a percentage if less than the level AI percent
                                    {
                                        if (InsanityXGame.rng.Next(100) <= enemies[r].AIpercent[level]) // generate a percentage if less than the level AI percent
                                        {
                                            // Chase points the robot at the hero. The wall test
                                            // that follows assumes it keeps that heading.
                                            enemies[r].Chase(mHero); // robot agrees to really go for the player, if the percent is good
                                            // botWallWalk probes 6 pixels ahead; a robot heading
                                            // into a wall is stopped here rather than stepping
                                            // into it.
                                            if (botWallWalk(enemies[r])) // check to see if bot will hit a wall if it keeps going in the direction it is going (assumes it will keep doing that)
                                            {
                                                enemies[r].halted = true; // if so, halt the bot.. yes, it will always do it

                                                // When the hero is in line, a third roll decides. A
                                                // pass keeps the robot halted. A fail clears halted,
                                                // so the robot steps on toward the wall, and
                                                // checkRobotWall may then destroy it for touching
                                                // the wall.
                                                if (radar(enemies[r])) // see if the player is directly in line with the bot
                                                {
                                                    if (InsanityXGame.rng.Next(100) <= enemies[r].AIpercent[level]) // percentage time!
                                                        enemies[r].halted = true;
                                                    else
                                                    {
                                                        enemies[r].halted = false;
                                                    }
                                                }

                                                // A halted robot stays put; the refilled delay gives
                                                // it another chase turn, and so a fresh heading, on
                                                // its next AI tick.
                                                if (enemies[r].halted) // bot is still halted so allow it to change it's direction
                                                {
                                                    enemies[r].moveDelay = enemies[r].AIdelay[level]; // set a new move delay so he keeps changing directions and not just going straight in one direction
                                                }
                                                else // bot is no longer halted, so it can continue
                                                {
                                                    enemies[r].Move();
                                                    // Walking frames cycle 0 to 7; the modulo keeps
                                                    // frame a valid column of the 8-wide robot sheet.
                                                    enemies[r].frame++; // update sprite walking frame.  left/right is 1 frame, up/down is another frame.. to make it move properly without flashing
                                                    enemies[r].frame %= 8;
                                                }
                                            }
                                            else // robot continues to move as normal
                                            {
                                                enemies[r].Move();
                                                enemies[r].frame++; // update sprite walking frame.  left/right is 1 frame, up/down is another frame.. to make it move properly without flashing
                                                enemies[r].frame %= 8;
                                            }
                                        }
                                        else // robot does not agree to wall-walk check or radar so just go as normal
                                        {
                                            // Reached when the second roll fails: the robot walks
                                            // its current heading with no wall look-ahead, so
                                            // checkRobotWall alone decides whether it hits
                                            // something.
                                            enemies[r].Move();
                                            enemies[r].frame++; // update sprite walking frame.  left/right is 1 frame, up/down is another frame.. to make it move properly without flashing
                                            enemies[r].frame %= 8;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // there does get buggy, so check hero off screen function first before doing other stuff
                    if (mHero.offScreen())
                    {
                        // Crossing the screen edge ends the level. The exit taunt plays first,
                        // then nextLevel picks the new map and robots and sets the 120-update
                        // pause. The existing order comment explains why this runs before the
                        // collision checks.
                        exitTaunt();
                        nextLevel(); // new map and level set
                    }

                    // check to see if hero has died..
                    if (!heroDied && !heroDying)
                    {
                        // check if hero hit any walls..
                        checkHeroWall();
                        // check if hero hit with any shots..
                        checkHeroShots();
                    }

                    // if the hero started dying..
                    if (heroDying)
                    {
                        // ..once it's the last frame of the death timeline..
                        if (mHero.frame == 7)
                        {
                            // ..start the delay if it hasn't started yet..
                            if (mHero.deathDelay == 0)
                            {
                                // delay not started yet, set it to 100
                                mHero.deathDelay = 100;
                            }
                            // once it's done..
                            else if (mHero.deathDelay == 1)
                            {
                                // stop dying
                                heroDying = false;
                                // Reached after the hero's animation sits on frame 7 and
                                // deathDelay has counted down from 100 to 1, about 100 updates of
                                // lying still. heroDying is cleared and heroDied set before the
                                // branch below.
                                heroDied = true;
                                // if there are any lives left, reset the level, else send them to the game over screen
                                if (mLives >= 0)
                                {
                                    // Lives are already decremented at the moment of death, so
                                    // mLives >= 0 means a life remains; resetLevel rebuilds the
                                    // map and robots but keeps score and level.
                                    resetLevel();
                                }
                                else
                                {
                                    // The game-over screen is added before this screen exits, and
                                    // the return stops any more work on a screen that is leaving.
                                    ScreenManager.AddScreen(new GameOverScreen(), null);
                                    ExitScreen();
                                    return;
                                }
                            }
                            // if not, just keep depleting..
                            else
                            {
                                // Setting delay to 4 and frame to 7 on each of these updates stops
                                // moveHero, which runs later in this update, from moving the
                                // animation off the last death frame.
                                mHero.deathDelay -= 1;
                                // reset delay
                                mHero.delay = 4;
                                // reset back to last frame of hero lying down
                                mHero.frame = 7;
                            }
                        }
                    }

                    // check if robots hit any walls..
                    checkRobotWall();
                    // check if robots hit any hero shots..
                    checkRobotShots();
                    // check if robots hit each other..
                    checkRobotRobot();
                    // check if robots killed hero..
                    checkRobotHero();

                    // check for shots hitting walls..
                    checkShotWall();
                    // check for hero shots hitting robot shots..
                    checkShotShots();

                    // check to see if otto killed hero..
                    checkOttoHero();
                    // check if otto killed any robots..
                    checkOttoRobots();
                    // check if otto is dead..
                    checkOttoShots();

                    // move hero..
                    moveHero();
                    // move robots..
                    moveRobots();
                    // shoot!
                    shootRobots();

                    // do otto stuff..yanknow
                    moveOtto();
                    // Counts down only while a spawn is pending. nextLevel and resetLevel refill
                    // it and clear Otto, so Otto appears once per map or per life.
                    if (ottoDelay > 0)
                    {
                        ottoDelay--;
                        if (ottoDelay == 0)
                        {
                            // Otto appears at the hero's spawn point and at the level's speed, and
                            // starts chasing on the same update.
                            mOtto.Spawn(mHero.spawnPosition);
                            // moveOtto moves Otto one step each time this countdown reaches zero,
                            // so a smaller ottoSpeedDelay[level] means a faster Otto.
                            mOtto.ottoMoveDelay = mOtto.ottoSpeedDelay[level];
                            ottoT.Play();
                            mOtto.Chase(mHero);
                        }
                    }
                    
                    // make the floor change..
                    MakeFloorColor(gameTime);
                    // update shots..
                    updateShots();

                    // Runs the base screen logic after all gameplay work for this update.
                    base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
                }
                else // bossTime
                {
                    // check if he's offscreen..
                    if (mHero.offScreen())
                    {
                        // In the boss arena, leaving the screen does not end the level; the hero
                        // is just put back at the spawn point.
                        mHero.Reset();
                    }

                    // check if otto is exploding..
                    if (bOtto.ottoBooming)
                    {
                        // ottoBooming works as a one-shot signal from the boss: it is cleared here
                        // so the explosion sound plays once.
                        bOtto.ottoBooming = false;
                        ottoBoomFX.Play();
                    }

                    // play the dying otto prophesy!
                    if (!ottoTaunting)
                    {
                        // ottoTaunting latches the boss line so it plays once. resetLevel clears
                        // it, so the line plays again after each death.
                        bossT.Play();
                        ottoTaunting = true;
                    }

                    // same hero stuff..
                    if (!heroDied && !heroDying)
                    {
                        // The boss fight uses the same wall and shot death checks as normal
                        // levels.
                        checkHeroWall();
                        checkHeroShots();
                    }

                    // Same death timeline as the normal branch: hold frame 7 for about 100
                    // updates, then reset the arena or end the game.
                    if (heroDying)
                    {
                        if (mHero.frame == 7)
                        {
                            if (mHero.deathDelay == 0)
                            {
                                mHero.deathDelay = 100;
                            }
                            else if (mHero.deathDelay == 1)
                            {
                                heroDying = false;
                                heroDied = true;
                                if (mLives >= 0)
                                {
                                    resetLevel();
                                }
                                else
                                {
                                    ScreenManager.AddScreen(new GameOverScreen(), null);
                                    ExitScreen();
                                    return;
                                }
                            }
                            else
                            {
                                mHero.deathDelay -= 1;
                                mHero.delay = 4;
                                mHero.frame = 7;
                            }
                        }
                    }
                    // The hero still moves in the boss fight, but no robot or Otto logic runs in
                    // this branch.
                    moveHero();


                    // rain babies

                    if (!bOtto.isAlive && bOtto.boom)
                    {
                        // Runs on the update after the boss is dead with boom set, and boom is
                        // cleared at the end, so the four spawns are made once. Each starts on one
                        // 16-pixel quarter of the 32x32 boss and moves diagonally away from its
                        // centre: the top-left one goes up-left, the bottom-right one down-right.
                        ottoSpawnsInit();
                        ottoSpawns[0].x = bOtto.x;
                        ottoSpawns[0].y = bOtto.y;
                        ottoSpawns[0].dX = -1;
                        ottoSpawns[0].dY = -1;

                        ottoSpawns[1].x = bOtto.x + 16;
                        ottoSpawns[1].y = bOtto.y;
                        ottoSpawns[1].dX = 1;
                        ottoSpawns[1].dY = -1;

                        ottoSpawns[2].x = bOtto.x;
                        ottoSpawns[2].y = bOtto.y + 16;
                        ottoSpawns[2].dX = -1;
                        ottoSpawns[2].dY = 1;

                        ottoSpawns[3].x = bOtto.x + 16;
                        ottoSpawns[3].y = bOtto.y + 16;
                        ottoSpawns[3].dX = 1;
                        ottoSpawns[3].dY = 1;

                        bOtto.boom = false;
                    }

                    // While the boss lives it bounces, moves, takes shot hits, can kill the hero
                    // on contact and fires; its spawns are handled only after it dies.
                    if (bOtto.isAlive)
                    {
                        bOtto.bounce();
                        moveBossOtto();
                        checkBossOttoShots();
                        checkBossOttoHero();
                        shootBossOtto();
                    }
                    else
                    {
                        // Removing while walking forward needs the i-- so the element that slides
                        // into slot i is not skipped.
                        for (int i = 0; i < ottoSpawns.Count; i++)
                        {
                            ottoSpawns[i].bounce();
                            ottoSpawns[i].Move();
                            if (!ottoSpawns[i].isAlive)
                            {
                                ottoSpawns.RemoveAt(i);
                                i--;
                            }
                        }

                        checkBossOttoSpawnsHero();
                        checkBossOttoSpawnsShots();

                        // With the boss dead and every spawn gone, the fight is won: the hero is
                        // parked with no motion at (150, 150), and the credits screen replaces
                        // this one.
                        if (ottoSpawns.Count == 0)
                        {
                            mHero.dX = 0;
                            mHero.dY = 0;
                            mHero.x = 150;
                            mHero.y = 150;
                            ScreenManager.AddScreen(new CreditsScreen(), null);
                            ExitScreen();
                            return;
                        }
                    }

                    // Shot clean-up runs in both boss states. checkHeroShots runs a second time
                    // here, after the boss and spawns have fired this update.
                    checkShotShots();
                    checkShotWall();
                    checkHeroShots();

                    MakeFloorColor(gameTime);
                    updateShots();

                    base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
                }
            }
            
            
        }

        /// <summary>
        /// Four colours follow sine waves of game time, each mapped from -1..1 to a lerp of 0..1.
        /// time is seconds times 2, so the floor and HUD use sin(4t) and pulse together in about
        /// 1.57 seconds, the walls use sin(6t) in about 1.05 seconds and the ring uses sin(5t) in
        /// about 1.26 seconds. At t = 0 every lerp is 0.5, halfway between its two colours.
        /// </summary>
        private void MakeFloorColor(GameTime gameTime)
        {
            // First time is FLOOR COLOR
            double time = gameTime.TotalGameTime.TotalSeconds * 2.0f;
            float lerp = (float)((Math.Sin(time * 2.0f) + 1.0f) / 2.0f);

            floorColor = Color.Lerp(Color.White, Color.DarkBlue, lerp);

            // Second time is WALL COLOR
            lerp = (float)((Math.Sin(time * 3.0f) + 1.0f) / 2.0f);

            wallColor = Color.Lerp(Color.DarkBlue, Color.Blue, lerp);

            // Third time is HUD COLOR
            lerp = (float)((Math.Sin(time * 2) + 1.0f) / 2.0f);

            hudColor = Color.Lerp(Color.DarkBlue, Color.Cyan, lerp);

            // Fourth time is SPINNY RING COLOR
            lerp = (float)((Math.Sin(time * 2.5) + 1.0f) / 2.0f);

            ringColor = Color.Lerp(Color.Red, Color.Yellow, lerp);
        }

        /// <summary>
        /// Counts down the between-level pause. When it ends the bonus flag is dropped so the bonus
        /// text is not shown again; Draw also clears it once the pause is over.
        /// </summary>
        private void WaitScreenUpdate()
        {
            waitCounter--;

            if (waitCounter == 0)
            {
                printBonus = false;
            }
        }

        /// <summary>
        /// Called from Update once per gameplay update. It sets the hero's direction for this
        /// update only and may spawn a hero shot. It does nothing during the pause and ignores
        /// movement and fire while the hero is dying or dead.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (waitCounter > 0) return;
            
            if (input == null)
                throw new ArgumentNullException("input");

            // Look up inputs for the active player profile.
            int playerIndex = (int)ControllingPlayer.Value;

            // Keyboard and gamepad are both read for the controlling player, and either one can
            // drive each action.
            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];
            GamePadState gamePadState = input.CurrentGamePadStates[playerIndex];

            // Motion is cleared every update, so the hero moves only while a direction is held.
            mHero.dX = 0;
            mHero.dY = 0;

            if (!heroDying && !heroDied)
            {
                // UP is key UP, gamepad Y or down thumb forward
                if (keyboardState.IsKeyDown(Keys.Up) || gamePadState.IsButtonDown(Buttons.Y) || gamePadState.ThumbSticks.Left.Y > 0.25f)
                {
                    mHero.dY = -1;
                    mHero.dir = Direction.UP;
                }

                // DOWN is key DOWN or down thumb backward (gamepad A fires)
                if (keyboardState.IsKeyDown(Keys.Down) || gamePadState.ThumbSticks.Left.Y < -0.25f)
                {
                    // Tested after UP, so holding both gives down; likewise RIGHT is tested after
                    // LEFT and wins. One vertical and one horizontal input together give diagonal
                    // motion.
                    mHero.dY = 1;
                    mHero.dir = Direction.DOWN;
                }

                // LEFT is key LEFT, gamepad X or down thumb left
                if (keyboardState.IsKeyDown(Keys.Left) || gamePadState.IsButtonDown(Buttons.X) || gamePadState.ThumbSticks.Left.X < -0.25f)
                {
                    mHero.dX = -1;
                    mHero.dir = Direction.LEFT;
                }

                // RIGHT is key RIGHT, gamepad B or down thumb right
                if (keyboardState.IsKeyDown(Keys.Right) || gamePadState.IsButtonDown(Buttons.B) || gamePadState.ThumbSticks.Left.X > 0.25f)
                {
                    // The last direction tested sets dir, so a diagonal faces left or right for
                    // drawing and for a standing shot.
                    mHero.dX = 1;
                    mHero.dir = Direction.RIGHT;
                }

                // SHOOT is key SPACE hit A
                if (gamePadState.IsButtonDown(Buttons.A) || keyboardState.IsKeyDown(Keys.Space))
                {
                    // While fire is held, moveHero freezes the hero in place; only the
                    // invulnerability countdown keeps running.
                    heroShooting = true;
                    // Only one hero shot exists at a time: isShooting stays set until updateShots
                    // removes that shot and clears it on the owner.
                    if (!mHero.isShooting)
                    {
                        mHero.isShooting = true;
                        Shot newShot = new Shot();
                        newShot.Init();
                        newShot.Reset();
                        int shotX = mHero.dX;
                        int shotY = mHero.dY;
                        // A standing hero fires the way it faces; a moving hero fires along its
                        // current motion, diagonals included.
                        if (shotX == 0 && shotY == 0)
                        {
                            switch (mHero.dir)
                            {
                                case Direction.DOWN:
                                    shotY = 1;
                                    break;
                                case Direction.LEFT:
                                    shotX = -1;
                                    break;
                                case Direction.UP:
                                    shotY = -1;
                                    break;
                                case Direction.RIGHT:
                                    shotX = 1;
                                    break;
                            }
                        }

                        shootFX.Play();
                        newShot.Spawn(true, mHero.x, mHero.y, shotX, shotY, mHero);
                        shots.Add(newShot);
                    }
                }
                // heroShooting clears only when both the button and the key are up.
                if (gamePadState.IsButtonUp(Buttons.A) && keyboardState.IsKeyUp(Keys.Space))
                {
                    heroShooting = false;
                }
            }
        }

        /// <summary>
        /// Normal levels draw one of map1 to map25 (rng.Next(25) gives 0 to 24) and clone it, so
        /// the live map is a separate array from the template. The boss level always gets index 25
        /// and uses the static map26 array itself, with no copy.
        /// </summary>
        protected void mapInit()
        {
            if (!bossTime)
            {
                map = (int[,])maps.ElementAt(InsanityXGame.rng.Next(25)).Clone();
            }
            else
            {
                map = maps.ElementAt(25); // always use final boss map for boss level
            }
        }

        /// <summary>
        /// Builds a new robot list for the current map and level. It needs map and mHero set first,
        /// because the placement tests read both.
        /// </summary>
        private void robotsInit()
        {
            enemies = new List<Robot>();

            // just having a little self-preservation fun since bot chance to kill hero is actually more than just trying to kill the bot
            spawnDiff = InsanityXGame.rng.Next(10);
            // Example: a roll of 3 gives 20 - 3 = 17 robots, which is also the count nextLevel
            // multiplies for the bonus.
            botsSpawned = maxBots - spawnDiff;

            for (int i = 0; i < botsSpawned; i++)
            {
                Robot r = new Robot();
                // x lands in 16 to 238 and y in 16 to 148, so a 16-pixel robot's far corner stays
                // within column 15 and row 10 of the grid and never indexes past it.
                r.x = InsanityXGame.rng.Next(223) + 16;
                r.y = InsanityXGame.rng.Next(133) + 16;

                // Rerolls until the robot's box is free of solid cells and clear of the hero and
                // of robots already placed. There is no try limit; the loop ends only when a free
                // spot is found.
                while (botSpawnCheck(r) || botTooClose(r))
                {
                    r.x = InsanityXGame.rng.Next(223) + 16;
                    r.y = InsanityXGame.rng.Next(133) + 16;
                }

                r.isDead = false;
                r.halted = false;
                r.isShooting = false;
                r.delay = 4;
                // Both timers start at the level's AI delay, so no robot acts or fires before that
                // many updates.
                r.moveDelay = r.AIdelay[level];
                r.shotDelay = r.AIdelay[level];


                enemies.Add(r);
            }
        }

        /// <summary>
        /// Adds four fresh spawns; the caller then sets each one's position and direction by index
        /// 0 to 3.
        /// </summary>
        private void ottoSpawnsInit()
        {
            for (int i = 0; i < 4; i++)
            {
                BossOttoSpawns n = new BossOttoSpawns();
                n.Spawn();
                ottoSpawns.Add(n);
            }
        }

        /// <summary>
        /// Tests the four corners of the robot's 16x16 box, each mapped to its cell by dividing by
        /// 16. Example: a robot at (30, 40) probes cells (column 1, row 2) and (column 2, row 3)
        /// and the two mixed corners; any value below 49 makes the spot blocked.
        /// </summary>
        private bool botSpawnCheck(Robot r)
        {
            int x;
            int y;
            x = (int)Math.Floor((float)r.x / 16);
            y = (int)Math.Floor((float)r.y / 16);
            if (map[y, x] < 49)
                return true;

            x = (int)Math.Floor((float)(r.x + 15) / 16);
            y = (int)Math.Floor((float)(r.y + 15) / 16);
            if (map[y, x] < 49)
                return true;

            x = (int)Math.Floor((float)(r.x + 15) / 16);
            y = (int)Math.Floor((float)(r.y + 0) / 16);
            if (map[y, x] < 49)
                return true;

            x = (int)Math.Floor((float)(r.x + 0) / 16);
            y = (int)Math.Floor((float)(r.y + 15) / 16);
            if (map[y, x] < 49)
                return true;

            return false;
        }

        /// <summary>
        /// Two 16-pixel boxes overlap when both the x gap and the y gap are under 16, which is what
        /// each test here checks, first against the hero and then against every listed robot.
        /// </summary>
        private bool botTooClose(Robot r)
        {
            if ((Math.Abs(r.x - mHero.x) < 16) && (Math.Abs(r.y - mHero.y) < 16))
                return true;

            for (int i = 0; i < enemies.Count; i++)
            {
                if (r == enemies[i]) continue;
                if ((Math.Abs(r.x - enemies[i].x) < 16) && (Math.Abs(r.y - enemies[i].y) < 16))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Looks 6 pixels ahead of the robot's box in its heading and returns true if any probed
        /// cell is below 49. Diagonal headings are matched on dX and dY, cardinal ones on dir, and
        /// the branches are tried in this order, so a robot with dir UP moving up and right takes
        /// the UP branch. Dead robots and unmatched headings return false.
        /// </summary>
        private bool botWallWalk(Robot r)
        {
            if (r.isDead) return false;

            int x;
            int y;
            // The look-ahead distance in pixels: probes sit 6 pixels beyond the edge the robot is
            // moving toward.
            int tinyBot = 6;

            // Up-left probes the top edge 6 pixels up, the left edge 6 pixels left, and the box
            // shifted up and left to catch corners.
            if (r.dX == -1 && r.dY == -1)
            {
                x = (int)Math.Floor((float)r.x / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + 15) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + 0) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;
            }
            else if (r.dir == Direction.UP)
            {
                // Straight up only needs the two top corners moved 6 pixels up.
                x = (int)Math.Floor((float)r.x / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + 15) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;
            }
            else if (r.dX == 1 && r.dY == -1)
            {
                // Up-right mirrors up-left: top edge 6 up, right edge 6 right (x + 21), and the
                // shifted corner.
                x = (int)Math.Floor((float)r.x / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + 15) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + 0) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y - tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;
            }
            else if (r.dir == Direction.LEFT)
            {
                // Straight left probes the two left corners 6 pixels left.
                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + 0) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + 15) / 16);
                if (map[y, x] < 49)
                    return true;
            }
            else if (r.dir == Direction.RIGHT)
            {
                // Straight right probes 6 pixels past the right edge, at x + 21.
                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + 0) / 16);
                if (map[y, x] < 49)
                    return true;
            }
            else if (r.dir == Direction.DOWN)
            {
                // Straight down probes 6 pixels below the bottom edge, at y + 21.
                x = (int)Math.Floor((float)(r.x + 15) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + 0) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;
            }
            else if (r.dX == -1 && r.dY == 1)
            {
                // Down-left probes the bottom edge 6 down, the left edge 6 left, and the box
                // shifted down and left.
                x = (int)Math.Floor((float)(r.x + 15) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + 0) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + 0) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x - tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + 15) / 16);
                if (map[y, x] < 49)
                    return true;
            }
            else if (r.dX == 1 && r.dY == 1)
            {
                // Down-right probes the bottom edge 6 down, the right edge 6 right, and the box
                // shifted down and right.
                x = (int)Math.Floor((float)(r.x + 15) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + 0) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + 0) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot + 15) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot) / 16);
                if (map[y, x] < 49)
                    return true;

                x = (int)Math.Floor((float)(r.x + tinyBot) / 16);
                y = (int)Math.Floor((float)(r.y + tinyBot + 15) / 16);
                if (map[y, x] < 49)
                    return true;
            }
            else
            {
                // A robot with no heading matched above, such as one standing still, is never
                // reported as about to hit a wall.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Runs when the hero leaves the screen. In order: pays the clear bonus, may raise the
        /// robot level and change music, clears shots, may switch to the boss fight, and otherwise
        /// loads a new map with new robots and a fresh Otto countdown. It sets the 120-update pause
        /// first, so the next level starts frozen.
        /// </summary>
        public void nextLevel()
        {
            waitCounter = 120;
            // The bonus is paid only if every robot is dead. Any survivor cancels both the points
            // and the bonus text.
            printBonus = true;

            foreach (Robot enemyBot in enemies)
            {
                if (!enemyBot.isDead) printBonus = false;
            }
            if (printBonus)
            {
                // Example: clearing 17 robots on level 2 pays 17 * 20 = 340 points, computed with
                // the level before any increase below.
                bonus = botsSpawned * (level * 10);
                addToScore(bonus);
            }

            // Robo-Level Incrementing

            if (score >= tnl[level])
            {
                // At most one level is gained per exit, whatever the score.
                level++;
                if (level > 7)
                {
                    // After level 7 the levels wrap to 1 and each threshold is rebased on the
                    // current score. Example: at 86000 points tnl[1] becomes 86750 and tnl[2]
                    // becomes 91000. tnl[0] is not touched.
                    for (int i = 1; i < tnl.Length; i++)
                    {
                        // makes how many points to get the next robot level not start all over again...
                        tnl[i] = origTnl[i] + score;
                    }
                    level = 1;
                }

                // end Robo-Level Incrementing
                if (InsanityXGame.useCD)
                {
                    // The new level's song starts only when the level changes; otherwise the
                    // current song keeps looping.
                    tune = content.Load<Song>(cdSongs[level + 1]);
                }
                else
                {
                    tune = content.Load<Song>(psgSongs[level + 1]);
                }
                MediaPlayer.Play(tune);
                MediaPlayer.IsRepeating = true;
            }

            // Dropping all shots here skips updateShots, so the hero's isShooting is reset by hand
            // or it could never fire again.
            shots.Clear();
            mHero.isShooting = false;

            // boss time get!
            if (InsanityXGame.bossable)
            {
                // Checked after the level logic, so one exit can start the level song and then
                // replace it with the boss song straight away.
                if (score >= 85000)
                {
                    bossTime = true;
                    if (InsanityXGame.useCD)
                    {
                        tune = content.Load<Song>(cdSongs[9]);
                    }
                    else
                    {
                        tune = content.Load<Song>(psgSongs[9]);
                    }
                    MediaPlayer.Play(tune);
                    MediaPlayer.IsRepeating = true;

                    // The boss arena gets no robots and no Otto countdown, and the early return
                    // skips the normal setup below.
                    mapInit();
                    mHero.Reset();
                    mOtto.isAlive = false;
                    return;
                }
            }

            // init stuff after new boss check
            mapInit();
            mHero.Reset();
            robotsInit();
            // spawnDiff is only read inside robotsInit, which has already used it.
            spawnDiff = 0;
            mOtto.isAlive = false;
            // Restarts Otto's countdown at the new level's value.
            ottoDelay = framesToOtto[level];
        }

        /// <summary>
        /// Restarts play after a death. It rolls a new random map rather than the same one, puts
        /// the hero back, removes Otto, respawns the boss and clears its spawns and all shots.
        /// Robots and the Otto countdown are rebuilt only outside the boss fight. Score, level and
        /// lives are kept.
        /// </summary>
        public void resetLevel()
        {
            waitCounter = 120;

            mapInit();
            mHero.Reset();
            mOtto.isAlive = false;
            ottoTaunting = false;
            bOtto.ottoBooming = false;
            bOtto.Spawn();
            ottoSpawns.Clear();
            shots.Clear();

            if (!bossTime)
            {
                robotsInit();
                spawnDiff = 0;
                ottoDelay = framesToOtto[level];
            }
        }

        /// <summary>
        /// Tests four points set 2 pixels in from each corner of the hero's 16x16 box, so the hero
        /// may overlap a wall by up to 2 pixels without harm. Example: a hero at x = 30 probes x 32
        /// and 43, both column 2.
        /// </summary>
        public void checkHeroWall()
        {
            bool hit = false;
            int x;
            int y;

            x = (int)Math.Floor((float)(mHero.x + 2) / 16);
            y = (int)Math.Floor((float)(mHero.y + 2) / 16);
            if (map[y, x] < 49)
                hit = true;

            x = (int)Math.Floor((float)(mHero.x + 13) / 16);
            y = (int)Math.Floor((float)(mHero.y + 13) / 16);
            if (map[y, x] < 49)
                hit = true;

            x = (int)Math.Floor((float)(mHero.x + 13) / 16);
            y = (int)Math.Floor((float)(mHero.y + 2) / 16);
            if (map[y, x] < 49)
                hit = true;

            x = (int)Math.Floor((float)(mHero.x + 2) / 16);
            y = (int)Math.Floor((float)(mHero.y + 13) / 16);
            if (map[y, x] < 49)
                hit = true;

            if (hit)
            {
                // While invulnerable, or with the invincible option, a wall pushes the hero back
                // two steps along this update's input and stops it, instead of killing it.
                if ((mHero.invuln > 0) || InsanityXGame.invincible)
                {
                    mHero.x -= 2 * mHero.dX;
                    mHero.y -= 2 * mHero.dY;
                    mHero.dX = 0;
                    mHero.dY = 0;
                }
                else
                {
                    // The life is taken when the death starts, not when the animation ends; Update
                    // then runs the death timeline from frame 0.
                    heroDying = true;
                    mHero.dir = Direction.DEAD;
                    mHero.frame = 0;
                    mLives--;
                    derezzed();
                }
            }
        }

        /// <summary>
        /// Any living robot whose 16x16 box corners touch a cell below 49 is destroyed, and the
        /// player is paid 10 points times the level.
        /// </summary>
        public void checkRobotWall()
        {
            int x;
            int y;
            bool hit;
            foreach (Robot enemyBot in enemies)
            {
                if (enemyBot.isDead) continue;

                hit = false;
                x = (int)Math.Floor((float)enemyBot.x / 16);
                y = (int)Math.Floor((float)enemyBot.y / 16);
                if (map[y, x] < 49)
                    hit = true;

                x = (int)Math.Floor((float)(enemyBot.x + 15) / 16);
                y = (int)Math.Floor((float)(enemyBot.y + 15) / 16);
                if (map[y, x] < 49)
                    hit = true;

                x = (int)Math.Floor((float)(enemyBot.x + 15) / 16);
                y = (int)Math.Floor((float)(enemyBot.y + 0) / 16);
                if (map[y, x] < 49)
                    hit = true;

                x = (int)Math.Floor((float)(enemyBot.x + 0) / 16);
                y = (int)Math.Floor((float)(enemyBot.y + 15) / 16);
                if (map[y, x] < 49)
                    hit = true;

                if (hit)
                {
                    enemyBot.isDead = true;
                    enemyBot.dir = Direction.DEAD;
                    enemyBot.frame = 0;
                    explodeFX.Play();
                    addToScore(10 * level);
                }
            }
        }

        /// <summary>
        /// Checks each pair of living robots once (r2 starts after r). Overlapping robots both
        /// explode and pay twice the single-kill score.
        /// </summary>
        public void checkRobotRobot()
        {
            for (int r = 0; r < enemies.Count - 1; r++)
            {
                for (int r2 = r + 1; r2 < enemies.Count; r2++)
                {
                    Robot bot1, bot2;
                    bot1 = enemies[r];
                    bot2 = enemies[r2];
                    if (bot2.isDead || bot1.isDead) continue;
                    Rectangle r1 = new Rectangle(bot1.x, bot1.y, 16, 16);
                    Rectangle r3 = new Rectangle(bot2.x, bot2.y, 16, 16);
                    if (r1.Intersects(r3))
                    {
                        bot1.isDead = true;
                        bot1.dir = Direction.DEAD;
                        bot1.frame = 0;
                        explodeFX.Play();
                        bot2.isDead = true;
                        bot2.dir = Direction.DEAD;
                        bot2.frame = 0;
                        explodeFX.Play();
                        addToScore(10 * level * 2); // extra points for double robot kill!
                    }
                }
            }
        }

        /// <summary>
        /// Finds the leading point of each shot's 16x16 sprite from its direction (for example DOWN
        /// uses x + 8, y + 15) and marks the shot dead when that point is in a cell below 49.
        /// updateShots removes it later in the same update.
        /// </summary>
        public void checkShotWall()
        {
            Point p;
            int x;
            int y;
            foreach (Shot a in shots)
            {
                p = new Point(a.x, a.y);
                switch (a.dir) // get position of front of shot
                {
                    case Direction.DOWN:
                        p.X = p.X + 8;
                        p.Y = p.Y + 15;
                        break;
                    case Direction.LEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 8;
                        break;
                    case Direction.UP:
                        p.X = p.X + 8;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.RIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 8;
                        break;
                    case Direction.DOWNLEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 15;
                        break;
                    case Direction.UPLEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.UPRIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.DOWNRIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 15;
                        break;
                }
                x = (int)Math.Floor((float)p.X / 16);
                y = (int)Math.Floor((float)p.Y / 16);
                if (map[y, x] < 49)
                {
                    a.isDead = true;
                }
            }
        }

        /// <summary>
        /// Uses a 13x13 hero box against a 14x14 robot box. A touching robot always explodes and
        /// scores. If the hero is invulnerable or invincible, the method returns at that point, so
        /// later robots are not tested this update.
        /// </summary>
        public void checkRobotHero()
        {
            if (heroDying) return;
            
            Rectangle r1 = new Rectangle(mHero.x, mHero.y, 13, 13);
            for (int r = 0; r < enemies.Count; r++)
            {
                Robot bot1 = enemies[r];
                if (bot1.isDead) continue;
                Rectangle r2 = new Rectangle(bot1.x, bot1.y, 14, 14);
                if (r2.Intersects(r1))
                {
                    bot1.isDead = true;
                    bot1.dir = Direction.DEAD;
                    bot1.frame = 0;
                    explodeFX.Play();
                    addToScore(10 * level);
                    if (mHero.invuln > 0) return;
                    if (InsanityXGame.invincible) return;
                    heroDying = true;
                    mHero.dir = Direction.DEAD;
                    mHero.frame = 0;                    
                    mLives--;
                    derezzed();
                }
            }
        }

        /// <summary>
        /// Tests the leading point of every shot against each living robot's box. There is no owner
        /// filter, so robot and boss shots can destroy robots too. A hit pays 10 times the level
        /// and kills both robot and shot.
        /// </summary>
        public void checkRobotShots()
        {
            Point p;
            foreach (Robot enemyBot in enemies)
            {
                if (enemyBot.isDead) continue;
                foreach (Shot s in shots)
                {
                    p = new Point(s.x, s.y);
                    switch (s.dir) // get position of front of shot
                    {
                        case Direction.DOWN:
                            p.X = p.X + 8;
                            p.Y = p.Y + 15;
                            break;
                        case Direction.LEFT:
                            p.X = p.X + 0;
                            p.Y = p.Y + 8;
                            break;
                        case Direction.UP:
                            p.X = p.X + 8;
                            p.Y = p.Y + 0;
                            break;
                        case Direction.RIGHT:
                            p.X = p.X + 15;
                            p.Y = p.Y + 8;
                            break;
                        case Direction.DOWNLEFT:
                            p.X = p.X + 0;
                            p.Y = p.Y + 15;
                            break;
                        case Direction.UPLEFT:
                            p.X = p.X + 0;
                            p.Y = p.Y + 0;
                            break;
                        case Direction.UPRIGHT:
                            p.X = p.X + 15;
                            p.Y = p.Y + 0;
                            break;
                        case Direction.DOWNRIGHT:
                            p.X = p.X + 15;
                            p.Y = p.Y + 15;
                            break;
                    }


                    // XNA Rectangle.Contains includes the left and top edges and excludes the
                    // right and bottom, so this covers x to x + 15, matching the 16-pixel sprite.
                    Rectangle r = new Rectangle(enemyBot.x, enemyBot.y, 16, 16);
                                         
                    if (r.Contains(p))
                    {
                        enemyBot.isDead = true;
                        enemyBot.dir = Direction.DEAD;
                        enemyBot.frame = 0;
                        addToScore(10 * level);
                        explodeFX.Play();
                        s.isDead = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only shots not owned by the hero are tested. Invulnerability, the invincible option or
        /// an ongoing death skip the whole check.
        /// </summary>
        public void checkHeroShots()
        {
            if (mHero.invuln > 0) return;
            if (heroDying) return;
            if (InsanityXGame.invincible) return;

            Point p;
            foreach (Shot s in shots)
            {
                if (s.Owner is Hero) continue;
                p = new Point(s.x, s.y);
                switch (s.dir) // get position of front of shot
                {
                    case Direction.DOWN:
                        p.X = p.X + 8;
                        p.Y = p.Y + 15;
                        break;
                    case Direction.LEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 8;
                        break;
                    case Direction.UP:
                        p.X = p.X + 8;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.RIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 8;
                        break;
                    case Direction.DOWNLEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 15;
                        break;
                    case Direction.UPLEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.UPRIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.DOWNRIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 15;
                        break;
                }

                    // A 13x13 box from the hero's top-left, the same size used by checkRobotHero.
                    Rectangle r = new Rectangle(mHero.x, mHero.y, 13, 13);
                    if (r.Contains(p))
                    {
                        s.isDead = true;
                        if (!heroDying)
                        {
                            heroDying = true;
                            mHero.dir = Direction.DEAD;
                            mHero.frame = 0;
                            mLives--;
                            derezzed();
                        }
                    }
                
            }
        }

        /// <summary>
        /// Matches each hero shot against each non-hero shot. The leading point of the enemy shot
        /// must fall in a 4x4 box at the hero shot's leading point, that is 0 to 3 pixels right of
        /// and below it. Both shots die and each match pays 500 points. The list is only read here,
        /// so the nested foreach loops over it are allowed.
        /// </summary>
        public void checkShotShots()
        {
            Point p1, p2;
            foreach (Shot shot1 in shots)
            {
                if (shot1.Owner is Hero)
                {
                    p1 = new Point(shot1.x, shot1.y);
                    switch (shot1.dir) // get position of front of shot
                    {
                        case Direction.DOWN:
                            p1.X = p1.X + 8;
                            p1.Y = p1.Y + 15;
                            break;
                        case Direction.LEFT:
                            p1.X = p1.X + 0;
                            p1.Y = p1.Y + 8;
                            break;
                        case Direction.UP:
                            p1.X = p1.X + 8;
                            p1.Y = p1.Y + 0;
                            break;
                        case Direction.RIGHT:
                            p1.X = p1.X + 15;
                            p1.Y = p1.Y + 8;
                            break;
                        case Direction.DOWNLEFT:
                            p1.X = p1.X + 0;
                            p1.Y = p1.Y + 15;
                            break;
                        case Direction.UPLEFT:
                            p1.X = p1.X + 0;
                            p1.Y = p1.Y + 0;
                            break;
                        case Direction.UPRIGHT:
                            p1.X = p1.X + 15;
                            p1.Y = p1.Y + 0;
                            break;
                        case Direction.DOWNRIGHT:
                            p1.X = p1.X + 15;
                            p1.Y = p1.Y + 15;
                            break;
                    }

                    foreach (Shot shot2 in shots)
                    {
                        if (shot2.Owner is Hero) continue;
                        p2 = new Point(shot2.x, shot2.y);
                        switch (shot2.dir) // get position of front of shot
                        {
                            case Direction.DOWN:
                                p2.X = p2.X + 8;
                                p2.Y = p2.Y + 15;
                                break;
                            case Direction.LEFT:
                                p2.X = p2.X + 0;
                                p2.Y = p2.Y + 8;
                                break;
                            case Direction.UP:
                                p2.X = p2.X + 8;
                                p2.Y = p2.Y + 0;
                                break;
                            case Direction.RIGHT:
                                p2.X = p2.X + 15;
                                p2.Y = p2.Y + 8;
                                break;
                            case Direction.DOWNLEFT:
                                p2.X = p2.X + 0;
                                p2.Y = p2.Y + 15;
                                break;
                            case Direction.UPLEFT:
                                p2.X = p2.X + 0;
                                p2.Y = p2.Y + 0;
                                break;
                            case Direction.UPRIGHT:
                                p2.X = p2.X + 15;
                                p2.Y = p2.Y + 0;
                                break;
                            case Direction.DOWNRIGHT:
                                p2.X = p2.X + 15;
                                p2.Y = p2.Y + 15;
                                break;
                        }

                        Rectangle r = new Rectangle(p1.X, p1.Y, 4, 4);

                        if (r.Contains(p2))
                        {
                            shot1.isDead = true;
                            shot2.isDead = true;
                            addToScore(500);
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Contact with a living Otto kills the hero unless invulnerable or invincible. Otto itself
        /// is never hurt.
        /// </summary>
        public void checkOttoHero()
        {
            if (!mOtto.isAlive) return;
            if (heroDying) return;
            if (InsanityXGame.invincible) return;
            Rectangle r1 = new Rectangle(mHero.x, mHero.y, 14, 14);
            Rectangle r2 = new Rectangle(mOtto.x, mOtto.y, 14, 14);
            if (heroDying) return;            
            if (r2.Intersects(r1))
            {
                if (mHero.invuln > 0) return;
                heroDying = true;
                mHero.dir = Direction.DEAD;
                mHero.frame = 0;
                mLives--;
                derezzed();
            }
        }

        /// <summary>
        /// Shots whose leading point enters Otto's box are destroyed with an explosion sound, but
        /// Otto's state is not changed here. There is no owner filter, so robot shots are absorbed
        /// as well.
        /// </summary>
        public void checkOttoShots()
        {
            if (!mOtto.isAlive) return;
            Point p;
            foreach (Shot s in shots)
            {
                p = new Point(s.x, s.y);
                switch (s.dir) // get position of front of shot
                {
                    case Direction.DOWN:
                        p.X = p.X + 8;
                        p.Y = p.Y + 15;
                        break;
                    case Direction.LEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 8;
                        break;
                    case Direction.UP:
                        p.X = p.X + 8;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.RIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 8;
                        break;
                    case Direction.DOWNLEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 15;
                        break;
                    case Direction.UPLEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.UPRIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.DOWNRIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 15;
                        break;
                }

                Rectangle r = new Rectangle(mOtto.x, mOtto.y, 16, 16);
                if (r.Contains(p))
                {
                    s.isDead = true;
                    explodeFX.Play();
                }
            }
        }

        /// <summary>
        /// A living Otto destroys any robot it overlaps, and each such kill still pays the player
        /// 10 times the level.
        /// </summary>
        public void checkOttoRobots()
        {
            if (!mOtto.isAlive) return;
            Rectangle r1 = new Rectangle(mOtto.x, mOtto.y, 16, 16);
            for (int r = 0; r < enemies.Count; r++)
            {
                Robot bot1 = enemies[r];
                if (bot1.isDead) continue;
                Rectangle r2 = new Rectangle(bot1.x, bot1.y, 16, 16);
                if (r2.Intersects(r1))
                {
                    explodeFX.Play();
                    bot1.isDead = true;
                    bot1.dir = Direction.DEAD;
                    bot1.frame = 0;
                    addToScore(10 * level);
                }
            }
        }

        /// <summary>
        /// Moves every shot, then removes the ones that left the screen or were marked dead by this
        /// update's collision checks. Clearing isShooting on the owner is what lets the hero or
        /// that robot fire again. The i-- keeps the walk correct after each removal.
        /// </summary>
        private void updateShots()
        {
            for (int i = 0; i < shots.Count(); i++)
            {
                Shot s = shots[i];
                s.Move();
                if (s.offScreen() || s.isDead)
                {
                    s.Owner.isShooting = false;
                    if (s.Owner is Hero) heroShooting = false;
                    s.Reset();
                    shots.Remove(s);
                    i--;
                }
            }
        }

        /// <summary>
        /// Otto turns toward the hero on every update but only steps when its countdown reaches
        /// zero, then refills it from ottoSpeedDelay[level].
        /// </summary>
        public void moveOtto()
        {
            if (!mOtto.isAlive) return;
            mOtto.Chase(mHero);
            mOtto.ottoMoveDelay--;
            if (mOtto.ottoMoveDelay == 0)
            {
                mOtto.ottoMoveDelay = mOtto.ottoSpeedDelay[level];
                mOtto.Move();
            }
        }

        /// <summary>
        /// The boss steps when its countdown reaches zero. The refill gets shorter as health drops,
        /// and later tests override earlier ones: health 12 gives 3, then 2.
        /// </summary>
        public void moveBossOtto()
        {
            bOtto.bOttoMoveDelay--;
            if (bOtto.bOttoMoveDelay == 0)
            {
                if (bOtto.health <= 25) bOtto.bOttoMoveDelay = 3;
                if (bOtto.health <= 15) bOtto.bOttoMoveDelay = 2;
                if (bOtto.health <= 10) bOtto.bOttoMoveDelay = 1;
                bOtto.Move();
            }
        }

        /// <summary>
        /// While fire is held, the hero stands still and only the invulnerability countdown runs.
        /// Otherwise the animation moves one frame every 4 updates, and then, unless the hero is
        /// hit, dying or dead, the hero moves one pixel per axis per update and shows frame 0 when
        /// idle. The frame still advances while dying, which is what plays the death frames 0 to 7.
        /// </summary>
        public void moveHero()
        {
            if (heroShooting)
            {
                if (mHero.invuln > 0) mHero.invuln -= 1;
            }
            else
            {
                mHero.delay--;
                if (mHero.delay == 0)
                {
                    mHero.frame++;
                    mHero.frame %= 8;
                    mHero.delay = 4;
                }

                if (heroDied) return;
                if (heroDying) return;
                if (heroHit) return;
                if (mHero.invuln > 0) mHero.invuln -= 1;
                mHero.x += mHero.dX;
                mHero.y += mHero.dY;
                if (mHero.dX == 0 && mHero.dY == 0)
                {
                    mHero.frame = 0;
                }
            }
        }

        /// <summary>
        /// Dead robots advance one explosion frame every 4 updates. A robot that dies at frame 0
        /// reaches frame 7 after 28 updates, and the second loop then removes it. Living robots'
        /// walking frames are advanced in Update's AI loop instead.
        /// </summary>
        public void moveRobots()
        {
            Robot r;
            foreach (Robot a in enemies)
            {
                r = a;
                if (r.isDead)
                {

                    r.delay--;
                    if (r.delay == 0)
                    {
                        r.frame++;
                        r.frame %= 8;
                        r.delay = 4;
                    }
                }
            }

            for (int i = 0; i < enemies.Count; i++)
            {
                r = enemies[i];
                if (r.isDead && r.frame == 7)
                {
                    enemies.Remove(r);
                    i--;
                }
            }
        }

        /// <summary>
        /// A robot's fire countdown only runs while radar sees the hero. When it reaches zero, a
        /// robot with no shot in flight fires with chance AIshotpercent[level]/100 along the
        /// fireDir radar just set. Dead robots are skipped because radar returns false for them.
        /// </summary>
        public void shootRobots()
        {
            Shot s;
            int x;
            int y;
            foreach (Robot r in enemies)
            {
                if (radar(r))
                {
                    r.shotDelay--;
                    if (r.shotDelay == 0)
                    {
                        r.shotDelay = r.AIdelay[level];
                        // This test is strict, so a percent p fires with chance p/100, unlike the
                        // <= tests in the movement AI.
                        if (!r.isShooting && InsanityXGame.rng.Next(100) < r.AIshotpercent[level])
                        {
                            r.isShooting = true;
                            s = new Shot();
                            s.Init();
                            s.Reset();
                            // Turns fireDir into a unit step for the shot; any other direction
                            // leaves both at 0.
                            switch (r.fireDir)
                            {
                                case Direction.DOWN:
                                    y = 1;
                                    x = 0;
                                    break;
                                case Direction.LEFT:
                                    x = -1;
                                    y = 0;
                                    break;
                                case Direction.UP:
                                    y = -1;
                                    x = 0;
                                    break;
                                case Direction.RIGHT:
                                    x = 1;
                                    y = 0;
                                    break;
                                case Direction.DOWNLEFT:
                                    x = -1;
                                    y = 1;
                                    break;
                                case Direction.UPLEFT:
                                    x = -1;
                                    y = -1;
                                    break;
                                case Direction.UPRIGHT:
                                    x = 1;
                                    y = -1;
                                    break;
                                case Direction.DOWNRIGHT:
                                    x = 1;
                                    y = 1;
                                    break;
                                default:
                                    x = 0;
                                    y = 0;
                                    break;

                            }
                            shootFX.Play();
                            s.Spawn(false, r.x, r.y, x, y, r);
                            shots.Add(s);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Diagonals are tested first, using the centre offset dx, dy: a diagonal matches when |dx|
        /// and |dy| differ by less than 8. Example: bot at (100, 100), hero at (130, 126) gives dx
        /// = 30, dy = 26, a difference of 4, so DOWNRIGHT. Cardinal tests then need one of the
        /// hero's edges inside the bot's column or row and the hero wholly beyond it. Walls and
        /// distance are not considered.
        /// </summary>
        public bool radar(Robot bot) // returns true if robot can see the hero, and sets the direction to fire in based on position relative to hero
        {
            if (bot.dir == Direction.DEAD) return false;

            int heroRight = mHero.x + 15; // right is bigger
            int heroBottom = mHero.y + 15; // bottom is bigger
            int botRight = bot.x + 15; // right is bigger
            int botBottom = bot.y + 15; // bottom is bigger
            int botCenterX = bot.x + 8; // right is bigger
            int botCenterY = bot.y + 8; // bottom is bigger
            int heroCenterX = mHero.x + 8; // right is bigger
            int heroCenterY = mHero.y + 8; // bottom is bigger
            int deltaX = heroCenterX - botCenterX;
            int deltaY = heroCenterY - botCenterY;
            int diag = Math.Abs(deltaX) - Math.Abs(deltaY);

            if ((Math.Abs(diag) < 8) && deltaX > 0 && deltaY > 0)
            {
                bot.fireDir = Direction.DOWNRIGHT;
                return true;
            }

            if ((Math.Abs(diag) < 8) && deltaX < 0 && deltaY < 0)
            {
                bot.fireDir = Direction.UPLEFT;
                return true;
            }

            if ((Math.Abs(diag) < 8) && deltaX < 0 && deltaY > 0)
            {
                bot.fireDir = Direction.DOWNLEFT;
                return true;
            }

            if ((Math.Abs(diag) < 8) && deltaX > 0 && deltaY < 0)
            {
                bot.fireDir = Direction.UPRIGHT;
                return true;
            }

            // Example: bot at (100, 100) and hero at (95, 60). heroRight 110 lies between the
            // bot's centre 108 and right edge 115, and heroBottom 75 is above the bot, so the bot
            // fires UP. The diagonal tests fail first, since dx = -5 and dy = -40.
            if (heroRight >= botCenterX && heroRight <= botRight && heroBottom <= bot.y)
            {
                bot.fireDir = Direction.UP;
                return true;
            }

            if (mHero.x <= botCenterX && mHero.x >= bot.x && heroBottom <= bot.y)
            {
                bot.fireDir = Direction.UP;
                return true;
            }

            if (heroRight >= botCenterX && heroRight <= botRight && mHero.y >= botBottom)
            {
                bot.fireDir = Direction.DOWN;
                return true;
            }

            if (mHero.x <= botCenterX && mHero.x >= bot.x && mHero.y >= botBottom)
            {
                bot.fireDir = Direction.DOWN;
                return true;
            }

            if (heroBottom >= botCenterY && heroBottom <= botBottom && mHero.x >= botRight)
            {
                bot.fireDir = Direction.RIGHT;
                return true;
            }

            if (mHero.y <= botCenterY && mHero.y >= bot.y && mHero.x >= botRight)
            {
                bot.fireDir = Direction.RIGHT;
                return true;
            }

            if (heroBottom >= botCenterY && heroBottom <= botBottom && heroRight <= bot.x)
            {
                bot.fireDir = Direction.LEFT;
                return true;
            }

            if (mHero.y <= botCenterY && mHero.y >= bot.y && heroRight <= bot.x)
            {
                bot.fireDir = Direction.LEFT;
                return true;
            }

            return false;
        }

        /// <summary>
        /// During the pause only the bonus text can appear; otherwise map, score, lives, shots and
        /// hero are drawn, then robots and Otto or the boss and its spawns. Shots are drawn before
        /// the hero and enemies, so those sprites cover them.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin();

            if (waitCounter == 0)
            {
                // Clearing here as well as in WaitScreenUpdate makes sure the bonus never shows
                // once play resumes.
                printBonus = false;
                drawMap();
                printScore();
                showLives();
                drawShots();
                drawHero();
                if (!bossTime)
                {
                    drawRobots();
                    drawOtto();
                }
                else
                {
                    drawBigOtto();
                    drawOttoSpawns();
                }
            }
            else
            {
                if (printBonus)
                {
                    // Centred on x = 128 by subtracting half the measured width; only drawn when
                    // the last exit paid a bonus.
                    spriteBatch.DrawString(font, "Bonus: " + bonus.ToString(), new Vector2(128 - font.MeasureString("Bonus: " + bonus.ToString()).X / 2, 96), Color.White); // hora hora stupid.  going to put in print score since it's just being a pest in here since it's not really print score related... :)
                }
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }

        /// <summary>
        /// Sheet rows by direction are down 0, left 1, up 2, right 3 and explosion 4; diagonal
        /// headings fall back to row 0. The column is the robot's frame, and the sheet is picked by
        /// the current level.
        /// </summary>
        public void drawRobots()
        {
            Rectangle r;
            int y;
            Rectangle frame;
            foreach (Robot bot in enemies)
            {
                r = new Rectangle(bot.x, bot.y, 16, 16);
                y = 0;
                switch (bot.dir)
                {
                    case Direction.DOWN:
                        y = 0;
                        break;
                    case Direction.UP:
                        y = 2;
                        break;
                    case Direction.LEFT:
                        y = 1;
                        break;
                    case Direction.RIGHT:
                        y = 3;
                        break;
                    case Direction.DEAD:
                        y = 4;
                        break;
                }
                frame = new Rectangle(16 * bot.frame, 16 * y, 16, 16);
                spriteBatch.Draw(RobotTextures[level], r, frame, Color.White);
            }
        }

        /// <summary>
        /// Rows 0 to 3 are the walking directions; holding fire moves to rows 4 to 7 of the same
        /// sheet. A dying hero is drawn from the death sheet on row 0 instead.
        /// </summary>
        private void drawHero()
        {
            Rectangle r = new Rectangle(mHero.x, mHero.y, 16, 16);
            Rectangle frame;
            int y = 0;
            switch (mHero.dir)
            {
                case Direction.DOWN:
                    y = 0;
                    break;
                case Direction.UP:
                    y = 2;
                    break;
                case Direction.LEFT:
                    y = 1;
                    break;
                case Direction.RIGHT:
                    y = 3;
                    break;
                case Direction.DEAD:
                    y = 0;
                    break;
            }
            if (heroShooting)
            {
                frame = new Rectangle(16 * mHero.frame, 16 * (y + 4), 16, 16);
            }
            else
            {
                frame = new Rectangle(16 * mHero.frame, 16 * y, 16, 16);
            }
            // Overrides the frame chosen above; DEAD maps to row 0, so the death sheet plays its
            // frames along its first row.
            if (heroDying)
            {
                frame = new Rectangle(16 * mHero.frame, 16 * y, 16, 16);
                spriteBatch.Draw(death, r, frame, Color.White);
            }
            else
            {
                // Skipped on odd invuln counts, so an invulnerable hero blinks as the counter
                // falls; at 0 the hero is drawn every update.
                if (mHero.invuln % 2 == 0)
                {
                    spriteBatch.Draw(guy, r, frame, Color.White);
                }
            }
        }

        /// <summary>
        /// Each of the eight directions has its own row, 0 to 7, in the shot sheet; the column is
        /// the shot's frame.
        /// </summary>
        private void drawShots()
        {
            Rectangle r;
            int y;
            Rectangle frame;
            foreach (Shot s in shots)
            {
                r = new Rectangle(s.x, s.y, 16, 16);
                y = 0;
                switch (s.dir)
                {
                    case Direction.DOWN:
                        y = 0;
                        break;
                    case Direction.UP:
                        y = 2;
                        break;
                    case Direction.LEFT:
                        y = 1;
                        break;
                    case Direction.RIGHT:
                        y = 3;
                        break;
                    case Direction.DOWNLEFT:
                        y = 4;
                        break;
                    case Direction.UPLEFT:
                        y = 5;
                        break;
                    case Direction.UPRIGHT:
                        y = 6;
                        break;
                    case Direction.DOWNRIGHT:
                        y = 7;
                        break;
                }
                frame = new Rectangle(16 * s.frame, 16 * y, 16, 16);
                spriteBatch.Draw(lazer, r, frame, Color.White);
            }
        }

        /// <summary>
        /// Otto uses only the top row of its sheet, stepping across columns by frame.
        /// </summary>
        public void drawOtto()
        {
            if (mOtto.isAlive)
            {
                Rectangle r = new Rectangle(mOtto.x, mOtto.y, 16, 16);
                Rectangle frame = new Rectangle(16 * mOtto.frame, 0, 16, 16);
                spriteBatch.Draw(ottoTexture, r, frame, Color.White);
            }
        }

        /// <summary>
        /// Draws the 16x14 grid, one 16-pixel cell each. The cell value minus 1 picks a tile from
        /// sheets 8 tiles wide. Example: value 52 gives tile 51 at column 3, row 6, a frame at (48,
        /// 96). The tile range picks one of three draw styles.
        /// </summary>
        public void drawMap()
        {
            for (int x = 0; x < 16; x++)
            {
                for (int y = 0; y < 14; y++)
                {
                  int tile = map[y, x] - 1;
                    Rectangle r = new Rectangle(16 * (x), 16 * (y), 16, 16);
                    Rectangle frame = new Rectangle(16 * (tile % 8), 16 * (tile / 8), 16, 16);
                    // Tiles below 48, apart from 38 to 41, are drawn three times: the base tile,
                    // the same frame from wallTiles tinted with wallColor, and the wallTiles frame
                    // 96 pixels lower tinted with hudColor.
                    if  (tile < 48 && (tile < 38 || tile > 41))
                    {
                        spriteBatch.Draw(mapTiles, r, frame, Color.White);
                        spriteBatch.Draw(wallTiles, r, frame, wallColor);
                        frame.Y = frame.Y + 96; // draw the matching hud wall
                        spriteBatch.Draw(wallTiles, r, frame, hudColor);
                    }
                    else if (tile > 51 || tile > 37 && tile < 42)
                    {
                        // Reached for tiles 38 to 41 and tiles above 51, since && binds tighter
                        // than ||. They are drawn untinted.
                        spriteBatch.Draw(mapTiles, r, frame, Color.White);
                        if (tile > 51 && tile < 56)  // draw rings over walls that have special areas
                        {
                            // Tiles 52 to 55 get two extra layers taken 28 and 32 tiles further
                            // on. Example: tile 52 uses tiles 80 and 84, frames (0, 160) and (64,
                            // 160), tinted with floorColor and ringColor.
                            int sp1 = tile + 28;
                            int sp2 = tile + 32;
                            Rectangle sr1 = new Rectangle(16 * (sp1 % 8), 16 * (sp1 / 8), 16, 16); // ring inner
                            Rectangle sr2 = new Rectangle(16 * (sp2 % 8), 16 * (sp2 / 8), 16, 16); // ring outer
                            spriteBatch.Draw(mapTiles, r, sr1, floorColor); 
                            spriteBatch.Draw(mapTiles, r, sr2, ringColor);
                        }

                    }
                    else
                    {
                        // Tiles 48 to 51, cell values 49 to 52, are the only ones tinted with the
                        // pulsing floorColor.
                        spriteBatch.Draw(mapTiles, r, frame, floorColor);
                    }
                }
            }
        }

        /// <summary>
        /// Every score change goes through here so extra lives are counted. One life is granted per
        /// call, and 5000 is taken off the running total. Example: 4900 plus a 200-point kill
        /// reaches 5100, gives a life and leaves 100.
        /// </summary>
        public void addToScore(int points)
        {
            freeLifePoints += points; // 5000 points for a new life
            if (freeLifePoints >= 5000)
            {
                mLives++;
                freeLifePoints -= 5000;
                freeguyFX.Play();
            }
            score += points;
        }

        /// <summary>
        /// The origin is the text's full width, so the score is right-aligned at x = 112 and grows
        /// to the left.
        /// </summary>
        public void printScore()
        {
            Vector2 ScoreMeasureV = font.MeasureString(score.ToString());
            Vector2 ScoreMeasureVOrigin = new Vector2(ScoreMeasureV.X, 0);
            Vector2 ScorePosition = new Vector2(112, 202);

            spriteBatch.DrawString(font, score.ToString(), ScorePosition, Color.White, 0, ScoreMeasureVOrigin, 1, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Up to three lives are shown as icons stepping left from x = 232 (232, 216, 200). More
        /// than three show one icon at 200 and an "=N" count drawn at x = 232, with its origin set
        /// to the width of the number alone. Nothing is drawn at zero or fewer lives.
        /// </summary>
        public void showLives()
        {
            if (mLives <= 0) return;
            int livesX = 232;
            int livesY = 196;
            if (mLives <= 3)
            {
                for (int i = 0; i < mLives; i++)
                {
                    Rectangle r = new Rectangle(livesX - (i * 16), livesY, 16, 16);
                    Rectangle frame = new Rectangle(0, 0, 16, 16);
                    spriteBatch.Draw(lifeman, r, frame, Color.White);
                }
            }
            else
            {
                Rectangle r = new Rectangle(livesX - (2 * 16), livesY, 16, 16);
                Rectangle frame = new Rectangle(0, 0, 16, 16);
                spriteBatch.Draw(lifeman, r, frame, Color.White);

                Vector2 LivesMeasureV = font.MeasureString(mLives.ToString());
                Vector2 LivesMeasureVOrigin = new Vector2(LivesMeasureV.X, 0);
                Vector2 LivesPosition = new Vector2(livesX, 202);

                spriteBatch.DrawString(font, "=" + mLives.ToString(), LivesPosition, Color.White, 0, LivesMeasureVOrigin, 1, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// rng.Next(100) &lt;= 40 passes 41 times in 100. randomInt is 0 to 4, and the default case
        /// takes 4.
        /// </summary>
        public void taunty()
        {
            // p2k, noesc, diehere, exits, destroy
            int randomInt = InsanityXGame.rng.Next(5);

            if (InsanityXGame.rng.Next(100) <= 40 )
            {
                switch (randomInt)
                {
                    default:
                        destroyT.Play();
                        break;
                    case 0:
                        p2kT.Play();
                        break;
                    case 1:
                        noescT.Play();
                        break;
                    case 2:
                        diehereT.Play();
                        break;
                    case 3:
                        exitsT.Play();
                        break;
                }
            }
        }

        /// <summary>
        /// Called at each moment the hero starts dying: the death sound always plays, plus one
        /// taunt, fixed in the boss fight and a 50/50 pick otherwise.
        /// </summary>
        public void derezzed()
        {
            deathFX.Play();
            if (bossTime)
            {
                haT.Play();
            }
            else // done dying taunt order: ha, destroyed
            {
                int randomInt = InsanityXGame.rng.Next(2);

                switch (randomInt)
                {
                    default:
                        destroyedT.Play(); // took ha out of this sound at least
                        break;
                    case 0:
                        haT.Play();
                        break;
                }
            }
        }

        /// <summary>
        /// One of four exit taunts, picked evenly by rng.Next(4) (0 to 3).
        /// </summary>
        public void exitTaunt()
        {
            // taunt when winning the level
            int sayNo = InsanityXGame.rng.Next(4);
            switch (sayNo)
            {
                case 0:
                    cowardT.Play();
                    break;
                case 1:
                    noescT.Play();
                    break;
                case 2:
                    mneT.Play();
                    break;
                case 3:
                    exitsT.Play();
                    break;
            }
        }

        /// <summary>
        /// The boss is a 32x32 sprite on the top row of its sheet. While dying, the explosion sheet
        /// is drawn over it with the same frame.
        /// </summary>
        public void drawBigOtto()
        {
            if (bOtto.isAlive)
            {
                Rectangle r = new Rectangle(bOtto.x, bOtto.y, 32, 32);
                Rectangle frame = new Rectangle(32 * bOtto.frame, 0, 32, 32);
                spriteBatch.Draw(bigOttoTexture, r, frame, Color.White);

                if (bOtto.isDying)
                {
                    spriteBatch.Draw(bigOttoBoomTexture, r, frame, Color.White);
                }
            }
        }

        /// <summary>
        /// Drawn only after the boss is dead. A dying spawn shows the explosion sheet and a living
        /// one the Otto sheet, both using the same frame column.
        /// </summary>
        public void drawOttoSpawns()
        {
            if (bOtto.isAlive) return;
            Rectangle r;
            Rectangle frame;
            foreach (BossOttoSpawns o in ottoSpawns)
            {
                r = new Rectangle(o.x, o.y, 16, 16);
                frame = new Rectangle(16 * o.frame, 0, 16, 16);
                if (o.isDying)
                {
                    spriteBatch.Draw(ottoSpawnBoomTexture, r, frame, Color.White);
                }
                else if (o.isAlive)
                {
                    spriteBatch.Draw(ottoTexture, r, frame, Color.White);
                }
            }
        }

        /// <summary>
        /// Fires four shots at once from the boss's centre (x + 16, y + 16), either along the four
        /// axes or along the four diagonals. The reload length shrinks as health drops: 120, 60 or
        /// 30 updates at health 25, 15 and 10 or below.
        /// </summary>
        public void shootBossOtto()
        {
            // Drawn before the early returns, so the random sequence advances on every call, even
            // when the boss cannot fire.
            int randomShotPattern = InsanityXGame.rng.Next(2);
            if (bOtto.isDying) return;
            if (!bOtto.isAlive) return;
            // Counts down to a volley, which fires on the update the delay reaches zero; later
            // health tests override earlier ones when the delay is refilled.
            if (bOtto.bOttoShotDelay > 0)
            {
                bOtto.bOttoShotDelay--;
            }
            if (bOtto.bOttoShotDelay == 0)
            {
                shootFX.Play();
                if (bOtto.health <= 25) bOtto.bOttoShotDelay = 120;
                if (bOtto.health <= 15) bOtto.bOttoShotDelay = 60;
                if (bOtto.health <= 10) bOtto.bOttoShotDelay = 30;
                Shot s = new Shot(), s2 = new Shot(), s3 = new Shot(), s4 = new Shot();
               s.Init();
               s.Reset();
               s2.Init();
               s2.Reset();
               s3.Init();
               s3.Reset();
               s4.Init();
               s4.Reset();
               if (randomShotPattern == 0)
               {
                   // Pattern 0 is right, left, up and down; the other pattern is the four
                   // diagonals. All shots are owned by the boss, so checkBossOttoShots ignores
                   // them.
                   s.Spawn(false, bOtto.x + 16, bOtto.y + 16, 1, 0, bOtto);
                   s2.Spawn(false, bOtto.x + 16, bOtto.y + 16, -1, 0, bOtto);
                   s3.Spawn(false, bOtto.x + 16, bOtto.y + 16, 0, -1, bOtto);
                   s4.Spawn(false, bOtto.x + 16, bOtto.y + 16, 0, 1, bOtto);
               }
               else
               {
                   s.Spawn(false, bOtto.x + 16, bOtto.y + 16, 1, 1, bOtto);
                   s2.Spawn(false, bOtto.x + 16, bOtto.y + 16, -1, -1, bOtto);
                   s3.Spawn(false, bOtto.x + 16, bOtto.y + 16, 1, -1, bOtto);
                   s4.Spawn(false, bOtto.x + 16, bOtto.y + 16, -1, 1, bOtto);
               }

               shots.Add(s);
               shots.Add(s2);
               shots.Add(s3);
               shots.Add(s4);
           }
        }

        /// <summary>
        /// The boss kills the hero on contact unless it is dying or dead, or the hero is
        /// invulnerable or invincible. The 27x27 box starts at the boss's top-left, so the trim
        /// comes off its right and bottom edges.
        /// </summary>
        public void checkBossOttoHero()
        {
            if (bOtto.isDying || !bOtto.isAlive) return;
            if (InsanityXGame.invincible) return;
            Rectangle r1 = new Rectangle(mHero.x, mHero.y, 14, 14);
            Rectangle r2 = new Rectangle(bOtto.x, bOtto.y, 27, 27); // slighty smaller than actual otto to make it easier.. really wasn't he slighty smaller anyway?
            if (heroDying) return;
            if (r2.Intersects(r1))
            {
                if (mHero.invuln > 0) return;
                heroDying = true;
                mHero.dir = Direction.DEAD;
                mHero.frame = 0;
                mLives--;
                derezzed();
            }
        }

        /// <summary>
        /// Each living spawn, using a 12x12 box, kills the hero on contact. It returns as soon as
        /// the hero is dying or invulnerable, so the remaining spawns are not tested that update.
        /// </summary>
        public void checkBossOttoSpawnsHero()
        {
            if (InsanityXGame.invincible) return;
            Rectangle r1;
            Rectangle r2;
            foreach (BossOttoSpawns o in ottoSpawns)
            {
                if (o.isDying || !o.isAlive) continue;
                r1 = new Rectangle(mHero.x, mHero.y, 13, 13);
                r2 = new Rectangle(o.x, o.y, 12, 12);
                if (heroDying) return;
                if (r2.Intersects(r1))
                {
                    if (mHero.invuln > 0) return;
                    heroDying = true;
                    mHero.dir = Direction.DEAD;
                    mHero.frame = 0;
                    mLives--;
                    derezzed();
                }
            }
        }

        /// <summary>
        /// Only shots the boss did not fire can hurt it. Each hit calls hit(), kills the shot and
        /// plays an explosion.
        /// </summary>
        public void checkBossOttoShots()
        {
            if (bOtto.isDying || !bOtto.isAlive) return;
            Point p;
            Rectangle r2;
            foreach (Shot s in shots)
            {
                if (s.Owner is BossOtto) continue;

                p = new Point(s.x, s.y);
                switch (s.dir) // get position of front of shot
                {
                    case Direction.DOWN:
                        p.X = p.X + 8;
                        p.Y = p.Y + 15;
                        break;
                    case Direction.LEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 8;
                        break;
                    case Direction.UP:
                        p.X = p.X + 8;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.RIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 8;
                        break;
                    case Direction.DOWNLEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 15;
                        break;
                    case Direction.UPLEFT:
                        p.X = p.X + 0;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.UPRIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 0;
                        break;
                    case Direction.DOWNRIGHT:
                        p.X = p.X + 15;
                        p.Y = p.Y + 15;
                        break;
                }
                r2 = new Rectangle(bOtto.x, bOtto.y, 32, 32);
                
                if (r2.Contains(p))
                {
                    bOtto.hit();
                    s.isDead = true;
                    explodeFX.Play();
                }
            }
        }

        /// <summary>
        /// There is no owner filter here, so any shot, including the boss's leftover volleys, can
        /// hit a spawn and call its hit().
        /// </summary>
        public void checkBossOttoSpawnsShots()
        {
            Point p;
            Rectangle r2;
            foreach (BossOttoSpawns o in ottoSpawns)
            {
                if (o.isDying || !o.isAlive) continue;
                foreach (Shot s in shots)
                {
                    p = new Point(s.x, s.y);
                    switch (s.dir) // get position of front of shot
                    {
                        case Direction.DOWN:
                            p.X = p.X + 8;
                            p.Y = p.Y + 15;
                            break;
                        case Direction.LEFT:
                            p.X = p.X + 0;
                            p.Y = p.Y + 8;
                            break;
                        case Direction.UP:
                            p.X = p.X + 8;
                            p.Y = p.Y + 0;
                            break;
                        case Direction.RIGHT:
                            p.X = p.X + 15;
                            p.Y = p.Y + 8;
                            break;
                        case Direction.DOWNLEFT:
                            p.X = p.X + 0;
                            p.Y = p.Y + 15;
                            break;
                        case Direction.UPLEFT:
                            p.X = p.X + 0;
                            p.Y = p.Y + 0;
                            break;
                        case Direction.UPRIGHT:
                            p.X = p.X + 15;
                            p.Y = p.Y + 0;
                            break;
                        case Direction.DOWNRIGHT:
                            p.X = p.X + 15;
                            p.Y = p.Y + 15;
                            break;
                    }
                    r2 = new Rectangle(o.x, o.y, 16, 16);

                    if (r2.Contains(p))
                    {
                        o.hit();
                        s.isDead = true;
                        explodeFX.Play();
                    }
                }
            }
        }

        // the maps
        public static int[,] map1 = new int[,] { { 01, 02, 06, 03, 032, 07, 051, 052, 051, 052, 038, 06, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 017, 049, 050, 049, 050, 017, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 016, 051, 052, 051, 052, 016, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 035, 03, 03, 03, 03, 023, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 016, 051, 052, 051, 052, 016, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 025, 049, 050, 049, 050, 025, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 06, 03, 032, 07, 049, 052, 050, 052, 038, 06, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        /// <summary>
        /// Each layout is 14 rows of 16 values, read as map[row, column], and C# has no octal
        /// literals, so 032 is thirty-two. Collision code treats values below 49 as solid. In these
        /// layouts the border cells with values 49 and up, in the top and bottom middle and the
        /// middle of both sides, are where the hero can cross the edge and trigger nextLevel.
        /// </summary>
        public static int[,] map2 = new int[,] { { 01, 02, 06, 03, 032, 07, 051, 052, 051, 052, 038, 06, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 01, 02, 03, 048, 049, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 012, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 016, 050, 049, 050, 049, 050, 049, 017, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 025, 052, 051, 052, 051, 052, 051, 016, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 047, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 052, 09, 03, 033, 034, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 022, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };



        /// <summary>
        /// Loaded like the others through maps in Initialize; only its index in that list matters
        /// to mapInit, which clones it before use.
        /// </summary>
        public static int[,] map3 = new int[,] { { 01, 02, 06, 03, 032, 07, 051, 052, 051, 052, 038, 06, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 017, 049, 050, 049, 050, 049, 050, 049, 050, 017, 050, 049, 018 },
{ 051, 052, 051, 016, 051, 052, 051, 052, 051, 052, 051, 052, 016, 052, 051, 052 },
{ 049, 050, 049, 016, 049, 050, 049, 050, 049, 050, 049, 050, 016, 050, 049, 050 },
{ 051, 052, 051, 016, 051, 052, 051, 052, 051, 052, 051, 052, 016, 052, 051, 052 },
{ 049, 050, 049, 016, 049, 050, 049, 050, 049, 050, 049, 050, 016, 050, 049, 050 },
{ 037, 052, 051, 025, 051, 052, 051, 052, 051, 052, 051, 052, 025, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 06, 03, 032, 07, 049, 050, 049, 050, 038, 06, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map4 = new int[,] { { 01, 02, 06, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 010, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 013 },
{ 014, 052, 051, 017, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 016, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 025, 051, 052, 051, 01, 011, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 012, 013, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 019, 047, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 020, 034, 050, 049, 050, 017, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 016, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 025, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 022, 03, 032, 07, 049, 050, 049, 050, 038, 022, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map5 = new int[,] { { 01, 02, 06, 03, 032, 07, 051, 052, 051, 052, 038, 022, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 09, 03, 03, 03, 03, 03, 03, 048, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 09, 048, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 09, 048, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 09, 03, 03, 03, 03, 03, 03, 048, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 022, 03, 032, 07, 049, 050, 049, 050, 038, 022, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        /// <summary>
        /// Interior solid cells here use the same value family as the border, so drawMap renders
        /// them with the wall tints, and robots touching them explode in checkRobotWall.
        /// </summary>
        public static int[,] map6 = new int[,] { { 01, 02, 06, 03, 032, 07, 051, 052, 051, 052, 038, 06, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 09, 010, 011, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 09, 011, 050, 049, 050, 049, 050, 013, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 052, 016, 052, 051, 052, 051, 052, 025, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 020, 048, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 09, 011, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 017, 049, 050, 049, 050, 049, 050, 016, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 019, 051, 052, 051, 052, 051, 052, 020, 048, 051, 052, 051, 037 },
{ 015, 050, 049, 020, 021, 048, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 06, 03, 032, 07, 049, 050, 049, 050, 038, 022, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        /// <summary>
        /// Value 43 fills the interior blocks; it is below 49, so these cells stop the hero and
        /// robots like any wall, and drawMap draws tile 42 with the wall tints.
        /// </summary>
        public static int[,] map7 = new int[,] { { 01, 02, 06, 03, 032, 07, 051, 052, 051, 052, 038, 06, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 01, 011, 043, 043, 043, 043, 043, 043, 01, 011, 050, 049, 018 },
{ 051, 052, 051, 020, 034, 052, 043, 043, 043, 043, 051, 020, 034, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 043, 043, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 043, 043, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 01, 011, 050, 043, 043, 043, 043, 049, 01, 011, 050, 049, 050 },
{ 037, 052, 051, 020, 034, 043, 043, 043, 043, 043, 043, 020, 034, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 022, 03, 032, 07, 049, 050, 049, 050, 038, 022, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map8 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 06, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 050, 09, 03, 03, 048, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 09, 048, 043, 043, 09, 048, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 001, 011, 043, 043, 043, 043, 001, 011, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 020, 034, 043, 043, 043, 043, 020, 034, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 09, 048, 043, 043, 09, 048, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 09, 03, 03, 048, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 06, 03, 032, 07, 049, 050, 049, 050, 038, 06, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        /// <summary>
        /// No cell inside the border is below 49, so only the border limits movement and robot
        /// spawn spots.
        /// </summary>
        public static int[,] map9 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map10 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 043, 050, 049, 050, 049, 050, 049, 043, 049, 050, 049, 018 },
{ 051, 052, 051, 043, 051, 043, 051, 052, 051, 052, 043, 052, 043, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 043, 050, 049, 050, 049, 050, 049, 043, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 09, 03, 03, 03, 03, 048, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map11 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 050, 049, 043, 043, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 043, 051, 052, 043, 052, 051, 043, 051, 052, 043, 052, 051, 052 },
{ 049, 050, 043, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 043, 049, 050 },
{ 051, 052, 043, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 043, 051, 052 },
{ 049, 050, 049, 043, 049, 050, 043, 050, 049, 043, 049, 050, 043, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 043, 043, 052, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map12 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 043, 043, 050, 049, 050, 049, 050, 049, 043, 043, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 043, 051, 052, 051, 052, 043, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 043, 043, 050, 049, 050, 049, 050, 049, 043, 043, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 09, 03, 03, 03, 03, 048, 052, 051, 052, 051, 037 },
{ 014, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map13 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 043, 043, 052, 051, 052, 043, 043, 051, 043, 043, 052, 051, 052 },
{ 049, 050, 049, 043, 049, 043, 049, 043, 049, 050, 049, 043, 049, 050, 049, 050 },
{ 051, 052, 051, 043, 043, 052, 051, 043, 051, 052, 051, 043, 043, 052, 051, 052 },
{ 049, 050, 049, 043, 049, 050, 049, 043, 049, 050, 049, 043, 049, 050, 049, 050 },
{ 037, 052, 051, 043, 051, 052, 051, 052, 043, 043, 049, 043, 043, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        /// <summary>
        /// Changing any cell here changes both collision and drawing, since both read the same
        /// value; the clone taken by mapInit means edits to the live map never reach this template.
        /// </summary>
        public static int[,] map14 = new int[,] { { 01, 02, 032, 044, 032, 07, 051, 052, 051, 052, 038, 032, 044, 032, 10, 011 },
{ 012, 050, 049, 016, 049, 050, 049, 050, 049, 050, 049, 050, 016, 050, 049, 013 },
{ 014, 052, 051, 016, 051, 052, 017, 052, 051, 052, 051, 052, 016, 052, 051, 014 },
{ 018, 050, 049, 016, 049, 050, 016, 050, 049, 050, 049, 050, 016, 050, 049, 018 },
{ 051, 052, 051, 025, 051, 052, 016, 052, 051, 052, 051, 052, 025, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 025, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 017, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 017, 049, 050, 049, 050, 049, 016, 049, 050, 017, 050, 049, 050 },
{ 037, 052, 051, 016, 051, 052, 051, 052, 051, 016, 051, 052, 016, 052, 051, 037 },
{ 015, 050, 049, 016, 049, 050, 049, 050, 049, 025, 049, 050, 016, 050, 049, 014 },
{ 019, 052, 051, 016, 051, 052, 051, 052, 051, 052, 051, 052, 016, 052, 051, 047 },
{ 020, 021, 032, 05, 032, 07, 049, 050, 049, 050, 038, 032, 05, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map15 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 043, 043, 050, 049, 043, 043, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 043, 043, 043, 043, 043, 043, 043, 043, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 043, 043, 043, 043, 043, 043, 043, 043, 049, 050, 049, 050 },
{ 051, 052, 049, 052, 051, 043, 043, 043, 043, 043, 043, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 043, 043, 043, 043, 049, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 043, 043, 052, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map16 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 043, 051, 052, 051, 052, 051, 052, 051, 052, 043, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 01, 011, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 020, 034, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 043, 049, 050, 049, 050, 049, 050, 049, 050, 043, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map17 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 043, 043, 043, 043, 043, 052, 051, 043, 043, 043, 043, 043, 051, 014 },
{ 018, 050, 043, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 043, 049, 018 },
{ 051, 052, 043, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 043, 051, 052 },
{ 049, 050, 043, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 043, 049, 050 },
{ 037, 052, 043, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 043, 051, 037 },
{ 015, 050, 043, 043, 043, 043, 043, 050, 049, 043, 043, 043, 043, 043, 050, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map18 = new int[,] { { 01, 02, 06, 03, 032, 011, 051, 052, 051, 052, 038, 06, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 016, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 016, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 019, 049, 050, 049, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 020, 021, 03, 03, 03, 048, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 09, 03, 03, 03, 03, 011, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 052, 051, 052, 013, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 016, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 016, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 06, 07, 049, 050, 049, 050, 020, 06, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map19 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 01, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 012, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 016, 052, 051, 052, 051, 014 },
{ 020, 021, 022, 021, 022, 011, 049, 050, 049, 050, 018, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 012, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 018, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 037, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 019, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 01, 02, 032, 03, 036, 051, 052, 020, 021, 022, 011 },
{ 015, 050, 049, 050, 049, 012, 049, 050, 049, 050, 049, 050, 049, 050, 049, 013 },
{ 019, 052, 051, 052, 051, 016, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 034, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        /// <summary>
        /// The layouts differ only in the cells inside the border and a few border cells; the
        /// bottom two rows are the same in every map.
        /// </summary>
        public static int[,] map20 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 022, 010, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 013 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 015 },
{ 020, 021, 022, 03, 010, 011, 049, 050, 049, 050, 01, 02, 06, 03, 033, 034 },
{ 051, 052, 051, 052, 051, 025, 051, 052, 051, 052, 025, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 017, 049, 050, 049, 050, 017, 050, 049, 050, 049, 050 },
{ 01, 02, 06, 03, 033, 034, 051, 052, 051, 052, 020, 021, 06, 03, 033, 011 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 022, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 022, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map21 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 050, 049, 01, 011, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 052, 051, 012, 016, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 01, 03, 03, 03, 034, 020, 03, 03, 03, 011, 050, 049, 050 },
{ 051, 052, 051, 020, 03, 03, 03, 011, 01, 03, 03, 03, 034, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 016, 012, 050, 049, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 020, 034, 052, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map22 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 043, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 043, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 043, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 043, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 043, 050, 049, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 052, 051, 052, 051, 052, 051, 043, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 043, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 017, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 05, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map23 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 09, 03, 048, 049, 050, 049, 050, 09, 03, 048, 050, 049, 018 },
{ 051, 052, 051, 052, 051, 052, 043, 052, 051, 043, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 01, 011, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 020, 034, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 043, 050, 049, 043, 049, 050, 049, 050, 049, 050 },
{ 037, 052, 051, 09, 03, 048, 051, 052, 051, 052, 09, 03, 048, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        public static int[,] map24 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 043, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 043, 13 },
{ 014, 052, 043, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 043, 051, 014 },
{ 018, 050, 049, 043, 049, 050, 049, 050, 049, 050, 049, 050, 043, 050, 049, 018 },
{ 051, 052, 051, 052, 043, 052, 051, 052, 051, 052, 051, 043, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 043, 050, 049, 050, 049, 050, 049, 043, 049, 050, 049, 050 },
{ 037, 052, 051, 043, 051, 052, 051, 052, 051, 052, 051, 052, 043, 052, 051, 037 },
{ 015, 050, 043, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 043, 049, 014 },
{ 019, 043, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 043, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        /// <summary>
        /// The last of the 25 random choices: rng.Next(25) can return 24, which selects this map.
        /// </summary>
        public static int[,] map25 = new int[,] { { 01, 02, 032, 03, 032, 07, 051, 052, 051, 052, 038, 032, 03, 032, 10, 011 },
{ 012, 043, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 043, 13 },
{ 014, 052, 043, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 043, 051, 014 },
{ 018, 050, 049, 043, 049, 050, 017, 050, 049, 017, 049, 050, 043, 050, 049, 018 },
{ 051, 052, 051, 052, 09, 03, 034, 052, 051, 020, 03, 048, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050 },
{ 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052 },
{ 049, 050, 049, 050, 09, 03, 011, 050, 049, 01, 03, 048, 049, 050, 049, 050 },
{ 037, 052, 051, 043, 051, 052, 025, 052, 051, 025, 051, 052, 043, 052, 051, 037 },
{ 015, 050, 043, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 043, 049, 014 },
{ 019, 043, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 043, 047 },
{ 020, 021, 032, 03, 032, 07, 049, 050, 049, 050, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

        /// <summary>
        /// The boss arena, always index 25 in maps. Its top and bottom openings and both side
        /// openings are set to 43, which is below 49, so every border cell is solid. mapInit uses
        /// this array directly without cloning it.
        /// </summary>
        public static int[,] map26 = new int[,] { { 01, 02, 032, 03, 032, 07, 043, 043, 043, 043, 038, 032, 03, 032, 10, 011 },
{ 012, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 13 },
{ 014, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 014 },
{ 018, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 018 },
{ 043, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 043 },
{ 043, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 043 },
{ 043, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 043 },
{ 043, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 043 },
{ 037, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 037 },
{ 015, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 050, 049, 014 },
{ 019, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 052, 051, 047 },
{ 020, 021, 032, 03, 032, 07, 043, 043, 043, 043, 038, 032, 03, 032, 033, 034 },
{ 039, 057, 058, 059, 060, 061, 062, 053, 054, 065, 066, 067, 068, 063, 064, 040 },
{ 041, 069, 070, 071, 072, 073, 074, 055, 056, 075, 076, 077, 078, 079, 080, 042 }

    };

    }
}
