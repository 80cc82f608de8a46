/*
 * Fades a logo in and out, then hands over to the title. During the first second alpha rises by 8
 * per update. It stays at 255 until second 4, then falls by 8 per update. Once Seconds is over 5,
 * TitleScreen is pushed and this screen exits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace InsanityX
{
    public class SplashScreen : GameScreen
    {
        ContentManager content;
        SpriteBatch spriteBatch;
        Texture2D titleTexture;
        int alpha = 0;

        public SplashScreen() { }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content/Content");

            spriteBatch = ScreenManager.SpriteBatch;
            titleTexture = content.Load<Texture2D>("MibetoLogo");
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // TimeSpan.Seconds is the seconds part of the elapsed time, not the total seconds. The
            // first test is therefore true from 6 seconds, which is reached before a minute
            // passes.
            if (gameTime.TotalGameTime.Seconds > 5)
            {
                ScreenManager.AddScreen(new TitleScreen(), null);
                ExitScreen();
            }
            else if (gameTime.TotalGameTime.Seconds > 4) { alpha -= 8; }
            else if (gameTime.TotalGameTime.Seconds > 1) { alpha = 255; }
            else { alpha += 8; }
        }

        public override void HandleInput(InputState input) { }

        public override void Draw(GameTime gameTime)
        {
            Rectangle titleRectangle = new Rectangle(0, 0, 256, 240);

            // NonPremultiplied blending lets the plain alpha in the tint fade the logo directly.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

            spriteBatch.Draw(titleTexture, titleRectangle, new Color(255, 255, 255, alpha));

            spriteBatch.End();
        }
    }
}
