/*
 * Runs the title screen. LoadContent loads the title image, font and looping song, and resets the
 * shared options. Update advances rasterCounter every second call while in StartState, and Draw
 * uses it to open and close the picture from its middle row and to pulse the prompt. The first
 * Start or Space press enters MusicState. There, left, right or Back switches the music choice,
 * and a second press starts GameplayScreen with the options held at that moment.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace InsanityX
{
    public class TitleScreen : GameScreen
    {
        ContentManager content;
        SpriteBatch spriteBatch;
        Texture2D titleTexture;
        SpriteFont titleFont;

        Texture2D tealTexture;

        /// <summary>
        /// Flips on each Update, so the animation runs at half the update rate.
        /// </summary>
        bool updateFrame = true;
        int rasterCounter;

        Color textColor;

        TScreenState mState;
        PlayerIndex player;
        bool psgMusic = false;


        public TitleScreen() { }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content/Content");

            spriteBatch = ScreenManager.SpriteBatch;
            titleTexture = content.Load<Texture2D>("InsanityTitle");
            titleFont = content.Load<SpriteFont>("fontyfont");

            // A 1x1 white texture that Draw tints and stretches to fill rectangles.
            tealTexture = new Texture2D(ScreenManager.GraphicsDevice, 1, 1, false, SurfaceFormat.Color);
            tealTexture.SetData(new[] { Color.White });

            Song titleMusic = content.Load<Song>("music/pti");
            MediaPlayer.Play(titleMusic);
            MediaPlayer.IsRepeating = true;

            // These reset on each load, so options from an earlier game do not carry over.
            InsanityXGame.useCD = true;
            InsanityXGame.invincible = false;
            InsanityXGame.bossable = true;
        }

        public override void UnloadContent()
        {
            content.Unload();
            // tealTexture was created directly, not through content, so Unload does not release
            // it.
            tealTexture.Dispose();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            updateFrame = !updateFrame;

            if (updateFrame && mState == TScreenState.StartState)
            {
                rasterCounter++;
                // Wraps to 0 to 359. One full cycle takes 720 updates.
                if (rasterCounter >= 360) rasterCounter = 0;
            }

            // The sine has a period of 30 counter steps. The amount is 0 at every multiple of 15,
            // which gives plain white.
            textColor = Color.Lerp(Color.White, Color.Transparent, (float)Math.Sin(rasterCounter * Math.PI / 15));
        }

        public override void HandleInput(InputState input)
        {
            // out player records which controller pressed, and the later state reads use that
            // index.
            if (input.IsNewButtonPress(Buttons.Start, null, out player) ||
                input.IsNewKeyPress(Keys.Space, null, out player))
            {
                if (mState == TScreenState.StartState)
                {
                    mState = TScreenState.MusicState;
                    // 150 falls in the 120 to 240 band where Draw shows the whole picture. Update
                    // stops changing it outside StartState, so it stays there.
                    rasterCounter = 150;
                }
                else if (mState == TScreenState.MusicState)
                {
                    // Holding A or Left Control during the confirming press turns the boss off.
                    if (input.CurrentGamePadStates[(int)player].IsButtonDown(Buttons.A) ||
                        input.CurrentKeyboardStates[(int)player].IsKeyDown(Keys.LeftControl))
                        InsanityXGame.bossable = false;

                    // All four shoulders and triggers must be held. No keyboard keys set this
                    // option.
                    if (input.CurrentGamePadStates[(int)player].IsButtonDown(Buttons.LeftShoulder) &&
                       input.CurrentGamePadStates[(int)player].IsButtonDown(Buttons.RightShoulder) &&
                       input.CurrentGamePadStates[(int)player].IsButtonDown(Buttons.LeftTrigger) &&
                       input.CurrentGamePadStates[(int)player].IsButtonDown(Buttons.RightTrigger))
                        InsanityXGame.invincible = true;

                    LoadingScreen.Load(ScreenManager, true, player,
                                       new GameplayScreen());

                    ExitScreen();
                }
            }

            if ((input.IsMenuLeft(null, out player) ||
                input.IsMenuRight(null, out player) ||
                input.IsNewButtonPress(Buttons.Back, null, out player) ||
                input.IsNewButtonPress(Buttons.DPadLeft, null, out player) ||
                input.IsNewButtonPress(Buttons.DPadRight, null, out player)) && mState == TScreenState.MusicState)
            {
                // psgMusic and useCD always hold opposite values.
                psgMusic = !psgMusic;
                InsanityXGame.useCD = !psgMusic;

            }
        }

        public override void Draw(GameTime gameTime)
        {
            Rectangle topRect = new Rectangle();
            Rectangle botRect = new Rectangle();
            Rectangle sourceTopRect = new Rectangle();
            Rectangle sourceBotRect = new Rectangle();
            Rectangle titleRectangle = new Rectangle(0, 0, 256, 240);

            spriteBatch.Begin();

            #region CRAZY RASTER

            // The top band is filled by stretching the single source row 120-c, and the bottom
            // band by stretching row 120+c, so only rows 120-c to 120+c show the real picture. For
            // example, c=100 keeps rows 20 to 219.
            if (rasterCounter < 120)
            {
                sourceTopRect = new Rectangle(0, 120 - rasterCounter, 256, 1);
                topRect = new Rectangle(0, 0, 256, 120 - rasterCounter);

                sourceBotRect = new Rectangle(0, 120 + rasterCounter, 256, 1);
                botRect = new Rectangle(0, 120 + rasterCounter, 256, 240 - (120 - rasterCounter));

                spriteBatch.Draw(titleTexture, titleRectangle, Color.White);
                spriteBatch.Draw(titleTexture, topRect, sourceTopRect, Color.White);
                spriteBatch.Draw(titleTexture, botRect, sourceBotRect, Color.White);
            }
            else if (120 <= rasterCounter && rasterCounter <= 240)
            {
                spriteBatch.Draw(titleTexture, titleRectangle, Color.White);
            }
            else if (240 < rasterCounter && rasterCounter < 360)
            {
                // counter runs from 119 down to 1 as rasterCounter goes from 241 to 359. For
                // example, 241 shows only rows 1 and 239 replaced nearly everywhere, with just
                // rows 1 to 239... of the real picture near the middle; 359 gives counter 1 and
                // shows almost the whole picture.
                int counter = 120 - (rasterCounter % 120);

                sourceTopRect = new Rectangle(0, 120 - counter, 256, 1);
                topRect = new Rectangle(0, 0, 256, 120 - counter);

                sourceBotRect = new Rectangle(0, 120 + counter, 256, 1);
                botRect = new Rectangle(0, 120 + counter, 256, 240 - (120 - counter));

                spriteBatch.Draw(titleTexture, titleRectangle, Color.White);
                spriteBatch.Draw(titleTexture, topRect, sourceTopRect, Color.White);
                spriteBatch.Draw(titleTexture, botRect, sourceBotRect, Color.White);
            }
            #endregion

            if (mState == TScreenState.StartState)
            {
                // 128 is half the 256-pixel width, so the text is centred.
                spriteBatch.DrawString(titleFont, "PRESS START TO BEGIN",
                                       new Vector2(128 - titleFont.MeasureString("PRESS START TO BEGIN").X / 2, 184),
                                       textColor);
            }
            else if(mState == TScreenState.MusicState)
            {
                int x = 29, y = 175, w = 197, h = 29;
                Rectangle musicHUDBorder = new Rectangle(x, y, w, h);
                // Drawing black one pixel inside the aqua rectangle leaves a 1-pixel border.
                Rectangle musicHUDInside = new Rectangle(x + 1, y + 1, w - 2, h - 2);

                spriteBatch.Draw(tealTexture, musicHUDBorder, Color.Aqua);
                spriteBatch.Draw(tealTexture, musicHUDInside, Color.Black);

                spriteBatch.DrawString(titleFont, "SELECT AURAL STIMULATION",
                                       new Vector2(128 - titleFont.MeasureString("SELECT AURAL STIMULATION").X / 2, 180),
                                       Color.White);

                string musicMode = psgMusic ? "<- CHIPTUNES ->" : "<- SYNTHTUNES ->";

                spriteBatch.DrawString(titleFont, musicMode,
                                       new Vector2(128 - titleFont.MeasureString(musicMode).X / 2, 190),
                                       Color.White);
            }

            spriteBatch.End();
        }
    }
}
