/*
 * Shows a few centred lines of text and loops a song chosen by InsanityXGame.useCD. On Start or
 * Space from any player, it puts the title screen on and removes itself. The protected constructor
 * lets a subclass give its own lines and songs, as CreditsScreen does; the public one gives the
 * game-over text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace InsanityX
{
    /// <summary>
    /// Shown when the lives run out: its words and its song until Start / Space, then the title.
    /// </summary>
    public class GameOverScreen : GameScreen
    {
        ContentManager content;
        SpriteBatch spriteBatch;
        SpriteFont font;

        string[] lines;
        string cdSong, psgSong;

        public GameOverScreen()
            : this(new[] { "GAME OVER" }, "music/gameover", "music/gameoverpsg")
        {
        }

        protected GameOverScreen(string[] lines, string cdSong, string psgSong)
        {
            this.lines = lines;
            this.cdSong = cdSong;
            this.psgSong = psgSong;
        }

        public override void LoadContent()
        {
            // The content manager is made on the first load only; UnloadContent frees the font and
            // song loaded through it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content/Content");

            spriteBatch = ScreenManager.SpriteBatch;
            font = content.Load<SpriteFont>("fontyfont");

            Song music = content.Load<Song>(InsanityXGame.useCD ? cdSong : psgSong);
            MediaPlayer.Play(music);
            MediaPlayer.IsRepeating = true;
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void HandleInput(InputState input)
        {
            PlayerIndex player;

            if (input.IsNewButtonPress(Buttons.Start, null, out player) ||
                input.IsNewKeyPress(Keys.Space, null, out player))
            {
                ScreenManager.AddScreen(new TitleScreen(), null);
                ExitScreen();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // Each line takes two line spacings, so the block starts n spacings above y 120. The
            // single GAME OVER line is drawn one spacing above 120. Each line is centred on x 128
            // by subtracting half its measured width.
            float y = 120 - lines.Length * font.LineSpacing;

            spriteBatch.Begin();

            foreach (string line in lines)
            {
                spriteBatch.DrawString(font, line, new Vector2(128 - font.MeasureString(line).X / 2, y), Color.White);
                y += 2 * font.LineSpacing;
            }

            spriteBatch.End();
        }
    }
}
