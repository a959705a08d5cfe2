/*
 * Runs the pause screen and the game-over screen, switching on the shared GamePlay flags. Update
 * polls the first logical gamer's pad: on game over, a fresh A press either exits or asks for high
 * scores; while paused, left and right on the stick pick Resume or Quit, and holding A starts a
 * half-second countdown whose end unpauses or requests a return to the main menu. Draw shows the
 * matching screen plus the player's rank badge and run statistics. LoadContent must run before
 * Update or Draw, since both use the fonts, textures and sound instances it creates.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace IronCore_XBOX360
{
    public class PauseMenu
    {
        /// <summary>
        /// Tracks whether the Resume countdown is idle or running; while idle, Update holds delay1
        /// at 0.5, and while running it subtracts elapsed seconds.
        /// </summary>
        public enum delayState1
        {

            delayNull,
            startDelay,
        };
        /// <summary>
        /// Same pairing for the Quit countdown and delay2.
        /// </summary>
        public enum delayState2
        {

            delayNull,
            startDelay,
        };

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Texture2D pauseWindow;
        Texture2D mainMenuSelectBox;
        Texture2D mainMenuSelectBoxClicked;
        Texture2D r1, r2, r3, r4, r5, r6, r7, r8, r9, r10, r11, r12, r13;
        float shotAcc;

        /// <summary>
        /// Drawn side by side, left to right; the leading spaces shift the Quit text within its
        /// slot.
        /// </summary>
        string[] menuItems = { "Resume", "      Quit" };

        SoundEffectInstance selectInstance, laserInstance;

        Vector2 position;
        SpriteFont menuFont;
        SpriteFont lgHUDFont;
        /// <summary>
        /// Index 0 is Resume, 1 is Quit. Update writes this field directly, so the clamping in
        /// SelectedMenuIndex does not apply there.
        /// </summary>
        int selectedMIndex;
        public delayState1 currentDelayState1;
        public delayState2 currentDelayState2;
        
        /// <summary>
        /// Set while the matching box should be drawn pressed; the A handling in Update decides
        /// when they change.
        /// </summary>
        public bool box1Clicked;
        public bool box2Clicked;

        /// <summary>
        /// Seconds left before the chosen action takes effect, counted down by Update.
        /// </summary>
        public double delay1 = 0.5;

        public double delay2 = 0.5;
        Color normal = Color.White, hilite = Color.Yellow;

        String gameOver = "GAME OVER";
        string aToContinue = "PRESS 'A' TO CONTINUE";

        String gameOverTRIAL = "GAME OVER - TRIAL TIME EXPIRED";
        string returnArcade = "PRESS 'A' TO RETURN TO ARCADE";

        float width, height;

        /// <summary>
        /// Kept across updates so a press can be detected as down now and up last time.
        /// </summary>
        GamePadState currPadState;
        GamePadState prevPadState;

        public PauseMenu(GraphicsDeviceManager graphics)
        {
            this.graphics = graphics;
        }

        public void LoadContent(Game Game)
        {
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);
            pauseWindow = Game.Content.Load<Texture2D>("HudMenu/pauseWindow");
            mainMenuSelectBox = Game.Content.Load<Texture2D>("HudMenu/MMselectBox");
            mainMenuSelectBoxClicked = Game.Content.Load<Texture2D>("HudMenu/MMselectBoxClicked");

            menuFont = Game.Content.Load<SpriteFont>("Fonts/MenuFontKootenay");
            lgHUDFont = Game.Content.Load<SpriteFont>("Fonts/lgHUDFont");
            r1 = Game.Content.Load<Texture2D>("Rank/LgRank1");
            r2 = Game.Content.Load<Texture2D>("Rank/LgRank2");
            r3 = Game.Content.Load<Texture2D>("Rank/LgRank3");
            r4 = Game.Content.Load<Texture2D>("Rank/LgRank4");
            r5 = Game.Content.Load<Texture2D>("Rank/LgRank5");
            r6 = Game.Content.Load<Texture2D>("Rank/LgRank6");
            r7 = Game.Content.Load<Texture2D>("Rank/LgRank7");
            r8 = Game.Content.Load<Texture2D>("Rank/LgRank8");
            r9 = Game.Content.Load<Texture2D>("Rank/LgRank9");
            r10 = Game.Content.Load<Texture2D>("Rank/LgRank10");
            r11 = Game.Content.Load<Texture2D>("Rank/LgRank11");
            r12 = Game.Content.Load<Texture2D>("Rank/LgRank12");
            r13 = Game.Content.Load<Texture2D>("Rank/LgRank13");

            selectInstance = GameControl.select.CreateInstance();
            laserInstance = GameControl.laserEffect.CreateInstance();
        }

        public void Update(Game Game, GameTime gameTime)
        {

            // Reads the controller of logical gamer one on every update.
            currPadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));

            if (GamePlay.GameOver)
            {
                // Edge-triggered: the action happens only on the update where A goes down, not
                // while it is held.
                if (currPadState.IsButtonDown(Buttons.A) && prevPadState.IsButtonUp(Buttons.A))
                {
                    if (GamePlay.TrialComplete)
                    {
                        Game.Exit();
                    }
                    else
                    {
                        graphics.GraphicsDevice.Clear(Color.Black);
                        GamePlay.ShowHighScores = true;
                    }
                }
            }
            else
            {
                // Recomputed on every update, which also puts position back at its fixed spot.
                MeasureMenu();
                // An idle countdown is held at its full 0.5 seconds, so starting it always gives a
                // full half second.
                if (currentDelayState1 == delayState1.delayNull)
                {
                    delay1 = 0.5;
                }
                if (currentDelayState2 == delayState2.delayNull)
                {
                    delay2 = 0.5;
                }

                if (currentDelayState1 == delayState1.startDelay)
                {
                    delay1 -= gameTime.ElapsedGameTime.TotalSeconds;
                }

                if (currentDelayState2 == delayState2.startDelay)
                {
                    delay2 -= gameTime.ElapsedGameTime.TotalSeconds;
                }
                if (GamePlay.GamePaused)
                {
                    if (currPadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                    {
                        selectInstance.Play();

                        selectedMIndex = 0;
                    }
                    // Unlike the game-over check, this tests A being down rather than a new press,
                    // so it repeats on every update while A is held.
                    if (currPadState.IsButtonDown(Buttons.A) && selectedMIndex == 0)
                    {
                        laserInstance.Play();

                        box1Clicked = true;
                        currentDelayState1 = delayState1.startDelay;

                    }

                    // Because this tests the previous state, the first press update sets
                    // box1Clicked and then clears it here. The flag then stays true while A is
                    // held and clears one update after release.
                    if (prevPadState.IsButtonUp(Buttons.A) && selectedMIndex == 0)
                    {
                        box1Clicked = false;
                    }
                    // Unpausing here also makes the Quit block below skip in this same update.
                    if (delay1 <= 0)
                    {
                        GamePlay.GamePaused = false;
                    }
                }
                // Rechecked rather than merged with the block above, so a Resume that just ended
                // the pause stops the Quit handling from running in the same update.
                if (GamePlay.GamePaused)
                {
                    if (currPadState.IsButtonDown(Buttons.LeftThumbstickRight))
                    {
                        selectInstance.Play();

                        selectedMIndex = 1;
                    }
                    // Same held-A handling as Resume, for the Quit slot and its own countdown.
                    if (currPadState.IsButtonDown(Buttons.A) && selectedMIndex == 1)
                    {
                        laserInstance.Play();

                        box2Clicked = true;
                        currentDelayState2 = delayState2.startDelay;

                    }

                    if (prevPadState.IsButtonUp(Buttons.A) && selectedMIndex == 1)
                    {
                        box2Clicked = false;
                    }

                    // Both countdowns go back to idle before the return to the main menu is
                    // requested, so the next pause starts with full delays.
                    if (delay2 <= 0)
                    {
                        currentDelayState1 = delayState1.delayNull;
                        currentDelayState2 = delayState2.delayNull;

                        graphics.GraphicsDevice.Clear(Color.Black);
                        GamePlay.ReturnToMainMenu = true;
                    } 
                }              
            }
            // Guards against dividing by zero before any shot. The float cast keeps the ratio
            // fractional, e.g. 30 hits from 40 shots gives 0.75.
            if (GamePlay.CurrentShotsFired > 0)
            {
                shotAcc = (float)GamePlay.CurrentShotsHit / GamePlay.CurrentShotsFired;
            }
            else
            {
                shotAcc = 0;
            }
            // Must stay last so every check in this update compares against the previous update's
            // state.
            prevPadState = currPadState;
        }

        /// <summary>
        /// Clamps assigned values into the index range of menuItems, 0 to 1 here.
        /// </summary>
        public int SelectedMenuIndex
        {
            get { return selectedMIndex; }
            set
            {
                selectedMIndex = value;
                if (selectedMIndex < 0) { selectedMIndex = 0; }
                if (selectedMIndex >= menuItems.Length) { selectedMIndex = menuItems.Length - 1; }
            }
        }

        /// <summary>
        /// Sets width to the widest item and height to the sum of each item's line spacing plus 5;
        /// position is then fixed regardless of those sizes.
        /// </summary>
        private void MeasureMenu()
        {
            height = 0;
            width = 0;

            foreach (string item in menuItems)
            {
                Vector2 size = menuFont.MeasureString(item);
                if (size.X > width) { width = size.X; }
                height += menuFont.LineSpacing + 5;
            }
            position = new Vector2(475, 580);
        }

        public void Draw(Game Game, GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(Color.Black);
            // With the parameterless Begin, sprites draw in call order, so the layerDepth
            // arguments passed below do not change the layering.
            spriteBatch.Begin();
            if (GamePlay.GameOver)
            {
                if (!GamePlay.TrialComplete)
                {
                    // Subtracting half the measured text size from a point at mid-screen width
                    // centers each line horizontally on that point.
                    spriteBatch.DrawString(lgHUDFont, gameOver, new Vector2(Game1.SCREEN_RECT.Width / 2, 150) - lgHUDFont.MeasureString(gameOver) / 2f, Color.White);
                    spriteBatch.DrawString(lgHUDFont, aToContinue, new Vector2(Game1.SCREEN_RECT.Width / 2, 570) - lgHUDFont.MeasureString(aToContinue) / 2f, Color.White);
                }
                else
                {
                    spriteBatch.DrawString(lgHUDFont, gameOverTRIAL, new Vector2(Game1.SCREEN_RECT.Width / 2, 150) - lgHUDFont.MeasureString(gameOverTRIAL) / 2f, Color.White);
                    spriteBatch.DrawString(lgHUDFont, returnArcade, new Vector2(Game1.SCREEN_RECT.Width / 2, 570) - lgHUDFont.MeasureString(returnArcade) / 2f, Color.White);
                }

            }
            else
            {
                Vector2 location = position;
                spriteBatch.DrawString(lgHUDFont, "PAUSE", new Vector2(600, 150), Color.White);
                // Each box uses either its normal or its pressed texture, depending on its clicked
                // flag.
                if (!box1Clicked)
                {                    
                    spriteBatch.Draw(mainMenuSelectBox, new Vector2(420, 570), Color.White);
                }
                if (!box2Clicked)
                {                    
                    spriteBatch.Draw(mainMenuSelectBox, new Vector2(670, 570), Color.White);

                }
                if (box1Clicked)
                {
                    spriteBatch.Draw(mainMenuSelectBoxClicked, new Vector2(420, 570), Color.White);
                        
                }
                if (box2Clicked)
                {
                    spriteBatch.Draw(mainMenuSelectBoxClicked, new Vector2(670, 570), Color.White);

                }
                // Items are laid out horizontally from position, each step adding the font's line
                // spacing plus 200 pixels to X; the selected index is drawn in yellow.
                for (int i = 0; i < menuItems.Length; i++)
                {
                    Color color;
                    if (i == selectedMIndex) { color = hilite; }
                    else { color = normal; }
                    spriteBatch.DrawString(menuFont, menuItems[i], location, color);
                    location.X += menuFont.LineSpacing + 200;
                }
            }
            // Drawn centered on (640, 360) after the menu, so by call order it lands above
            // everything drawn before it.
            spriteBatch.Draw(pauseWindow, new Vector2(640, 360), null, Color.White, 0, GetOrigin(pauseWindow), 1f, SpriteEffects.None, 1);

            //player rank draw
            if (GamePlay.CurrentRank == 1)
            {
                spriteBatch.Draw(r1, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r1), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 2)
            {
                spriteBatch.Draw(r2, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r2), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 3)
            {
                spriteBatch.Draw(r3, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r3), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 4)
            {
                spriteBatch.Draw(r4, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r4), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 5)
            {
                spriteBatch.Draw(r5, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r5), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 6)
            {
                spriteBatch.Draw(r6, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r6), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 7)
            {
                spriteBatch.Draw(r7, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r7), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 8)
            {
                spriteBatch.Draw(r8, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r8), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 9)
            {
                spriteBatch.Draw(r9, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r9), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 10)
            {
                spriteBatch.Draw(r10, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r10), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 11)
            {
                spriteBatch.Draw(r11, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r11), 1f, SpriteEffects.None, 1);
            }
            else if (GamePlay.CurrentRank == 12)
            {
                spriteBatch.Draw(r12, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r12), 1f, SpriteEffects.None, 1);
            }
            else
            {
                // Catch-all: rank 13 and any value outside 1 to 12, such as 0, shows this badge.
                spriteBatch.Draw(r13, new Vector2(640, 265), null, Color.White, 0, GetOrigin(r13), 1f, SpriteEffects.None, 1);
            }

            // Each statistic is drawn twice, first in black one pixel down and right, then in
            // white, giving a drop shadow.
            spriteBatch.DrawString(menuFont, "SCORE: " + GamePlay.CurrentScore, new Vector2(441, 321), Color.Black);

            spriteBatch.DrawString(menuFont, "SCORE: " + GamePlay.CurrentScore, new Vector2(440, 320), Color.White);

            spriteBatch.DrawString(menuFont, "EXP: " + GamePlay.CurrentExp, new Vector2(441, 351), Color.Black);
            spriteBatch.DrawString(menuFont, "EXP: " + GamePlay.CurrentExp, new Vector2(440, 350), Color.White);

            spriteBatch.DrawString(menuFont, "KILLS: " + GamePlay.CurrentKillCount, new Vector2(441, 381), Color.Black);
            spriteBatch.DrawString(menuFont, "KILLS: " + GamePlay.CurrentKillCount, new Vector2(440, 380), Color.White);

            // The "p" format shows the ratio as a percentage, e.g. 0.75 as about 75 %, with the
            // exact layout set by the current culture.
            spriteBatch.DrawString(menuFont, "ACCURACY: " + shotAcc.ToString("p"), new Vector2(441, 411), Color.Black);
            spriteBatch.DrawString(menuFont, "ACCURACY: " + shotAcc.ToString("p"), new Vector2(440, 410), Color.White);

            spriteBatch.End();
        }
        /// <summary>
        /// Center of the texture, used as the origin so drawn positions name the sprite's center;
        /// integer division drops a half pixel on odd sizes.
        /// </summary>
        Vector2 GetOrigin(Texture2D tex)
        {
            return new Vector2(tex.Width / 2, tex.Height / 2);
        }

    }

}
