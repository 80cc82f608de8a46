/*
 * Sets up the game. It requests an 800x600 back buffer, registers the ScreenManager and
 * GamerServicesComponent, creates the shared Random and queues SplashScreen as the first screen.
 * Its static fields hold options that TitleScreen writes and other screens read: useCD for the
 * music choice, bossable and invincible.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace InsanityX
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class InsanityXGame : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        ScreenManager screenManager;

        public static PlayerIndex player;
        public static Random rng;

        /// <summary>
        /// True selects the synth music. TitleScreen clears it when chiptunes are picked.
        /// </summary>
        public static bool useCD = true;

        public static bool bossable = true;

        public static bool invincible = false;

        #region Game of the Year Edition Check (If Purchased, "IsTrialMode" returns false)
        /// <summary>
        /// Reads Guide.IsTrialMode, which needs the GamerServicesComponent added in the
        /// constructor.
        /// </summary>
        public static bool IsTrialMode
        {
            get { return Guide.IsTrialMode; }
        }
        #endregion

        public InsanityXGame()
        {
            Content.RootDirectory = "Content";
            graphics = new GraphicsDeviceManager(this);

            graphics.PreferredBackBufferWidth = 800;
            graphics.PreferredBackBufferHeight = 600;

            // The handler runs while the device is being created, so it can override the 800x600
            // request.
            graphics.PreparingDeviceSettings +=
                new EventHandler<PreparingDeviceSettingsEventArgs>(graphics_PreparingDeviceSettings);

            screenManager = new ScreenManager(this);

            Components.Add(screenManager);

            Components.Add(new GamerServicesComponent(this));

            // One shared generator, used for spawn choices in Hero.
            rng = new Random();

            screenManager.AddScreen(new SplashScreen(), null);
        }

        protected override void Initialize()
        {
            base.Initialize();
        }

        protected override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
        }

        private void graphics_PreparingDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
        {
            // If the adapter lists a 1920x1080 mode, the back buffer takes that size and format,
            // stays windowed and uses no multisampling. If several formats have that size, the
            // last one listed wins.
            foreach (DisplayMode m in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
            {
                if (m.Width == 1920 && m.Height == 1080)
                {
                    e.GraphicsDeviceInformation.PresentationParameters.BackBufferFormat = m.Format;
                    e.GraphicsDeviceInformation.PresentationParameters.BackBufferHeight = m.Height;
                    e.GraphicsDeviceInformation.PresentationParameters.BackBufferWidth = m.Width;
                    e.GraphicsDeviceInformation.PresentationParameters.IsFullScreen = false;
                    e.GraphicsDeviceInformation.PresentationParameters.MultiSampleCount = 0;
                }
            }
        }
    }
}
