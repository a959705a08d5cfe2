/*
 * Runs the title screen: it waits for Start on any of four pads to choose the controlling pad,
 * then lets that pad pick Play Game or Quit with the D-pad and A. Choosing an item starts a
 * half-second countdown, so the clicked box and laser sound show before the game switches to the
 * load screen or exits. LoadContent must run before Update or Draw, because both use the font,
 * textures and sound instances it creates. Update positions the menu that Draw renders, and while
 * on the menu it keeps feeding the particle explosion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IronCore_XBOX360
{
    public class MainMenu
    {
 
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        ParticleSys particleSys;

        public SpriteFont menuFont;
        Texture2D mainMenuBg;
        Texture2D mainMenuSelectBox;
        //texture for when player has clicked on box
        Texture2D mainMenuSelectBoxClicked;
        /// <summary>
        /// 0 is Play Game and 1 is Quit, matching the order of menuItems.
        /// </summary>
        int selectedMIndex = 0;

        SoundEffectInstance selectInstance;

        //boolean to determine if player clicked on a box
        public bool box1Clicked = false;
        public bool box2Clicked = false;

        //create a position for the menu, it will be updated when
        //we measure the menu to the center of the text
        Vector2 position;
        float width, height;

        /*
         * Adding states Machine for additional delay after clicking on a menu option
         * This is for visual effects. 
         */
        public enum delayState1
        {
            delayNull,
            startDelay,
        }
        /// <summary>
        /// Static, so this state and currentDelayState2 are shared by all MainMenu instances and
        /// reachable from other classes.
        /// </summary>
        public static delayState1 currentDelayState1;

        public enum delayState2
        {
            delayNull,
            startDelay,
        }
        public static delayState2 currentDelayState2;

        //create the string snippets that will display on the menu
        string[] menuItems = { "Play Game", "    Quit" };

        //delay is used to hold laser sprite for a certain amount of seconds
        public double delay1 = 0.5;
        public double delay2 = 0.5;

        GamePadState currPadState, prevPadState;

        //create colors for selected items and normal items
        Color normal = Color.White, hilite = Color.Yellow;
        private string pressStart = "PRESS START";

        public MainMenu(GraphicsDeviceManager graphics, ParticleSys particleSys)
        {
            this.graphics = graphics;
            this.particleSys = particleSys;
        }

        public void LoadContent(Game Game)
        {
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);
            mainMenuBg = Game.Content.Load<Texture2D>("HudMenu/BG_MainMenu");
            mainMenuSelectBox = Game.Content.Load<Texture2D>("HudMenu/MMselectBox");
            mainMenuSelectBoxClicked = Game.Content.Load<Texture2D>("HudMenu/MMselectBoxClicked");
            menuFont = Game.Content.Load<SpriteFont>("Fonts/MenuFontKootenay");
            selectInstance = GameControl.select.CreateInstance();
            laserInstance = GameControl.laserEffect.CreateInstance();
        }

        public void Update(Game Game, GameTime gameTime)
        {
            // Polls pads 0 to 3 until one presses Start and maps it to LogicalGamerIndex.One; if
            // several press in the same update, the highest index wins because later iterations
            // overwrite earlier ones.
            if (!GamePlay.IndexSet)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (GamePad.GetState((PlayerIndex)i).Buttons.Start == ButtonState.Pressed)
                    {
                        LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, (PlayerIndex)i);
                        GamePlay.IndexSet = true;
                    }
                }
            }
            if (GamePlay.IndexSet)
            {
                MeasureMenu(Game);
        #region delays
                // While a state is delayNull, its timer is pinned at 0.5 seconds; once startDelay
                // is set, it drains by the elapsed seconds, so at 60 updates per second it reaches
                // zero after about 30 updates.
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

                #endregion
                #region Controls

                //player one controller
                currPadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));

                if (currPadState.IsButtonDown(Buttons.DPadUp))
                {
                    selectInstance.Play();
                    selectedMIndex = 0;
                }

                //laser sound effect when the A button is pressed
                if (currPadState.IsButtonDown(Buttons.A) && (selectedMIndex == 0))
                {
                    laserInstance.Play();
                    box1Clicked = true;

                    //if the selection was clicked and we are in delayNull state
                    currentDelayState1 = MainMenu.delayState1.startDelay;
                }

                // Checks the A state from the previous update. On the first update of a press, the
                // box is set and then cleared again here; it stays highlighted from the second
                // held update until one update after release.
                if (prevPadState.IsButtonUp(Buttons.A) && (selectedMIndex == 0))
                {
                    box1Clicked = false;
                }


                // When the Play countdown ends, the pause and return flags are cleared, the
                // explosion is hidden, and both delay states go back to delayNull, so the next
                // Update re-arms delay1 at 0.5 before the load screen takes over.
                if (delay1 <= 0)
                {
                    //reset delay incase player returns to main menu
                    GamePlay.ReturnToMainMenu = false;
                    GamePlay.GamePaused = false;
                    particleSys.ExplosionMM.Visible = false;
                    currentDelayState1 = delayState1.delayNull;
                    currentDelayState2 = delayState2.delayNull;
                    GameControl.currScreen = GameControl.Screen.LoadScreen;
                }

                //----
                if (currPadState.IsButtonDown(Buttons.DPadDown))
                {
                    selectInstance.Play();
                    selectedMIndex = 1;
                }

                //laser sound effect when the A button is pressed
                if (currPadState.IsButtonDown(Buttons.A) && (selectedMIndex == 1))
                {
                    laserInstance.Play();
                    box2Clicked = true;

                    //if the selection was clicked and we are in delayNull state
                    currentDelayState2 = MainMenu.delayState2.startDelay;
                }

                if (prevPadState.IsButtonUp(Buttons.A) && (selectedMIndex == 1))
                {
                    box2Clicked = false;
                }

                // The Quit countdown ends the game, with no other state reset first.
                if (delay2 <= 0)
                {
                    Game.Exit();
                }
                // Particles are added at the top centre only while the screen is still MainMenu,
                // so none are added on the update that switches to the load screen.
                if (GameControl.currScreen == GameControl.Screen.MainMenu)
                {
                    particleSys.ExplosionMM.Visible = true;
                    particleSys.ExplosionMM.AddParticles(new Vector2(Game.GraphicsDevice.PresentationParameters.BackBufferWidth / 2, 0));
                }
                // Saved only after the pad is chosen, so the release check above always compares
                // against the last polled update of that pad.
                prevPadState = currPadState;
            }
            #endregion
        }

        #region SoundEffectInstance
        SoundEffectInstance laserInstance;

        #endregion

        public void Draw(GameTime gameTime, Game Game)
        {
            Vector2 currPos = position;
            spriteBatch.Begin();
            spriteBatch.Draw(mainMenuBg, Vector2.Zero, Color.White);
            // Before a pad is chosen, only the prompt is shown, centred at X half the screen width
            // and Y 515 by subtracting half its measured size.
            if (!GamePlay.IndexSet)
            {
                spriteBatch.DrawString(menuFont, pressStart,
                        new Vector2(Game1.SCREEN_RECT.Width / 2, 515) - menuFont.MeasureString(pressStart) / 2, Color.White);
            }
            if (GamePlay.IndexSet)
            {
                // Each box uses either its normal or its clicked texture, following box1Clicked
                // and box2Clicked, at fixed positions 55 pixels apart.
                if (box1Clicked == false)
                {
                    spriteBatch.Draw(mainMenuSelectBox, new Vector2(540, 515), Color.White);
                }
                if (box2Clicked == false)
                {
                    spriteBatch.Draw(mainMenuSelectBox, new Vector2(540, 570), Color.White);
                }

                if (box1Clicked)
                {
                    spriteBatch.Draw(mainMenuSelectBoxClicked, new Vector2(540, 515), Color.White);
                }

                if (box2Clicked)
                {
                    spriteBatch.Draw(mainMenuSelectBoxClicked, new Vector2(540, 570), Color.White);
                }

                Color norm;

                //render the menu
                for (int i = 0; i < menuItems.Length; i++)
                {
                    if (i == selectedMIndex)
                    {
                        norm = hilite;
                    }
                    else
                    {
                        norm = normal;
                    }

                    spriteBatch.DrawString(menuFont, menuItems[i], currPos, norm);

                    // Items step down by LineSpacing + 25 from the position MeasureMenu set; the
                    // leading spaces in the Quit item shift its text right within that
                    // left-aligned column.
                    currPos.Y += menuFont.LineSpacing + 25;
                }
            }

            spriteBatch.End();
        }

        /// <summary>
        /// The setter clamps to the menu range, so setting 5 gives 1 and setting -1 gives 0.
        /// </summary>
        public int SelectedMenuIndex
        {
            get { return selectedMIndex; }
            set
            {
                selectedMIndex = value;
                if (selectedMIndex < 0)
                    selectedMIndex = 0;
                if (selectedMIndex >= menuItems.Length)
                    selectedMIndex = menuItems.Length - 1;
            }
        }

        /// <summary>
        /// Called on every Update once a pad is chosen. Only the widest item affects position: with
        /// a 1280 back buffer and a 200-pixel widest item, the menu's left edge is 540, at a fixed
        /// Y of 525.
        /// </summary>
        private void MeasureMenu(Game Game)
        {
            height = 0;
            width = 0;

            //iterate through each item in our menu item list and see how
            //wide and tall it will be drawn

            foreach (string item in menuItems)
            {
                Vector2 size = menuFont.MeasureString(item);

                if (size.X > width)
                    width = size.X;

                height += menuFont.LineSpacing + 5;
            }

            position = new Vector2((Game.GraphicsDevice.PresentationParameters.BackBufferWidth - width) / 2, 525);
        }
    }
}
