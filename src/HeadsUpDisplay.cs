/*
 * Draws the player's ship HUD over the game: a bottom panel, shield and hull bars, three atom
 * gauges, a rank badge, streak multiplier badges, experience, score, three atom counters and the
 * player's gamertag. The constructor only stores the graphics manager and particle system, and
 * LoadContent must run before Update or Draw because it creates the SpriteBatch and loads every
 * texture, font and screen position they use. Update spawns atom particles and moves the displayed
 * score and experience one step toward GamePlay's values on each call. Draw reads GamePlay's
 * static state on every call, so the HUD always shows the current values without keeping copies,
 * and does all its drawing inside a single Begin/End pair.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace IronCore_XBOX360
{
    /// <summary>
    /// HeadsUpDisplay shows state information about the Player's
    /// Ship (such as ShieldPoints, HullPoints, and Atom Points)
    /// as well as the the GameTag of whomever is playing the game.
    /// </summary>
    public class HeadsUpDisplay
    {
        // members
        private SpriteBatch spriteBatch;
        /// <summary>
        /// Used only in LoadContent, to get the GraphicsDevice that the SpriteBatch needs.
        /// </summary>
        private GraphicsDeviceManager graphics;
        /// <summary>
        /// Receives AddParticles calls from Update, at the three atom gauge positions.
        /// </summary>
        private ParticleSys particleSys;

        // HUD textures
        private Texture2D bottomHUD;
        /// <summary>
        /// Drawn with its width scaled by CurrentShieldPts / 100, so 50 shield points shows half
        /// the texture width and 100 shows all of it. hullBar below is scaled by CurrentHullPts /
        /// CurrentMaxHullPts instead, multiplied by 1.0 so the division is done in floating point
        /// and a partly damaged hull is not rounded down to zero. The hull bar is also drawn with
        /// its origin at the texture's bottom-right corner.
        /// </summary>
        private Texture2D shieldBar;
        private Texture2D hullBar;
        /// <summary>
        /// The three atom bars are drawn 13 pixels wide, with a height of texture height × points /
        /// 25, so a full gauge means 25 points.
        /// </summary>
        private Texture2D blueBar;
        private Texture2D redBar;
        private Texture2D greenBar;
        private Texture2D score;

        // score multipliers
        private Texture2D xTwo;
        /// <summary>
        /// Each multiplier texture is drawn twice in Draw, once beside the experience value and
        /// once beside the score, and the same streak ranges pick the texture in both places.
        /// </summary>
        private Texture2D xThree;
        private Texture2D xFour;
        private Texture2D xFive;
        private Texture2D xTen;

        // rank
        private Texture2D rank1;
        /// <summary>
        /// One badge per rank from 1 to 13. Draw picks the badge from GamePlay.CurrentRank, and any
        /// rank outside 1–13 draws no badge.
        /// </summary>
        private Texture2D rank2;
        private Texture2D rank3;
        private Texture2D rank4;
        private Texture2D rank5;
        private Texture2D rank6;
        private Texture2D rank7;
        private Texture2D rank8;
        private Texture2D rank9;
        private Texture2D rank10;
        private Texture2D rank11;
        private Texture2D rank12;
        private Texture2D rank13;

        // user's Gamertag
        public static string gameTag;

        // text Position members
        private Vector2 blueAtomPos;
        /// <summary>
        /// All positions are screen pixels and are filled in by LoadContent. Until LoadContent runs
        /// they stay at Vector2.Zero.
        /// </summary>
        private Vector2 redAtomPos;
        private Vector2 greenAtomPos;
        private Vector2 bottomHUDPos;
        private Vector2 shieldStringPos;
        private Vector2 hullStringPos;
        private Vector2 shieldPtsPos;
        private Vector2 hullPtsPos;
        /// <summary>
        /// Origin passed to the three atom bar draws, so each bar is placed relative to this point
        /// of its texture rather than its top-left corner.
        /// </summary>
        private Vector2 rhOrigin;
        /// <summary>
        /// Rank badges share a position in groups, 1–4, 5–6, 7–8, 9–11 and 12–13, and each group is
        /// shifted a few pixels from the base point (930, 570).
        /// </summary>
        private Vector2 rankPos1to4;
        private Vector2 rankPos5to6;
        private Vector2 rankPos7to8;
        private Vector2 rankPos9to11;
        private Vector2 rankPos12to13;
        private Vector2 xExpPos;
        private Vector2 expPos;
        private Vector2 bePos;
        private Vector2 fePos;
        private Vector2 tiPos;
        private Vector2 scoreStringPos;
        private Vector2 xScorePos;
        private Vector2 gameTagPos;

        // current score/exp
        public int currScore;
        public int currExp;

        // game fonts
        public SpriteFont regHUDFont;
        public SpriteFont lgHUDFont;

        /// <summary>
        /// HeadsUpDisplay takes the following parameter:
        /// 1. graphics
        /// 2. particleSys to provide atom tranference (enemy death) particle system
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="particleSys"></param>
        public HeadsUpDisplay(GraphicsDeviceManager graphics, ParticleSys particleSys)
        {
            // Only stores the references here. Nothing can be drawn until LoadContent has created
            // the SpriteBatch.
            this.graphics = graphics;
            this.particleSys = particleSys;
        }

        /// <summary>
        /// LoadContent is called when the game begins and is used to load all content
        /// to memory, such as sprite textures
        /// </summary>
        /// <param name="Game"></param>
        public void LoadContent(Game Game)
        {
            // create sprite batch for rendering
            spriteBatch = new SpriteBatch(graphics.GraphicsDevice);

            // Each asset name must exist in the content project, because ContentManager.Load
            // throws when an asset is missing.
            bottomHUD = Game.Content.Load<Texture2D>("HudMenu/bottomHUD");
            shieldBar = Game.Content.Load<Texture2D>("HudMenu/Shieldbar");
            hullBar = Game.Content.Load<Texture2D>("HudMenu/HullBar");
            blueBar = Game.Content.Load<Texture2D>("HudMenu/bluebar");
            redBar = Game.Content.Load<Texture2D>("HudMenu/redbar");
            greenBar = Game.Content.Load<Texture2D>("HudMenu/greenbar");
            score = Game.Content.Load<Texture2D>("HudMenu/score");
            xTwo = Game.Content.Load<Texture2D>("Score/x2");
            xThree = Game.Content.Load<Texture2D>("Score/x3");
            xFour = Game.Content.Load<Texture2D>("Score/x4");
            xFive = Game.Content.Load<Texture2D>("Score/x5");
            xTen = Game.Content.Load<Texture2D>("Score/x10");

            // Ranks
            rank1 = Game.Content.Load<Texture2D>("Rank/rank1");
            rank2 = Game.Content.Load<Texture2D>("Rank/rank2");
            rank3 = Game.Content.Load<Texture2D>("Rank/rank3");
            rank4 = Game.Content.Load<Texture2D>("Rank/rank4");
            rank5 = Game.Content.Load<Texture2D>("Rank/rank5");
            rank6 = Game.Content.Load<Texture2D>("Rank/rank6");
            rank7 = Game.Content.Load<Texture2D>("Rank/rank7");
            rank8 = Game.Content.Load<Texture2D>("Rank/rank8");
            rank9 = Game.Content.Load<Texture2D>("Rank/rank9");
            rank10 = Game.Content.Load<Texture2D>("Rank/rank10");
            rank11 = Game.Content.Load<Texture2D>("Rank/rank11");
            rank12 = Game.Content.Load<Texture2D>("Rank/rank12");
            rank13 = Game.Content.Load<Texture2D>("Rank/rank13");

            // Load HUD fonts
            regHUDFont = Game.Content.Load<SpriteFont>(@"Fonts/regHUDFont");
            lgHUDFont = Game.Content.Load<SpriteFont>(@"Fonts/lgHUDFont");

            // set the Vector2 Positions
            blueAtomPos = new Vector2(173, 586);
            redAtomPos = new Vector2(230, 586);
            greenAtomPos = new Vector2(200, 632);
            bottomHUDPos = new Vector2(143, 565);
            shieldStringPos = new Vector2(685, 615);
            hullStringPos = new Vector2(460, 615);
            shieldPtsPos = new Vector2(940, 615);
            hullPtsPos = new Vector2(255, 615);
            rhOrigin = new Vector2(0, 50);
            // The offsets are written as sums and differences from the base coordinates, for
            // example 930 − 23 = 907 for ranks 9–13.
            rankPos1to4 = new Vector2(930, (570 + 12));
            rankPos5to6 = new Vector2(930, 570);
            rankPos7to8 = new Vector2(930, 565);
            rankPos9to11 = new Vector2((930 - 23), 565);
            rankPos12to13 = new Vector2((930 - 23), (565 - 4));
            xExpPos = new Vector2(965, 557);
            expPos = new Vector2(960, 582);
            // The three atom counters sit on one row at y = 582. Each x is a base value plus a
            // 10-pixel shift, for example 800 + 10 = 810 for Be.
            bePos = new Vector2((800 + 10), 582);
            fePos = new Vector2((731 + 10), 582);
            tiPos = new Vector2((863 + 10), 582);
            scoreStringPos = new Vector2(245, 587);
            xScorePos = new Vector2(265, 560);
            // Only the x coordinate is the screen center. Draw centers the text on it by using
            // half the string's width as the origin.
            gameTagPos = new Vector2((Game1.SCREEN_RECT.Width / 2), 650);
        }

        /// <summary>
        /// Called for logic update (animations, movements, simulations, etc.)
        /// </summary>
        /// <param name="gameTime"></param>
        public void Update(GameTime gameTime)
        {
            #region Emit Atoms
            // emit blue Atom Particles while any blue points are held
            if (GamePlay.CurrentBluePts >= 1)
            {
                // Called on every Update while any blue points are held, so particles keep
                // spawning each frame rather than once.
                particleSys.BlueAtoms.AddParticles(blueAtomPos);
            }
            // emit red Atom Particles while any red points are held
            if (GamePlay.CurrentRedPts >= 1)
            {
                particleSys.RedAtoms.AddParticles(redAtomPos);
            }
            // emit green Atom Particles while any green points are held
            if (GamePlay.CurrentGreenPts >= 1)
            {
                particleSys.GreenAtoms.AddParticles(greenAtomPos);
            }
            #endregion

            #region Points & Exp
            // update the incremental score
            if (currScore != GamePlay.CurrentScore)
                currScore++;

            // update the incremental experience
            if (currExp != GamePlay.CurrentExp)
                currExp++;
            #endregion
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime"></param>
        public void Draw(GameTime gameTime)
        {
            // get the user's GamerTag who's playing the game
            if (Gamer.SignedInGamers != null)
            {
                // GetPlayerIndex maps logical player one to a controller index. The indexer yields
                // null when no gamer is signed in on that index, and that case falls back to
                // "Player 1".
                if (Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)] != null)
                {
                    // Refreshed on every Draw, so the static gameTag follows sign-in changes.
                    gameTag = Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)].Gamertag;
                }
                else
                    gameTag = "Player 1";
            }
            else
                gameTag = "Player 1";

            // Half the measured text width, used as the origin so the tag is centered on
            // gameTagPos. For example, a 120-pixel-wide tag gets origin x = 60 and spans 60 pixels
            // on each side of screen center.
            Vector2 gameTagOffset = new Vector2(regHUDFont.MeasureString(gameTag).X / 2, 0);

            // begin drawing the HUD
            spriteBatch.Begin();

            // draw bottom HUD
            spriteBatch.Draw(bottomHUD, bottomHUDPos, Color.White);

            // draw game tag
            spriteBatch.DrawString(regHUDFont, gameTag, gameTagPos, Color.Aquamarine, 0, gameTagOffset, 1, SpriteEffects.None, 0);

            // draw Shield Bar
            spriteBatch.Draw(shieldBar, new Rectangle(650, 615, (int)(shieldBar.Width * (GamePlay.CurrentShieldPts / 100.0)), 25), Color.White);
            // draw Hull Bar
            spriteBatch.Draw(hullBar, new Rectangle(630, 640, (int)(hullBar.Width * (GamePlay.CurrentHullPts / (GamePlay.CurrentMaxHullPts*1.0))), 25),
                null, Color.White, 0, new Vector2(hullBar.Width, hullBar.Height), SpriteEffects.None, 0);

            // draw strings
            spriteBatch.DrawString(regHUDFont, "ShieldStrength", shieldStringPos, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            // The labels are fixed text in black. The numbers drawn next come straight from
            // GamePlay on every frame and have no counting-up effect.
            spriteBatch.DrawString(regHUDFont, "Hull Integrity", hullStringPos, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            // draw runtime strings
            spriteBatch.DrawString(regHUDFont, GamePlay.CurrentShieldPts + " / 100", shieldPtsPos, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            // The hull readout shows the current maximum, while the shield readout always shows a
            // fixed 100, which matches the divisors used by the two bars.
            spriteBatch.DrawString(regHUDFont, GamePlay.CurrentHullPts + " / " + GamePlay.CurrentMaxHullPts, hullPtsPos, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

            // draw the atom rectangles
            spriteBatch.Draw(blueBar, new Rectangle((1075), 650, 13, (int)(blueBar.Height * (GamePlay.CurrentBluePts / 25.0))), null, Color.White, 0, rhOrigin, SpriteEffects.None, 0);
            // Same formula as the blue bar. For example, 10 red points on a 100-pixel-tall texture
            // gives a height of 100 × 10 / 25 = 40 pixels, and more than 25 points draws taller
            // than the texture.
            spriteBatch.Draw(redBar, new Rectangle((1115), 650, 13, (int)(redBar.Height * (GamePlay.CurrentRedPts / 25.0))), null, Color.White, 0, rhOrigin, SpriteEffects.None, 0);
            spriteBatch.Draw(greenBar, new Rectangle((1095), 650, 13, (int)(greenBar.Height * (GamePlay.CurrentGreenPts / 25.0))), null, Color.White, 0, rhOrigin, SpriteEffects.None, 0);

            // draw current rank
            if (GamePlay.CurrentRank == 1)
                spriteBatch.Draw(rank1, rankPos1to4, Color.White);
            else if (GamePlay.CurrentRank == 2)
                spriteBatch.Draw(rank2, rankPos1to4, Color.White);
            else if (GamePlay.CurrentRank == 3)
                spriteBatch.Draw(rank3, rankPos1to4, Color.White);
            else if (GamePlay.CurrentRank == 4)
                spriteBatch.Draw(rank4, rankPos1to4, Color.White);
            else if (GamePlay.CurrentRank == 5)
                spriteBatch.Draw(rank5, rankPos5to6, Color.White);
            else if (GamePlay.CurrentRank == 6)
                spriteBatch.Draw(rank6, rankPos5to6, Color.White);
            else if (GamePlay.CurrentRank == 7)
                spriteBatch.Draw(rank7, rankPos7to8, Color.White);
            else if (GamePlay.CurrentRank == 8)
                spriteBatch.Draw(rank8, rankPos7to8, Color.White);
            else if (GamePlay.CurrentRank == 9)
                spriteBatch.Draw(rank9, rankPos9to11, Color.White);
            else if (GamePlay.CurrentRank == 10)
                spriteBatch.Draw(rank10, rankPos9to11, Color.White);
            else if (GamePlay.CurrentRank == 11)
                spriteBatch.Draw(rank11, rankPos9to11, Color.White);
            else if (GamePlay.CurrentRank == 12)
                spriteBatch.Draw(rank12, rankPos12to13, Color.White);
            else if (GamePlay.CurrentRank == 13)
                spriteBatch.Draw(rank13, rankPos12to13, Color.White);

            // Streak ranges: 10–24 shows x2, 25–34 x3, 35–44 x4, 45–49 x5 and 50 or more x10, and
            // below 10 no badge is drawn. For example, a streak of 30 shows x3 beside the
            // experience value.
            if (GamePlay.CurrentStreak >= 10)
            {
                if ((GamePlay.CurrentStreak >= 10) && (GamePlay.CurrentStreak < 25))
                {
                    spriteBatch.Draw(xTwo, xExpPos, Color.White);
                }
                else if ((GamePlay.CurrentStreak >= 25) && (GamePlay.CurrentStreak < 35))
                {
                    spriteBatch.Draw(xThree, xExpPos, Color.White);
                }
                else if ((GamePlay.CurrentStreak >= 35) && (GamePlay.CurrentStreak < 45))
                {
                    spriteBatch.Draw(xFour, xExpPos, Color.White);
                }
                else if ((GamePlay.CurrentStreak >= 45) && (GamePlay.CurrentStreak < 50))
                {
                    spriteBatch.Draw(xFive, xExpPos, Color.White);
                }
                else if ((GamePlay.CurrentStreak >= 50))
                {
                    spriteBatch.Draw(xTen, xExpPos, Color.White);
                }
            }

            // draw incremental exp for Player's Ship
            spriteBatch.DrawString(regHUDFont, currExp.ToString(), expPos, Color.Gold, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

            // draw the Atom pts
            spriteBatch.DrawString(regHUDFont, GamePlay.CurrentBe.ToString(), bePos, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            // Be, Fe and Ti are drawn straight from GamePlay, unlike score and experience, which
            // use the trailing values.
            spriteBatch.DrawString(regHUDFont, GamePlay.CurrentFe.ToString(), fePos, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(regHUDFont, GamePlay.CurrentTi.ToString(), tiPos, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

            // draw Score text
            spriteBatch.Draw(score, scoreStringPos, Color.White);

            // draw updated Score value
            spriteBatch.DrawString(regHUDFont, currScore.ToString(), new Vector2(scoreStringPos.X + (250 - 140), scoreStringPos.Y - 5), Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

            // draw score multipliers
            if (GamePlay.CurrentStreak >= 10)
            {
                // Same ranges as the experience badge, drawn at xScorePos, so both badges show the
                // same multiplier texture on every frame.
                if ((GamePlay.CurrentStreak >= 10) && (GamePlay.CurrentStreak < 25))
                {
                    spriteBatch.Draw(xTwo, xScorePos, Color.White);
                }
                else if ((GamePlay.CurrentStreak >= 25) && (GamePlay.CurrentStreak < 35))
                {
                    spriteBatch.Draw(xThree, xScorePos, Color.White);
                }
                else if ((GamePlay.CurrentStreak >= 35) && (GamePlay.CurrentStreak < 45))
                {
                    spriteBatch.Draw(xFour, xScorePos, Color.White);
                }
                else if ((GamePlay.CurrentStreak >= 45) && (GamePlay.CurrentStreak < 50))
                {
                    spriteBatch.Draw(xFive, xScorePos, Color.White);
                }
                else if ((GamePlay.CurrentStreak >= 50))
                {
                    spriteBatch.Draw(xTen, xScorePos, Color.White);
                }
            }

            // End submits everything batched since Begin, so every HUD draw call must stay between
            // the two.
            spriteBatch.End();
        }
    }
}
