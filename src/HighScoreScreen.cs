/*
 * Shows a five-row high-score table, lets player one leave it, and can insert the finished game's
 * result into the table. Entries live in HighScoreData as parallel arrays where index i is row i,
 * kept in descending score order. LoadContent must run before Update and Draw; it creates the
 * SpriteBatch, loads fonts and the row texture, and fills the table with fixed sample entries.
 * Update waits out a 5000 ms delay before a fresh A press sets GamePlay.ReturnToMainMenu, and
 * SaveHighScore reads score, kills and rank from GamePlay.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace IronCore_XBOX360
{
    public class HighScoreScreen
    {
        private SpriteBatch spriteBatch;
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Row i's name, score, kills and rank title share index i across the four arrays, and
        /// Count is their length. Copying this struct copies the array references, not the arrays.
        /// </summary>
        public struct HighScoreData
        {
            public string[] PlayerName;
            public int[] Score;
            public int[] Kills;
            public string[] Rank;
            public int Count;

            public HighScoreData(int count)
            {
                PlayerName = new string[count];
                Score = new int[count];
                Kills = new int[count];
                Rank = new string[count];
                Count = count;
            }
        }
        /// <summary>
        /// Holds one texture reference per row, with the same asset loaded for all five; Draw's row
        /// count follows this array's length.
        /// </summary>
        private Texture2D[] highScoreTable;
        private Vector2 tablePos;
        private Vector2 spaceCount;
        private Vector2 gameTagPos;
        private Vector2 scorePos;
        private Vector2 killsPos;
        private Vector2 rankStringPos;
        /// <summary>
        /// Milliseconds left before A is accepted; Update lowers it by frame time and resets it to
        /// 5000 after a press.
        /// </summary>
        private double timer = 5000;

        private SpriteFont regHudFont;
        private SpriteFont levelFont;

        private HighScoreData data;
        /// <summary>
        /// Update compares these so that A acts only on the frame it goes down, and holding the
        /// button does not trigger it again.
        /// </summary>
        private GamePadState currPadState, prevPadState;
        string aToContinue = "PRESS 'A' TO CONTINUE";

        public HighScoreScreen(GraphicsDeviceManager graphics)
        {
            this.graphics = graphics;
        }

        public void LoadContent(Game Game)
        {
        	#region Initialize Sprite Batch
            spriteBatch = new SpriteBatch(graphics.GraphicsDevice);
            #endregion

            #region Load Content
            regHudFont = Game.Content.Load<SpriteFont>("Fonts/regHUDFont");
            levelFont = Game.Content.Load<SpriteFont>("Fonts/levelFont");

            highScoreTable = new Texture2D[5];
            for (int i = 0; i < highScoreTable.Length; i++)
            {
                highScoreTable[i] = Game.Content.Load<Texture2D>("HudMenu/highScoreTable");
            }

            tablePos = new Vector2((Game1.SCREEN_RECT.Width / 2) - 257, 50);

            #endregion

            #region StaticData -- FOR TESTING

            // The sample rows are in descending score order, which SaveHighScore's search for an
            // insert slot depends on.
            data = new HighScoreData(5);
            data.PlayerName[0] = "Kestrel";
            data.Rank[0] = "Star Private";
            data.Kills[0] = 10;
            data.Score[0] = 5000;

            data.PlayerName[1] = "Talon";
            data.Rank[1] = "Star Corporal";
            data.Kills[1] = 10;
            data.Score[1] = 400;

            data.PlayerName[2] = "Vega";
            data.Rank[2] = "Star Private";
            data.Kills[2] = 9;
            data.Score[2] = 300;

            data.PlayerName[3] = "Corvin";
            data.Rank[3] = "Star Private 1st Class";
            data.Kills[3] = 7;
            data.Score[3] = 200;

            data.PlayerName[4] = "Juno";
            data.Rank[4] = "Star Private";
            data.Kills[4] = 1;
            data.Score[4] = 100;

            #endregion
        }

        public void Update(GameTime gameTime)
        {
            currPadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            timer -= gameTime.ElapsedGameTime.TotalMilliseconds;

            if(timer <= 0)
            {
                // A press counts only once the timer has run out, and only when A was up on the
                // previous frame.
                if (currPadState.IsButtonDown(Buttons.A) && prevPadState.IsButtonUp(Buttons.A))
                {
                    timer = 5000;
                    GamePlay.ReturnToMainMenu = true;
                }
            }
            // Stored last so the next Update sees this frame as the previous state, including
            // frames where the timer is still running.
            prevPadState = currPadState;
        }

        public void Draw(GameTime gameTime, Game Game)
        {
            spriteBatch.Begin();


            for (int i = 0; i < highScoreTable.Length; i++)
            {
                // Rows are 116 pixels apart, so row 2 draws at Y offset 232, and every text
                // position below is shifted by the same amount.
                spaceCount = new Vector2(0, i * 116);

                spriteBatch.Draw(highScoreTable[i], tablePos + spaceCount, Color.White);
                
                //Draw Level Number
                spriteBatch.DrawString(levelFont, (i+1).ToString(), new Vector2(300, 30) + spaceCount, Color.White);

                //Draw A To Continue String
                DrawShadowText(aToContinue, new Vector2(Game1.SCREEN_RECT.Width / 2, 670) - (regHudFont.MeasureString(aToContinue) / 2));

                //Draw The Gamer Tag
                gameTagPos = new Vector2(410, 60) + spaceCount;
                DrawShadowText(data.PlayerName[i], gameTagPos);

                //Draw Score
                scorePos = new Vector2(680, 68) + spaceCount;
                DrawShadowText(data.Score[i].ToString(), scorePos);

                //Draw Kills
                killsPos = new Vector2(680, 93) + spaceCount;
                DrawShadowText(data.Kills[i].ToString(), killsPos);

                //Draw Declaration/Rank
                rankStringPos = new Vector2(680, 118) + spaceCount;
                DrawShadowText(data.Rank[i], rankStringPos);
            }

            //Wrapup
            spriteBatch.End();
        }

        /// <summary>
        /// Draws the text in black one pixel down and right, then in white on top, giving a drop
        /// shadow. It must be called between Begin and End on this SpriteBatch.
        /// </summary>
        public void DrawShadowText(string thestring, Vector2 pos)
        {
            spriteBatch.DrawString(regHudFont, thestring, pos + Vector2.One, Color.Black);
            spriteBatch.DrawString(regHudFont, thestring, pos, Color.White);
        }

        /// <summary>
        /// Inserts the current game's result into the table when it beats an existing score,
        /// dropping the last row; nothing changes when it does not.
        /// </summary>
        public void SaveHighScore()
        {
            int index = -1;

            // The loop stops at the first row whose score is strictly lower, so it finds the best
            // slot, and an equal score ranks below the existing one. With scores 5000, 400, 300,
            // 200, 100 and a current score of 350, index becomes 2.
            for(int i = 0; i < data.Count; i++)
            {
                if(GamePlay.CurrentScore > data.Score[i])
                {
                    index = i;            //This Gets you the highest index of the currents the score is higher than

                    break;
                }
            }

            //This Sets the list to where you can insert a new score...and it keeps the list in order from 0 to 5
            if(index > -1)
            {
                // Copies run from the bottom up so each row is moved before it is overwritten. In
                // the example, rows 3 and 4 take the old rows 2 and 3, and the old 100 entry is
                // lost.
                for(int i = data.Count - 1; i > index; i--)
                {
                    data.PlayerName[i] = data.PlayerName[i - 1];
                    data.Score[i] = data.Score[i - 1];
                    data.Kills[i] = data.Kills[i - 1];
                    data.Rank[i] = data.Rank[i - 1];
                }

                //Inserts new Score   and a deafult if noone is signed in
                if(Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)] != null)
                {
                    // The signed-in gamer's tag is used when player one has a profile; otherwise a
                    // fixed name is stored.
                    data.PlayerName[index] = Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)].Gamertag;
                }
                else
                {
                    data.PlayerName[index] = "Player 1";
                }

                data.Score[index] = GamePlay.CurrentScore;
                data.Kills[index] = GamePlay.CurrentKillCount;
                // Ranks 1 to 12 map to their own titles; any other value, including 0 or anything
                // above 12, falls through to the final title.
                if (GamePlay.CurrentRank == 1)
                {
                    data.Rank[index] = "Star Private ";
                }
                else if (GamePlay.CurrentRank == 2)
                {
                    data.Rank[index] = "Star Private 2nd Class";
                }
                else if (GamePlay.CurrentRank == 3)
                {
                    data.Rank[index] = "Star Private 1st Class";
                }
                else if (GamePlay.CurrentRank == 4)
                {
                    data.Rank[index] = "Star Specialist";
                }
                else if (GamePlay.CurrentRank == 5)
                {
                    data.Rank[index] = "Star Corporal";
                }
                else if (GamePlay.CurrentRank == 6)
                {
                    data.Rank[index] = "Star Sergeant";
                }
                else if (GamePlay.CurrentRank == 7)
                {
                    data.Rank[index] = "Star Staff Sergeant";
                }
                else if (GamePlay.CurrentRank == 8)
                {
                    data.Rank[index] = "Star Sergeant 1st Class";
                }
                else if (GamePlay.CurrentRank == 9)
                {
                    data.Rank[index] = "Star Master";
                }
                else if (GamePlay.CurrentRank == 10)
                {
                    data.Rank[index] = "Star Master 1st Class";
                }
                else if (GamePlay.CurrentRank == 11)
                {
                    data.Rank[index] = "Star General";
                }
                else if (GamePlay.CurrentRank == 12)
                {
                    data.Rank[index] = "Star General 1st Class";
                }
                else
                {
                    data.Rank[index] = "Master Star General";
                }
            }
        }

    }
}
