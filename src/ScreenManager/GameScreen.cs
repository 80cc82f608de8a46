using Microsoft.Xna.Framework;

namespace InsanityX
{
    /// <summary>
    /// One layer of the game (splash, title, a level...), updated and drawn by the ScreenManager.
    /// </summary>
    public abstract class GameScreen
    {
        public ScreenManager ScreenManager { get; internal set; }

        // The player whose input the screen reads, or null when any player may.
        public PlayerIndex? ControllingPlayer { get; internal set; }

        public virtual void LoadContent() { }

        public virtual void UnloadContent() { }

        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen) { }

        public virtual void HandleInput(InputState input) { }

        public virtual void Draw(GameTime gameTime) { }

        public void ExitScreen()
        {
            ScreenManager.RemoveScreen(this);
        }
    }
}
