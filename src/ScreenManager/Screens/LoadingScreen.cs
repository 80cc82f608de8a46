using Microsoft.Xna.Framework;

namespace InsanityX
{
    /// <summary>
    /// Moves from one part of the game to another: every screen on the manager exits,
    /// then the new screens come with the player who controls them.
    /// </summary>
    public static class LoadingScreen
    {
        public static void Load(ScreenManager screenManager, bool loadingIsSlow,
                                PlayerIndex? controllingPlayer, params GameScreen[] screensToLoad)
        {
            foreach (GameScreen screen in screenManager.GetScreens())
                screen.ExitScreen();

            foreach (GameScreen screen in screensToLoad)
                screenManager.AddScreen(screen, controllingPlayer);
        }
    }
}
