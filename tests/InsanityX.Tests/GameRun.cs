using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InsanityX.Tests
{
    /// <summary>
    /// The real InsanityXGame, made and run as Program does, on a thread of its own. MonoGame
    /// allows one game a process, so the tests share it: each test's script is stepped once a
    /// frame from a component of the game. Keys reach the game as a player's do, as SDL events.
    /// </summary>
    public class GameRun : GameComponent
    {
        /// <summary>
        /// Made on the first Play and kept for the process, so every test drives the same game and
        /// sees what earlier tests left behind.
        /// </summary>
        static GameRun shared;
        /// <summary>
        /// Set by the game thread when the game throws. Play checks it before and after each
        /// script.
        /// </summary>
        static Exception gameFailure;

        readonly BlockingCollection<Script> scripts = new BlockingCollection<Script>();
        Script current;
        ManualResetEventSlim atTitle;

        public ScreenManager Screens { get; private set; }

        // The screens the game showed from its start until the title, in order.
        public List<GameScreen> StartScreens { get; private set; }

        class Script
        {
            public IEnumerator<object> Steps;
            public ExceptionDispatchInfo Failure;
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
        }

        GameRun(InsanityXGame game)
            : base(game)
        {
            Screens = game.Components.OfType<ScreenManager>().Single();
            StartScreens = new List<GameScreen>();
        }

        // Plays a script in the running game; a failed assertion in it fails the test.
        public static void Play(Func<GameRun, IEnumerable<object>> script)
        {
            // Makes sure two callers cannot start two games.
            lock (typeof(GameRun))
            {
                if (shared == null)
                    Start();
            }

            Assert.Null(gameFailure);
            Script s = new Script { Steps = script(shared).GetEnumerator() };
            shared.scripts.Add(s);
            // Done is set by Update when the script ends or throws, or by the game thread when the
            // game dies.
            Assert.True(s.Done.Wait(TimeSpan.FromMinutes(2)), "the script did not end");
            Assert.Null(gameFailure);
            // ExceptionDispatchInfo rethrows the script's failure on the test thread with its own
            // stack trace.
            if (s.Failure != null)
                s.Failure.Throw();
        }

        static void Start()
        {
            ManualResetEventSlim atTitle = new ManualResetEventSlim();

            // The game is made, run and disposed on this thread. Run returns only when the game
            // exits.
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (InsanityXGame game = new InsanityXGame())
                    {
                        // One update a frame, as fast as frames come: the game counts frames.
                        game.IsFixedTimeStep = false;
                        shared = new GameRun(game);
                        game.Components.Add(shared);
                        shared.atTitle = atTitle;
                        game.Run();
                    }
                }
                catch (Exception e)
                {
                    // The failure is stored before the waiters are released, so they find it when
                    // they wake.
                    gameFailure = e;
                    atTitle.Set();
                    if (shared != null && shared.current != null)
                        shared.current.Done.Set();
                }
            });
            // A background thread lets the test host exit while the game still runs.
            thread.IsBackground = true;
            thread.Start();

            Assert.True(atTitle.Wait(TimeSpan.FromMinutes(1)), "the title did not come");
            Assert.Null(gameFailure);
        }

        public override void Update(GameTime gameTime)
        {
            // Until the title shows, no script runs. Each new top screen is recorded once, when it
            // changes.
            if (!atTitle.IsSet)
            {
                GameScreen top = Top;
                if (StartScreens.LastOrDefault() != top)
                    StartScreens.Add(top);
                if (top is TitleScreen)
                    atTitle.Set();
                return;
            }

            // One script at a time. TryTake never blocks, so the game loop keeps its frames.
            if (current == null && !scripts.TryTake(out current))
                return;

            try
            {
                // MoveNext runs the script to its next yield: one step a frame.
                if (current.Steps.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                current.Failure = ExceptionDispatchInfo.Capture(e);
            }

            // Every known key is released when a script ends, so a held key does not leak into the
            // next test.
            foreach (Keys key in keycodes.Keys)
                Up(key);
            current.Done.Set();
            current = null;
        }

        public GameScreen Top
        {
            get { return Screens.GetScreens().LastOrDefault(); }
        }

        // Frames until the condition holds, for at most 20 seconds of play.
        public IEnumerable<object> Until(Func<bool> condition)
        {
            // The limit is wall-clock time, not frames, since frames come as fast as they can.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "waited too long");
                yield return null;
            }
        }

        public IEnumerable<object> Frames(int count)
        {
            for (int i = 0; i < count; i++)
                yield return null;
        }

        // The title comes through the game's own LoadingScreen, whatever was on before.
        public IEnumerable<object> AtTitle()
        {
            LoadingScreen.Load(Screens, false, null, new TitleScreen());
            yield return null;
        }

        // A key pressed for two frames, then let go for two.
        public IEnumerable<object> Press(Keys key)
        {
            // Two frames down and two up, so the game's Update sees both the press and the
            // release.
            Down(key);
            foreach (object frame in Frames(2)) yield return frame;
            Up(key);
            foreach (object frame in Frames(2)) yield return frame;
        }

        // From the title to the first level, its wait over.
        public IEnumerable<object> NewGame()
        {
            foreach (object frame in AtTitle()) yield return frame;
            foreach (object frame in Press(Keys.Space)) yield return frame;
            // The first Space opens the music choice. The second starts the game.
            foreach (object frame in Press(Keys.Space)) yield return frame;
            GameplayScreen level = (GameplayScreen)Top;
            foreach (object frame in Until(() => level.waitCounter == 0)) yield return frame;
        }

        #region SDL key events

        const int SDL_KEYDOWN = 0x300, SDL_KEYUP = 0x301;

        static readonly Dictionary<Keys, int> keycodes = new Dictionary<Keys, int>
        {
            { Keys.Space, ' ' },
            { Keys.Right, 0x4000004F },
            { Keys.Left, 0x40000050 },
            { Keys.Down, 0x40000051 },
            { Keys.Up, 0x40000052 },
            { Keys.LeftControl, 0x400000E0 },
        };

        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_PushEvent(byte[] sdlEvent);

        public void Down(Keys key)
        {
            Push(SDL_KEYDOWN, key);
        }

        public void Up(Keys key)
        {
            Push(SDL_KEYUP, key);
        }

        static void Push(int type, Keys key)
        {
            // Built as an SDL_Event keyboard event: type at byte 0, pressed state at 12, keycode
            // at 20, in the 56 bytes of the union.
            byte[] sdlEvent = new byte[56];
            BitConverter.GetBytes(type).CopyTo(sdlEvent, 0);
            sdlEvent[12] = (byte)(type == SDL_KEYDOWN ? 1 : 0);
            BitConverter.GetBytes(keycodes[key]).CopyTo(sdlEvent, 20);
            // SDL_PushEvent returns 1 when the event was queued.
            Assert.Equal(1, SDL_PushEvent(sdlEvent));
        }

        #endregion
    }

    static class Fields
    {
        // Reads or writes a field that the game's classes keep to themselves.
        public static T Get<T>(this object o, string name)
        {
            return (T)Field(o, name).GetValue(o);
        }

        public static void Set(this object o, string name, object value)
        {
            Field(o, name).SetValue(o, value);
        }

        /// <summary>
        /// Only fields of the object's own runtime type are searched. A private field of a base
        /// class is not found.
        /// </summary>
        static FieldInfo Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }
    }
}
