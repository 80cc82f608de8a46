/*
 * Screens sit in a list whose last element is the topmost. Each frame, Update walks a copy of that
 * list from the top down, so only the top screen gets focus and input. Draw renders all screens
 * from bottom to top into a 256x240 target, then stretches that target over the viewport.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace InsanityX
{
    /// <summary>
    /// Keeps the stack of screens: updates them, hands the topmost one the input and draws
    /// them in order onto a 256x240 picture, which is stretched over the whole window.
    /// </summary>
    public class ScreenManager : DrawableGameComponent
    {
        List<GameScreen> screens = new List<GameScreen>();
        /// <summary>
        /// Update walks this copy so that screens added or removed mid-update don't disturb the
        /// loop. RemoveScreen also drops a screen from it so the screen is not updated afterwards.
        /// </summary>
        List<GameScreen> screensToUpdate = new List<GameScreen>();

        InputState input = new InputState();

        SpriteBatch spriteBatch;
        RenderTarget2D consoleScreen;

        bool isLoaded;

        public SpriteBatch SpriteBatch
        {
            get { return spriteBatch; }
        }

        public ScreenManager(Game game)
            : base(game)
        {
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            consoleScreen = new RenderTarget2D(GraphicsDevice, 256, 240);

            foreach (GameScreen screen in screens)
                screen.LoadContent();

            isLoaded = true;
        }

        public override void Update(GameTime gameTime)
        {
            input.Update();

            screensToUpdate.Clear();
            screensToUpdate.AddRange(screens);

            bool otherScreenHasFocus = false;

            while (screensToUpdate.Count > 0)
            {
                GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];
                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                // After the first screen popped, the flag is true. With three screens, only the
                // last one added is passed false, false.
                screen.Update(gameTime, otherScreenHasFocus, otherScreenHasFocus);

                // The Contains check skips input for a screen that removed itself during its own
                // Update.
                if (!otherScreenHasFocus && screens.Contains(screen))
                    screen.HandleInput(input);

                otherScreenHasFocus = true;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            GraphicsDevice.SetRenderTarget(consoleScreen);
            GraphicsDevice.Clear(Color.Black);

            foreach (GameScreen screen in screens)
                screen.Draw(gameTime);

            GraphicsDevice.SetRenderTarget(null);

            // Point sampling keeps the stretched pixels hard-edged: a 1024x960 window shows each
            // pixel as a 4x4 block.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, SamplerState.PointClamp, null, null);
            spriteBatch.Draw(consoleScreen, GraphicsDevice.Viewport.Bounds, Color.White);
            spriteBatch.End();
        }

        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer)
        {
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;

            // A screen added before load is loaded by LoadContent's loop instead, so isLoaded
            // stops a second load.
            if (isLoaded)
                screen.LoadContent();

            screens.Add(screen);
        }

        // Removes and unloads a screen; a screen already gone is left alone.
        public void RemoveScreen(GameScreen screen)
        {
            if (!screens.Remove(screen))
                return;

            screensToUpdate.Remove(screen);
            screen.UnloadContent();
        }

        public GameScreen[] GetScreens()
        {
            return screens.ToArray();
        }
    }
}
