/*
 * Runs the screen flow and the in-game round. Timed intro screens lead to the menu and then to
 * play, where pooled enemy ships spawn and fire and bosses appear by rank. Hits among the player,
 * enemies, bosses, bombs and pickups become damage, score, experience and streak changes in the
 * shared GamePlay state. Update and Draw branch alike, first on the pause and game-over flags and
 * then on currScreen. Each enemy type keeps fixed ship and bullet arrays built in LoadContent,
 * whose free queues spawn and fire code draw from and update loops refill.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IronCore_XBOX360
{
    /// <summary>
    /// Holds every in-game object, screen and sound, and is driven by the host game through
    /// Intialize, LoadContent, Update and Draw. Most state sits in instance fields. The boss flags,
    /// sound effects, particle system and current screen are static, so they belong to the class
    /// rather than to one instance.
    /// </summary>
    public class GameControl
    {
        /// <summary>
        /// Kept only to hand to the background and screen objects built in Intialize.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// A separate content manager rooted at the Content folder, created in Intialize. Sounds
        /// and the sprites made during play load through it, while intro textures load through
        /// Game.Content. A ContentManager hands back the already loaded asset when the same name is
        /// asked for again, so the Load calls made at each spawn reuse one texture.
        /// </summary>
        ContentManager Content;
        /// <summary>
        /// Shared by every draw helper here. Each helper opens and closes its own Begin/End pair,
        /// so no helper may be called while another batch is still open.
        /// </summary>
        SpriteBatch spriteBatch;
        /// <summary>
        /// XACT audio objects for the background music, loaded from files under Content\Audio in
        /// LoadContent. Update calls audioEngine.Update every frame before it checks the music cue.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        /// <summary>
        /// The background music cue. A cue that has stopped is not started again; Update takes a
        /// fresh one from the sound bank and plays it.
        /// </summary>
        Cue trackCue;
        /// <summary>
        /// Sound effects loaded once in LoadContent. Being public and static, they can be played
        /// from other classes without a reference to this object, but they stay null until
        /// LoadContent has run.
        /// </summary>
        static public SoundEffect laserEffect, explo1, explo2, explo3, explo4, select,
            powerUp, element, exploBomb, enemyLaser, laserRed, laserGreen, laserBlue;
        /// <summary>
        /// Set by the constructor and shared: the same instance goes to the main menu and the HUD
        /// in Intialize, and every explosion, trail, exhaust and atom effect here adds particles to
        /// it.
        /// </summary>
        static public ParticleSys particleSys;
        /// <summary>
        /// Screen objects built in Intialize and loaded in LoadContent; Update and Draw call
        /// whichever one matches currScreen or the pause state.
        /// </summary>
        Background background;
        MainMenu mainMenu;    
        HeadsUpDisplay hud;
        PauseMenu pauseMenu;
        HighScoreScreen highScoreScreen;
        /// <summary>
        /// Latch so SaveHighScore runs once per game over rather than on every paused frame;
        /// ResetData clears it for the next game.
        /// </summary>
        bool saveScore = false;

        //Initiate Player Class objects
        PlayerShip Player;

        //Boss Variables
        static bool BossTime = false;
        /// <summary>
        /// Boss state is static. BossTime is true while a spawned boss is alive and blocks any
        /// further boss spawn. A bossNCreated flag says the matching boss object exists and is
        /// updated and collision-checked each frame. A boss death clears its flag and BossTime, and
        /// ResetData clears all of them.
        /// </summary>
        static bool boss1Created = false;
        static bool boss2Created = false;
        static bool boss3Created = false;
        static bool boss4Created = false;
        static bool boss5Created = false;
        /// <summary>
        /// Boss objects are built anew at each spawn and stay null until their first spawn, which
        /// is why QueueAll checks them for null.
        /// </summary>
        Boss1 boss1;
        Boss2 boss2;
        Boss3 boss3;
        Boss4 boss4;
        Boss5 boss5;

        // Initiate Enemy Class Objects
        // E1 Variables
        int MaxE1 = 3;
        /// <summary>
        /// Spawn delay range in milliseconds. After each spawn attempt E1SpawnTime is redrawn
        /// between these bounds, so with 500 and 1000 a new E1 is tried roughly every half second
        /// to a second of play.
        /// </summary>
        int E1SpawnMin = 500;
        int E1SpawnMax = 1000;
        /// <summary>
        /// Sets both the size of the E1 bullet pool and the bound of the E1Fire loop. With 2, at
        /// most two E1 bullets are live at once, shared by all three E1 ships.
        /// </summary>
        int E1FireRate = 2;
        /// <summary>
        /// The E1 ship pool: MaxE1 ships built once in LoadContent and reused by reviving them; the
        /// array is never resized.
        /// </summary>
        EnemyShip[] E1Array;
        /// <summary>
        /// The free queue holds each dead ship once, until a spawn dequeues and revives it. Spawn
        /// code still checks alive after each Dequeue.
        /// </summary>
        Queue<EnemyShip> freeE1;
        /// <summary>
        /// Milliseconds until the next E1 spawn attempt. It starts at 0, so the first in-game
        /// update with any elapsed time drives it below zero and tries a spawn at once.
        /// </summary>
        int E1SpawnTime = 0;
        /// <summary>
        /// Pool of E1 bullets shared by every E1 ship; a bullet is live while its alive flag is
        /// true.
        /// </summary>
        Bullet[] E1Bullets;
        /// <summary>
        /// Free bullets for E1Fire, refilled by E1UpdateBullets with each dead bullet that is not
        /// already queued.
        /// </summary>
        Queue<Bullet> freeE1Bullets;
        // E1 Variables END
        // E2 Variables
        int MaxE2 = 3;
        /// <summary>
        /// The E2 to E7 groups repeat the E1 layout. E2 waits 1200 to 4000 ms between spawn
        /// attempts, and its E2FireRate of 3 gives it a pool of three bullets.
        /// </summary>
        int E2SpawnMin = 1200;
        int E2SpawnMax = 4000;
        int E2FireRate = 3;        
        EnemyShip[] E2Array;
        Queue<EnemyShip> freeE2;
        int E2SpawnTime = 0;
        Bullet[] E2Bullets;
        Queue<Bullet> freeE2Bullets;
        // E2 Variables END
        //E3 Variables
        int MaxE3 = 3;
        /// <summary>
        /// E3 uses the same spawn range and two-bullet pool as E1.
        /// </summary>
        int E3SpawnMin = 500;
        int E3SpawnMax = 1000;
        int E3FireRate = 2;
        EnemyShip[] E3Array;
        Queue<EnemyShip> freeE3;
        int E3SpawnTime = 0;
        Bullet[] E3Bullets;
        Queue<Bullet> freeE3Bullets;
        //E3 Variables END
        //E4 Variables
        int MaxE4 = 3;
        /// <summary>
        /// E4 copies the E2 numbers: 1200 to 4000 ms between spawn attempts and three bullets.
        /// </summary>
        int E4SpawnMin = 1200;
        int E4SpawnMax = 4000;
        int E4FireRate = 3;
        EnemyShip[] E4Array;
        Queue<EnemyShip> freeE4;
        int E4SpawnTime = 0;
        Bullet[] E4Bullets;
        Queue<Bullet> freeE4Bullets;
        // E4 Variables END
        //E5 Variables
        int MaxE5 = 3;
        /// <summary>
        /// E5 uses the E1 numbers again: 500 to 1000 ms and two bullets.
        /// </summary>
        int E5SpawnMin = 500;
        int E5SpawnMax = 1000;
        int E5FireRate = 2;
        EnemyShip[] E5Array;
        Queue<EnemyShip> freeE5;
        int E5SpawnTime = 0;
        Bullet[] E5Bullets;
        Queue<Bullet> freeE5Bullets;
        // E5 Variables END
        // E6 Variables
        int MaxE6 = 3;
        /// <summary>
        /// E6 uses the E2 numbers: 1200 to 4000 ms and three bullets.
        /// </summary>
        int E6SpawnMin = 1200;
        int E6SpawnMax = 4000;
        int E6FireRate = 3;
        EnemyShip[] E6Array;
        Queue<EnemyShip> freeE6;
        int E6SpawnTime = 0;
        Bullet[] E6Bullets;
        Queue<Bullet> freeE6Bullets;
        // E6 Variables END
        // E7 Variables
        int MaxE7 = 3;
        /// <summary>
        /// E7 has the longest delay, 2000 to 5000 ms between spawn attempts, and the largest pool
        /// with four bullets.
        /// </summary>
        int E7SpawnMin = 2000;
        int E7SpawnMax = 5000;
        int E7FireRate = 4;
        EnemyShip[] E7Array;
        Queue<EnemyShip> freeE7;
        int E7SpawnTime = 0;
        Bullet[] E7Bullets;
        Queue<Bullet> freeE7Bullets;
        // E7 Variables END
        // Initiate Enemy Class Objects END

        //Power Ups variables and Power Up Lists - Blue, Red, and Green
        List<BluePwrUp> BlueList = new List<BluePwrUp>();
        /// <summary>
        /// Pickup lists. SpawnPowerUp adds to a list only while it is empty, so at most one pickup
        /// of each colour exists. UpdatePowerUps removes a pickup when it is collected or leaves
        /// the screen.
        /// </summary>
        List<RedPwrUp> RedList = new List<RedPwrUp>();
        List<GreenPwrUp> GreenList = new List<GreenPwrUp>();

        //Power Up variables and lists - Periodic Elements
        List<ElementBe> BeList = new List<ElementBe>();
        /// <summary>
        /// Element lists. SpawnRandomElement adds to them only while all three are empty, so at
        /// most one element is on screen at a time.
        /// </summary>
        List<ElementFe> FeList = new List<ElementFe>();
        List<ElementTi> TiList = new List<ElementTi>();

        //List of game objects for the different element subclasses
        List<GameObject> EffectListFe = new List<GameObject>();
        /// <summary>
        /// Pointer sprites that fall beside an element. UpdatePowerUps walks FeList with
        /// EffectListFe, BeList with EffectListFeBe and TiList with EffectListFeTi by matching
        /// index, and removes the two entries together.
        /// </summary>
        List<GameObject> EffectListFeBe = new List<GameObject>();
        List<GameObject> EffectListFeTi = new List<GameObject>();

        //Intro Screen variables
        public enum Screen { Intro1, Intro2, MainMenu, LoadScreen, InGame };
        /// <summary>
        /// Milliseconds each timed intro screen stays up. It counts down once per frame and is set
        /// back to 3000 when a screen ends.
        /// </summary>
        double introDelay = 3000;
        Texture2D intro1, intro2, controls;
        /// <summary>
        /// Screen centre, recomputed from Game1.SCREEN_RECT each time an intro screen is drawn.
        /// </summary>
        Vector2 center = new Vector2();
        /// <summary>
        /// Half the width and height of each intro texture, set in LoadContent and used as the
        /// drawing pivot so the image is centred on the screen centre.
        /// </summary>
        Vector2 origin1, origin2;
        /// <summary>
        /// Public and static, so the current screen can be read or set from outside this class;
        /// ResetData sets it back to Intro1.
        /// </summary>
        static public Screen currScreen = Screen.Intro1;

        //GameEvents Variables
        List<GameObject> streakList = new List<GameObject>();
        /// <summary>
        /// Recomputed at the start of each in-game frame from CurrentStreak and multiplied into
        /// kill score and experience.
        /// </summary>
        int scoreMultiplier = 0;
        /// <summary>
        /// Remaining trial play time in milliseconds. It is counted down only on the in-game
        /// screen, only while unpaused, and only in trial mode.
        /// </summary>
        double trialTime = 120000; //2 Min
        /// <summary>
        /// Boss explosion state. Bomb is set when a boss dies at BombPosition, and for BombTime
        /// milliseconds after that every live enemy ship within 200 pixels of that point is
        /// destroyed with full kill rewards.
        /// </summary>
        bool Bomb = false;
        double BombTime = 1000;
        Vector2 BombPosition = new Vector2();
        /// <summary>
        /// Player bomb state, set when a green shot hits something. For playerBombTime
        /// milliseconds, enemy ships within 200 pixels of playerBombPosition are destroyed, and a
        /// boss in range loses 3 health per frame.
        /// </summary>
        bool playerBomb = false;
        double playerBombTime = 1000;
        Vector2 playerBombPosition = new Vector2();

        //GamePad Variables
        GamePadState currPadState;
        /// <summary>
        /// The pad state from the previous Update, used for edge detection: a button counts as
        /// pressed only on the frame it is down now and was up before.
        /// </summary>
        GamePadState prevPadState;


        /// <summary>
        /// Stores the graphics manager and sets the shared static particle system. No content is
        /// loaded here.
        /// </summary>
        public GameControl(GraphicsDeviceManager graphics, ParticleSys particleSys)
        {
            this.graphics = graphics;
            GameControl.particleSys = particleSys;
        }

        /// <summary>
        /// Builds the content manager and the screen objects. It must run before LoadContent, which
        /// calls LoadContent on each of these objects.
        /// </summary>
        public void Intialize(Game Game)
        {
            // Built from the game's service provider, which is how it reaches the graphics device
            // the game already set up.
            Content = new ContentManager(Game.Services, "Content");
            background = new Background(graphics);
            mainMenu = new MainMenu(graphics, particleSys);
            hud = new HeadsUpDisplay(graphics, particleSys);
            pauseMenu = new PauseMenu(graphics);
            highScoreScreen = new HighScoreScreen(graphics);
        }

       /// <summary>
       /// Loads audio, sounds, intro textures and screen content, then builds the player and every
       /// enemy ship and bullet pool. It runs after Intialize and before the first Update or Draw,
       /// since those use these objects without null checks.
       /// </summary>
       public void LoadContent(Game Game)
        {
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);
            // The XACT settings file is loaded first because the wave bank and sound bank are both
            // built on that engine.
            audioEngine = new AudioEngine("Content\\Audio\\GameAudio.xgs");
            waveBank = new WaveBank(audioEngine, "Content\\Audio\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\Audio\\Sound Bank.xsb");

            //Load Sound Effects
            laserEffect = Content.Load<SoundEffect>("Audio\\laser");
            select = Content.Load<SoundEffect>("Audio\\select");
            explo1 = Content.Load<SoundEffect>("Audio\\Explo1");
            explo2 = Content.Load<SoundEffect>("Audio\\Explo2");
            explo3 = Content.Load<SoundEffect>("Audio\\Explo3");
            explo4 = Content.Load<SoundEffect>("Audio\\Explo4");
            exploBomb = Content.Load<SoundEffect>("Audio\\ExploBomb");
            element = Content.Load<SoundEffect>("Audio\\element");
            powerUp = Content.Load<SoundEffect>("Audio\\powerUp");
            enemyLaser = Content.Load<SoundEffect>("Audio\\enemyBullet");
            laserBlue = Content.Load<SoundEffect>("Audio\\laserGreen1");
            laserRed = Content.Load<SoundEffect>("Audio\\laserRed");
            laserGreen = Content.Load<SoundEffect>("Audio\\laserGreen");

            //Intiate Game Components
            background.LoadContent(Game);
            mainMenu.LoadContent(Game);
            hud.LoadContent(Game);
            pauseMenu.LoadContent(Game);
            highScoreScreen.LoadContent(Game);

            //Load Intro Screens
            intro1 = Game.Content.Load<Texture2D>("Backgrounds/RensaNex");
            // The intro and controls textures load through the game's own content manager rather
            // than through Content.
            intro2 = Game.Content.Load<Texture2D>("Backgrounds/priletra");
            controls = Game.Content.Load<Texture2D>("Backgrounds/controls");
            
            
            //Get Origins
            origin1 = new Vector2(intro1.Width / 2, intro1.Height / 2);
            // Origins at half the texture size let DrawIntroScreens place the middle of each intro
            // image on the screen centre.
            origin2 = new Vector2(intro2.Width / 2, intro2.Height / 2);

            //Initiate Player class object
            Player = new PlayerShip(Game);

            //Initiate E1 Enemy class object
            E1Array = new EnemyShip[MaxE1];
            // Each ship pool is built the same way: the array is filled with new ships and every
            // ship is queued as free, so the first spawn can take any of them. E1Spawn skips any
            // queued ship it finds alive.
            freeE1 = new Queue<EnemyShip>(MaxE1);
            for (int i = 0; i < E1Array.Length; i++)
            {
                E1Array[i] = new E1(Game);
                freeE1.Enqueue(E1Array[i]);
            }

            //Initiate E1 Bullets
            E1Bullets = new Bullet[E1FireRate];
            // Bullet pools follow the same pattern, with the FireRate field as the pool size.
            freeE1Bullets = new Queue<Bullet>(E1FireRate);
            for (int i = 0; i < E1Bullets.Length; i++)
            {
                E1Bullets[i] = new E1ABullet(Game);
                freeE1Bullets.Enqueue(E1Bullets[i]);
            }

            //Initiate E2 Enemy Class Object
            E2Array = new EnemyShip[MaxE2];
            freeE2 = new Queue<EnemyShip>(MaxE2);
            for (int i = 0; i < E2Array.Length; i++)
            {
                E2Array[i] = new E2(Game);
                freeE2.Enqueue(E2Array[i]);
            }

            //Initiate E2 Bullets
            E2Bullets = new Bullet[E2FireRate];
            freeE2Bullets = new Queue<Bullet>(E2FireRate);
            for (int i = 0; i < E2Bullets.Length; i++)
            {
                // E2 and E4 use E1BBullet while the other types use E1ABullet. DrawEnemies and the
                // E2 and E4 update methods cast each element to E1BBullet in their foreach loops,
                // so changing the bullet class here needs those loops changed too, or the cast
                // fails at run time.
                E2Bullets[i] = new E1BBullet(Game);
                freeE2Bullets.Enqueue(E2Bullets[i]);
            }

            //Initiate E3 Enemy Class Objects
            E3Array = new EnemyShip[MaxE3];
            freeE3 = new Queue<EnemyShip>(MaxE3);
            for (int i = 0; i < E3Array.Length; i++)
            {
                E3Array[i] = new E3(Game);
                freeE3.Enqueue(E3Array[i]);
            }

            //Initiate E3 Bullets
            E3Bullets = new Bullet[E3FireRate];
            freeE3Bullets = new Queue<Bullet>(E3FireRate);
            for (int i = 0; i < E3Bullets.Length; i++)
            {
                E3Bullets[i] = new E1ABullet(Game);
                freeE3Bullets.Enqueue(E3Bullets[i]);
            }

            //Initiate E4 Enemy Class Object
            E4Array = new EnemyShip[MaxE4];
            freeE4 = new Queue<EnemyShip>(MaxE4);
            for (int i = 0; i < E4Array.Length; i++)
            {
                E4Array[i] = new E4(Game);
                freeE4.Enqueue(E4Array[i]);
            }

            //Initiate E4 Bullets
            E4Bullets = new Bullet[E4FireRate];
            freeE4Bullets = new Queue<Bullet>(E4FireRate);
            for (int i = 0; i < E4Bullets.Length; i++)
            {
                E4Bullets[i] = new E1BBullet(Game);
                freeE4Bullets.Enqueue(E4Bullets[i]);
            }

            //Initiate E5 Enemy Class Object
            E5Array = new EnemyShip[MaxE5];
            freeE5 = new Queue<EnemyShip>(MaxE5);
            for (int i = 0; i < E5Array.Length; i++)
            {
                E5Array[i] = new E5(Game);
                freeE5.Enqueue(E5Array[i]);
            }

            //Initiate E5 Bullets
            E5Bullets = new Bullet[E5FireRate];
            freeE5Bullets = new Queue<Bullet>(E5FireRate);
            for (int i = 0; i < E5Bullets.Length; i++)
            {
                E5Bullets[i] = new E1ABullet(Game);
                freeE5Bullets.Enqueue(E5Bullets[i]);
            }

            //Initiate E6 Enemy Class Object
            E6Array = new EnemyShip[MaxE6];
            freeE6 = new Queue<EnemyShip>(MaxE6);
            for (int i = 0; i < E6Array.Length; i++)
            {
                E6Array[i] = new E6(Game);
                freeE6.Enqueue(E6Array[i]);
            }

            //Initiate E6 Bullets
            E6Bullets = new Bullet[E6FireRate];
            freeE6Bullets = new Queue<Bullet>(E6FireRate);
            for (int i = 0; i < E6Bullets.Length; i++)
            {
                E6Bullets[i] = new E1ABullet(Game);
                freeE6Bullets.Enqueue(E6Bullets[i]);
            }

            //Initiate E7 Enemy Class Object
            E7Array = new EnemyShip[MaxE7];
            freeE7 = new Queue<EnemyShip>(MaxE7);
            for (int i = 0; i < E7Array.Length; i++)
            {
                E7Array[i] = new E7(Game);
                freeE7.Enqueue(E7Array[i]);
            }

            //Initiate E7 Bullets
            E7Bullets = new Bullet[E7FireRate];
            freeE7Bullets = new Queue<Bullet>(E7FireRate);
            for (int i = 0; i < E7Bullets.Length; i++)
            {
                E7Bullets[i] = new E1ABullet(Game);
                freeE7Bullets.Enqueue(E7Bullets[i]);
            }
        }

        /// <summary>
        /// Runs one frame: reads the pad, keeps the music going, then either runs the pause or
        /// game-over screens or updates the current screen. prevPadState is copied at the end on
        /// every path, so button edges stay correct across screen changes.
        /// </summary>
        public void Update(Game Game, GameTime gameTime)
        {
            // LogicalGamer maps the signed-in first player to a physical pad index.
            currPadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));

            //Check for GamePad Disconnect Pause here...
            if (GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)).IsConnected == false)
            {
                // A disconnected pad pauses the game on any screen, which sends the following
                // frames through the pause branch below.
                GamePlay.GamePaused = true;
            }           

            //Method to play music for menu/game
            audioEngine.Update();            

            // A stopped cue cannot be started again, so a new one is taken from the sound bank
            // whenever the old one is missing or has stopped.
            if (trackCue == null || trackCue.IsStopped)
            {
                trackCue = soundBank.GetCue("BgMusic");
            }
            // A freshly fetched cue is not yet playing, so it starts on the same frame it is
            // created.
            if (trackCue.IsPlaying == false)
            {
                trackCue.Play();
            }

            //Check for paused game or game over
            if (GamePlay.GamePaused || GamePlay.GameOver)
            {
                // Game over shares the paused path, so the pause menu or the high score screen is
                // shown in both states.
                if (GamePlay.GameOver)
                {
                    // Saves once per game over; saveScore stays true until ResetData.
                    if (saveScore == false)
                    {
                        highScoreScreen.SaveHighScore();
                    }
                    saveScore = true;
                }

                // ShowHighScores selects which of the two screens gets input this frame; Draw
                // makes the same choice.
                if (GamePlay.ShowHighScores)
                {
                    highScoreScreen.Update(gameTime);
                }
                else
                {
                    pauseMenu.Update(Game, gameTime);
                }
                // Returning to the menu tears the round down in order. QueueAll kills every live
                // object, ClearLists drops pickups, elements and streak sprites, and ResetData
                // restores counters and flags. ResetData also clears ReturnToMainMenu itself, so
                // this teardown runs once.
                if (GamePlay.ReturnToMainMenu)
                {
                    QueueAll();
                    ClearLists();
                    ResetData();
                }
            }
            else
            {
                // Reached only while the game is neither paused nor over; each screen updates its
                // own objects.
                switch (currScreen)
                {
                    // Both intro screens and the load screen share UpdateIntroScreens, which
                    // checks currScreen itself.
                    case Screen.Intro1:
                        {
                            UpdateIntroScreens(gameTime);
                        } break;
                    case Screen.Intro2:
                        {
                            UpdateIntroScreens(gameTime);
                        } break;
                    // The main menu updates only the background and the menu object;
                    // UpdateIntroScreens does not handle this screen.
                    case Screen.MainMenu:
                        {
                            background.Update(gameTime);
                            mainMenu.Update(Game, gameTime);
                        } break;
                    case Screen.LoadScreen:
                        {
                            UpdateIntroScreens(gameTime);
                        } break;
                    // In-game frame: toggle pause, react to the guide and the trial timer, update
                    // the background, HUD and player, then run the gameplay rules.
                    case Screen.InGame:
                        {
                            //Code for paused game on button press                            
                            if (currPadState.IsButtonDown(Buttons.Start) && prevPadState.IsButtonUp(Buttons.Start))
                            {
                                // A Start press counts only on the frame it goes down. This case
                                // is reached only while unpaused, so a press pauses, and from the
                                // next frame the pause branch above handles input.
                                if (GamePlay.GamePaused == false)
                                {
                                    GamePlay.GamePaused = true;
                                }
                                else if (GamePlay.GamePaused == true)
                                {
                                    GamePlay.GamePaused = false;
                                }
                            }

                            //Set delay time at pause to reset
                            if (GamePlay.GamePaused == false)
                            {
                                // While playing, both pause menu delay states are held at
                                // delayNull, so each pause starts the menu's delays from that
                                // state.
                                pauseMenu.currentDelayState1 = PauseMenu.delayState1.delayNull;
                                pauseMenu.currentDelayState2 = PauseMenu.delayState2.delayNull;
                            }

                            //pause when guide open
                            if (Guide.IsVisible == true)
                            {
                                // An open system guide pauses the game. The rest of this frame
                                // still runs, so the pause takes effect from the next frame.
                                GamePlay.GamePaused = true;
                            }


                            //Trial Game Time Countdown
                            if (Guide.IsTrialMode)
                            {
                                // Counts down only in trial mode. At 60 frames per second each
                                // frame takes about 16.7 ms off, so 120000 ms lasts about 7200
                                // frames of play.
                                trialTime = trialTime - gameTime.ElapsedGameTime.TotalMilliseconds;
                            }
                            // trialTime is never raised here, so once it reaches zero the flag is
                            // set again on each later in-game frame.
                            if (trialTime <= 0)
                            {
                                GamePlay.TrialComplete = true;
                            }

                            //Update all game components when not paused
                            background.Update(gameTime);
                            // Player.Update runs before UpdateGamePlay, so the collision tests
                            // this frame see the player state it leaves behind.
                            hud.Update(gameTime);
                            Player.Update(Game, gameTime);

                            //Gameplay Update
                            UpdateGamePlay(Game, gameTime);
                            
                        } break;
                }
            }            

            // Copied on every path, including pause, so a button held across a pause does not
            // register as a new press afterwards.
            prevPadState = currPadState;
        }

        /// <summary>
        /// Subsequent methods to be used in this section : 
        /// --UpdateEnemy
        /// --UpdateBoss
        /// --UpdatePowerUp
        /// </summary>
        private void UpdateGamePlay(Game Game, GameTime gameTime)
        {
            #region EventHandlers
            //Code to determine multplier of score at specified streak count
            if (GamePlay.CurrentStreak < 10)
            {
                // Maps the streak to a multiplier: streak 0 to 9 gives 1, 10 to 24 gives 2, 25 to
                // 34 gives 3, 35 to 44 gives 4, 45 to 49 gives 5, and 50 or more jumps to 10. At a
                // streak of 30, an enemy worth 10 points adds 30.
                scoreMultiplier = 1;
            }
            else if (GamePlay.CurrentStreak >= 10 && GamePlay.CurrentStreak < 25)
            {
                scoreMultiplier = 2;
            }
            else if (GamePlay.CurrentStreak >= 25 && GamePlay.CurrentStreak < 35)
            {
                scoreMultiplier = 3;
            }
            else if (GamePlay.CurrentStreak >= 35 && GamePlay.CurrentStreak < 45)
            {
                scoreMultiplier = 4;
            }
            else if (GamePlay.CurrentStreak >= 45 && GamePlay.CurrentStreak < 50)
            {
                scoreMultiplier = 5;
            }
            else
            {
                scoreMultiplier = 10;
            }

            //Update streak 
            for (int i = 0; i < streakList.Count; i++)
            {
                // Streak sprites have no Update of their own; they are moved by adding their speed
                // here each frame.
                GameObject obj = streakList[i];
                obj.position += obj.speed;

                //Remove streak flash animation
                if (obj.position.Y > 720)
                {
                    // A sprite is removed once it is below Y 720. Stepping i back keeps the next
                    // entry, which RemoveAt shifts into slot i, from being skipped.
                    streakList.RemoveAt(i);
                    i--;
                }
            }

            //Rank Update
            if (GamePlay.CurrentExp < 500)
            {
                // Rank is derived from experience every frame rather than stored when experience
                // is gained. Under 500 is rank 1 and 500 to 999 is rank 2; from 1000, each further
                // 1000 adds a rank up to rank 9 at 7999. 8000 to 14999 is rank 10, and 15000,
                // 20000 and 25000 start ranks 11 to 13. For example, 4500 experience is rank 6.
                GamePlay.CurrentRank = 1;
            }
            else if (GamePlay.CurrentExp >= 500 && GamePlay.CurrentExp < 1000)
            {
                GamePlay.CurrentRank = 2;
            }
            else if (GamePlay.CurrentExp >= 1000 && GamePlay.CurrentExp < 2000)
            {
                GamePlay.CurrentRank = 3;
            }
            else if (GamePlay.CurrentExp >= 2000 && GamePlay.CurrentExp < 3000)
            {
                GamePlay.CurrentRank = 4;
            }
            else if (GamePlay.CurrentExp >= 3000 && GamePlay.CurrentExp < 4000)
            {
                GamePlay.CurrentRank = 5;
            }
            else if (GamePlay.CurrentExp >= 4000 && GamePlay.CurrentExp < 5000)
            {
                GamePlay.CurrentRank = 6;
            }
            else if (GamePlay.CurrentExp >= 5000 && GamePlay.CurrentExp < 6000)
            {
                GamePlay.CurrentRank = 7;
            }
            else if (GamePlay.CurrentExp >= 6000 && GamePlay.CurrentExp < 7000)
            {
                GamePlay.CurrentRank = 8;
            }
            else if (GamePlay.CurrentExp >= 7000 && GamePlay.CurrentExp < 8000)
            {
                GamePlay.CurrentRank = 9;
            }
            else if (GamePlay.CurrentExp >= 8000 && GamePlay.CurrentExp < 15000)
            {
                GamePlay.CurrentRank = 10;
            }
            else if (GamePlay.CurrentExp >= 15000 && GamePlay.CurrentExp < 20000)
            {
                GamePlay.CurrentRank = 11;
            }
            else if (GamePlay.CurrentExp >= 20000 && GamePlay.CurrentExp < 25000)
            {
                GamePlay.CurrentRank = 12;
            }
            else if (GamePlay.CurrentExp >= 25000)
            {
                GamePlay.CurrentRank = 13;
            }
            #endregion

            #region EnemyUpdate
            //UpdateEnemies
            UpdateE1(Game, gameTime);
            // E1 and E2 are updated at every rank; the other types join as rank rises.
            UpdateE2(Game, gameTime);

            // Unlock order: E3 from rank 2, E4 from 3, E5 from 5, E6 from 7 and E7 from 10. A type
            // that is not updated keeps its ships where they are, and DrawEnemies still draws any
            // of them that are alive.
            if (GamePlay.CurrentRank > 1)
            {
                UpdateE3(Game, gameTime);
            }
            if (GamePlay.CurrentRank > 2)
            {
                UpdateE4(Game, gameTime);
            }
            if (GamePlay.CurrentRank > 4)
            {
                UpdateE5(Game, gameTime);
            }
            if (GamePlay.CurrentRank > 6)
            {
                UpdateE6(Game, gameTime);
            }
            if (GamePlay.CurrentRank > 9)
            {
                UpdateE7(Game, gameTime);
            }
            #endregion

            #region BossSpawn

            // Each rank band can produce only its own boss: ranks 2 and 3 give boss 1, 4 and 5
            // boss 2, 6 and 7 boss 3, 8 and 9 boss 4, and 10 to 13 boss 5. Rank 1 gets none.
            if (GamePlay.CurrentRank >= 2 && GamePlay.CurrentRank < 4)
            {
                // A spawn needs a random roll to land on one value of its range, no boss of this
                // kind present and BossTime clear, so at most one boss is alive at a time. After a
                // boss dies, the same kind can spawn again while rank stays in its band.
                if (GamePlay.Random.Next(1, 1000) == 1 && boss1Created == false && BossTime == false)
                {
                    // A new boss object is made for each spawn, and alive and full health are set
                    // here.
                    boss1 = new Boss1(Game);
                    boss1.alive = true;
                    boss1.Health = boss1.MaxHealth;
                    // Setting the created flag starts this boss's per-frame update below in this
                    // same frame; BossTime blocks other spawns.
                    boss1Created = true;
                    BossTime = true;
                }
            }
            else if (GamePlay.CurrentRank >= 4 && GamePlay.CurrentRank < 6)
            {
                if (GamePlay.Random.Next(1, 1000) == 1 && boss2Created == false && BossTime == false)
                {
                    boss2 = new Boss2(Game);
                    boss2.alive = true;
                    boss2.Health = boss2.MaxHealth;
                    boss2Created = true;
                    BossTime = true;
                }
            }
            else if (GamePlay.CurrentRank >= 6 && GamePlay.CurrentRank < 8)
            {
                if (GamePlay.Random.Next(1, 1000) == 1 && boss3Created == false && BossTime == false)
                {
                    boss3 = new Boss3(Game);
                    boss3.alive = true;
                    boss3.Health = boss3.MaxHealth;
                    boss3Created = true;
                    BossTime = true;
                }
            }
            else if (GamePlay.CurrentRank >= 8 && GamePlay.CurrentRank < 10)
            {
                if (GamePlay.Random.Next(1, 1000) == 1 && boss4Created == false && BossTime == false)
                {
                    boss4 = new Boss4(Game);
                    boss4.alive = true;
                    boss4.Health = boss4.MaxHealth;
                    boss4Created = true;
                    BossTime = true;
                }
            }
            else if (GamePlay.CurrentRank >= 10 && GamePlay.CurrentRank <= 13)
            {
                if (GamePlay.Random.Next(1, 1000) == 1 && boss5Created == false && BossTime == false)
                {
                    boss5 = new Boss5(Game);
                    boss5.alive = true;
                    boss5.Health = boss5.MaxHealth;
                    boss5Created = true;
                    BossTime = true;
                }
            }
            #endregion

            #region BossUpdate
            // A created boss runs its own Update, then the collision and death rules in
            // UpdateBoss1. Bosses update after the enemy types, so a boss explosion started this
            // frame reaches enemy ships from the next frame on.
            if (boss1Created == true)
            {
                boss1.Update(Game, gameTime);
                UpdateBoss1(gameTime);
            }
            if (boss2Created == true)
            {
                boss2.Update(Game, gameTime);
                UpdateBoss2(gameTime);
            }
            if (boss3Created == true)
            {
                boss3.Update(Game, gameTime);
                UpdateBoss3(gameTime);
            }
            if (boss4Created == true)
            {
                boss4.Update(Game, gameTime);
                UpdateBoss4(gameTime);
            }
            if (boss5Created == true)
            {
                boss5.Update(Game, gameTime);
                UpdateBoss5(gameTime);
            }
            #endregion

            #region BombUpdate
            // Bomb timers run after the boss updates, so a bomb set this frame already loses this
            // frame's time. A second trigger while a bomb is live does not restart the 1000 ms; it
            // only moves the centre.
            if (Bomb == true)
            {
                BombTime = BombTime - gameTime.ElapsedGameTime.TotalMilliseconds;
            }
            // On expiry the flag clears and the timer goes back to 1000 for the next bomb.
            if (BombTime <= 0)
            {
                Bomb = false;
                BombTime = 1000;
            }

            // The player bomb timer follows the same rule; at 60 frames per second it stays live
            // for about 60 frames.
            if (playerBomb == true)
            {
                playerBombTime = playerBombTime - gameTime.ElapsedGameTime.TotalMilliseconds;
            }
            if (playerBombTime <= 0)
            {
                playerBomb = false;
                playerBombTime = 1000;
            }
            #endregion

            #region PowerUps
            // Pickups move and are collected before any new element is rolled.
            UpdatePowerUps(Game, gameTime);
            // Tried every in-game frame; the random tests inside keep elements rare.
            SpawnRandomElement();
            #endregion

            #region ParticleSystems
            //Update Particle System
            UpdateParticlePositions(); 
            #endregion            
        }

        /// <summary>
        /// Advances the intro screens. Each timed screen counts introDelay down and steps
        /// currScreen forward when it reaches zero, while the load screen waits for a fresh A
        /// press. The return right after a change stops a second step within the same call.
        /// </summary>
        private void UpdateIntroScreens(GameTime gameTime)
        {
            if (currScreen == Screen.Intro1)
            {
                // TotalMilliseconds keeps the fractions, so 180 frames of 16.67 ms use up the 3000
                // ms.
                introDelay = introDelay - gameTime.ElapsedGameTime.TotalMilliseconds;
                if (introDelay <= 0)
                {
                    introDelay = 3000;
                    // Enum arithmetic follows the Screen declaration order: Intro1 + 1 is Intro2
                    // and Intro2 + 1 is MainMenu. introDelay is reset first so the next timed
                    // screen gets its full 3000 ms.
                    currScreen = currScreen + 1;
                    return;
                }
            }
            else if (currScreen == Screen.Intro2)
            {
                introDelay = introDelay - gameTime.ElapsedGameTime.TotalMilliseconds;
                if (introDelay <= 0)
                {
                    introDelay = 3000;
                    currScreen = currScreen + 1;
                    return;
                }
            }
            else if (currScreen == Screen.LoadScreen)
            {
                // Only a new A press continues, so an A still held down from the menu does not
                // skip the controls screen.
                if (currPadState.IsButtonDown(Buttons.A) && prevPadState.IsButtonUp(Buttons.A))
                {
                    // LoadScreen + 1 is InGame.
                    currScreen = currScreen + 1;
                }
            }

        }

        /// <summary>
        /// Draws the frame with the same branching as Update, so a screen is drawn only while its
        /// logic is the one running.
        /// </summary>
        public void Draw(Game Game, GameTime gameTime)
        {
            // Paused and game-over frames draw only the high score screen or the pause menu, not
            // the game behind them.
            if (GamePlay.GamePaused || GamePlay.GameOver)
            {
                if (GamePlay.ShowHighScores)
                {
                    highScoreScreen.Draw(gameTime, Game);
                }
                else
                {
                    pauseMenu.Draw(Game, gameTime);
                }
            }
            else
            {
                // The intro screens and the load screen share DrawIntroScreens, which picks what
                // to draw by currScreen.
                switch (currScreen)
                {

                    case Screen.Intro1:
                        {
                            DrawIntroScreens(Game, spriteBatch);
                        } break;
                    case Screen.Intro2:
                        {
                            DrawIntroScreens(Game, spriteBatch);
                        } break;
                    case Screen.MainMenu:
                        {
                            background.Draw(gameTime);
                            mainMenu.Draw(gameTime, Game);
                        } break;
                    case Screen.LoadScreen:
                        {
                            DrawIntroScreens(Game, spriteBatch);
                        } break;
                    // In-game draw order sets the layering: the background first, then pickups and
                    // streak sprites, the player, enemies and bosses, and the HUD on top.
                    case Screen.InGame:
                        {
                            background.Draw(gameTime);
                            DrawPowerUps(Game, gameTime, spriteBatch);
                            Player.Draw(Game, gameTime, spriteBatch);
                            DrawEnemies(Game, gameTime, spriteBatch);
                            hud.Draw(gameTime);
                        } break;
                }
            }
        }

        /// <summary>
        /// Draws every live enemy ship, enemy bullet and boss in one sprite batch, skipping dead
        /// pool entries.
        /// </summary>
        private void DrawEnemies(Game Game, GameTime gameTime, SpriteBatch spriteBatch)
        {
            //Drawing loops for Enemies and Enemy Bullets first
            spriteBatch.Begin();

            // Each foreach casts the pool elements to the concrete class that LoadContent put in
            // them: E1 ships here, E1ABullet for E1, E3, E5, E6 and E7 bullets, and E1BBullet for
            // E2 and E4 bullets.
            foreach (E1 E in E1Array)
            {
                if (E.alive == true)
                {
                    E.Draw(gameTime, spriteBatch);
                }
            }
            foreach (E1ABullet B in E1Bullets)
            {
                if (B.alive == true)
                {
                    B.Draw(gameTime, spriteBatch);
                }
            }

            foreach (E2 E in E2Array)
            {
                if (E.alive == true)
                {
                    E.Draw(gameTime, spriteBatch);
                }
            }
            foreach (E1BBullet B in E2Bullets)
            {
                if (B.alive == true)
                {
                    B.Draw(gameTime, spriteBatch);
                }
            }

            foreach (E3 E in E3Array)
            {
                if (E.alive == true)
                {
                    E.Draw(gameTime, spriteBatch);
                }
            }
            foreach (E1ABullet B in E3Bullets)
            {
                if (B.alive == true)
                {
                    B.Draw(gameTime, spriteBatch);
                }
            }

            foreach (E4 E in E4Array)
            {
                if (E.alive == true)
                {
                    E.Draw(gameTime, spriteBatch);
                }
            }
            foreach (E1BBullet B in E4Bullets)
            {
                if (B.alive == true)
                {
                    B.Draw(gameTime, spriteBatch);
                }
            }

            foreach (E5 E in E5Array)
            {
                if (E.alive == true)
                {
                    E.Draw(gameTime, spriteBatch);
                }
            }
            foreach (E1ABullet B in E5Bullets)
            {
                if (B.alive == true)
                {
                    B.Draw(gameTime, spriteBatch);
                }
            }

            foreach (E6 E in E6Array)
            {
                if (E.alive == true)
                {
                    E.Draw(gameTime, spriteBatch);
                }
            }
            foreach (E1ABullet B in E6Bullets)
            {
                if (B.alive == true)
                {
                    B.Draw(gameTime, spriteBatch);
                }
            }

            foreach (E7 E in E7Array)
            {
                if (E.alive == true)
                {
                    E.Draw(gameTime, spriteBatch);
                }
            }
            foreach (E1ABullet B in E7Bullets)
            {
                if (B.alive == true)
                {
                    B.Draw(gameTime, spriteBatch);
                }
            }

            // Bosses are drawn only while BossTime is set, and each only if it is created and
            // alive, so a boss object left over from an earlier spawn is not drawn.
            if (BossTime == true)
            {
                if (boss1Created == true && boss1.alive == true)
                {
                    boss1.Draw(gameTime, spriteBatch);
                }
                if (boss2Created == true && boss2.alive == true)
                {
                    boss2.Draw(gameTime, spriteBatch);
                }
                if (boss3Created == true && boss3.alive == true)
                {
                    boss3.Draw(gameTime, spriteBatch);
                }
                if (boss4Created == true && boss4.alive == true)
                {
                    boss4.Draw(gameTime, spriteBatch);
                }
                if (boss5Created == true && boss5.alive == true)
                {
                    boss5.Draw(gameTime, spriteBatch);
                }
            }

            // One End closes the whole enemy pass.
            spriteBatch.End();
        }

        /// <summary>
        /// Draws the screen for Intro1, Intro2 or LoadScreen, each in its own batch and centred on
        /// the screen; other screens draw nothing here.
        /// </summary>
        private void DrawIntroScreens(Game Game, SpriteBatch spriteBatch)
        {
            // Integer halves of the screen rectangle; for a 1280 by 720 rectangle this gives (640,
            // 360).
            center = new Vector2(Game1.SCREEN_RECT.Width / 2, Game1.SCREEN_RECT.Height / 2);

            if (currScreen == Screen.Intro1)
            {
                spriteBatch.Begin();
                // Drawn at the centre with origin1 as the pivot, scale 1 and layer depth 1, so the
                // middle of the image sits on the middle of the screen.
                spriteBatch.Draw(intro1, center, null, Color.White, 0, origin1, 1, SpriteEffects.None, 1);
                spriteBatch.End();
                return;
            }
            else if (currScreen == Screen.Intro2)
            {
                string link = "www.musiclabel.example";

                spriteBatch.Begin();
                spriteBatch.Draw(intro2, center, null, Color.White, 0, origin2, 1, SpriteEffects.None, 1);
                // Two text lines at fixed X positions, 100 pixels above and below the centre,
                // drawn over the second intro image.
                spriteBatch.DrawString(hud.regHUDFont, "Music by", new Vector2(600, center.Y - 100), Color.White);
                spriteBatch.DrawString(hud.regHUDFont, link, new Vector2(550, center.Y + 100), Color.White);
                spriteBatch.End();

                return;
            }
            else if (currScreen == Screen.LoadScreen)
            {
                spriteBatch.Begin();
                // The controls image is drawn at half size around its own centre from GetOrigin,
                // with the prompt text at a fixed position below it.
                spriteBatch.Draw(controls, center, null, Color.White, 0, GetOrigin(controls), .5f, SpriteEffects.None, 1);
                spriteBatch.DrawString(hud.lgHUDFont, "PRESS 'A' TO CONTINUE", new Vector2(487, 570), Color.White);
                spriteBatch.End();
                return;
            }
        }

        #region Enemy 1
        /// <summary>
        /// Contains:
        /// -Spawn Time Count Down
        /// -Enemy Class Object Update Loop
        /// -Collision Checker
        /// -Bullet Fire Control Bool
        /// 
        /// Upadte Subsequent Methods:
        /// -E1SpawnReset();
        /// -E1Spawn(Game);
        /// -E1Fire(E1);
        /// </summary>
        private void UpdateE1(Game Game, GameTime gameTime)
        {
            // The spawn countdown subtracts TimeSpan.Milliseconds, the whole-millisecond part of
            // the frame time, so a 16.67 ms frame takes 16 off.
            E1SpawnTime = E1SpawnTime - gameTime.ElapsedGameTime.Milliseconds;
            // Below zero, one spawn is tried and the delay is redrawn, whether or not a free ship
            // was found.
            if (E1SpawnTime < 0)
            {
                E1Spawn(Game);
                E1SpawnReset();
            }

            // Each live ship moves, takes hits and may fire; each dead ship that is not yet queued
            // is returned to freeE1.
            foreach (E1 E in E1Array)
            {
                if (E.alive == true)
                {
                    // The ship updates before the collision tests, so they use the state it leaves
                    // behind.
                    E.Update(Game, gameTime);

                    // Collisions are resolved only while currScreen is InGame; the fire roll below
                    // runs on any screen.
                    if (currScreen == Screen.InGame)
                    {
                        //Collision with Player Laser
                        foreach (P1Bullet B in Player.laserArray)
                        {
                            // A bullet is marked dead once it hits, so one bullet damages at most
                            // one ship. Once E is dead, later shots, contact and bombs this frame
                            // pass it by.
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                // Damage comes from the player's laserDamage. For example, a ship
                                // with 3 health hit by a laserDamage of 1 needs three hits, and
                                // only the third passes the health test below.
                                E.Health = E.Health - Player.laserDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);

                                // Kill rewards: an explosion sound, a chance at a pickup, score
                                // and an experience roll between 5 and 20, both times the
                                // multiplier, the kill and streak counts, particles, and possibly
                                // a streak sprite.
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    // The multiplier is the one computed at the start of this
                                    // frame, so a kill that raises the streak from 9 to 10 is
                                    // still scored at 1.
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    // StreakText is called after the streak count rises, so it
                                    // sees the count including this kill.
                                    StreakText(E.position);
                                    // The ship is marked dead, not removed; the else branch below
                                    // returns it to freeE1 on a later pass.
                                    E.alive = false;
                                }
                                // The bullet dies on any hit, whether or not it kills.
                                B.alive = false;
                            }
                        }
                        //Collision with Blue element
                        foreach (P1Bullet B in Player.blueArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                // Blue shots follow the laser rules, using blueDamage.
                                E.Health = E.Health - Player.blueDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);

                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Red Element
                        foreach (P1Bullet B in Player.redArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                // Red shots follow the laser rules, using redDamage.
                                E.Health = E.Health - Player.redDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Green Element(Bomb)
                        foreach (P1Bullet B in Player.greenArray)
                        {
                            // A green shot does no direct damage. It sets the player bomb at the
                            // ship's position, and the player bomb check below then finds the ship
                            // at distance 0 and destroys it in this same iteration, with full kill
                            // rewards.
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                ExplodeSound();
                                GamePlay.CurrentShotsHit++;
                                particleSys.LgExplosion.AddParticles(B.position);
                                playerBombPosition = E.position;
                                playerBomb = true;
                                exploBomb.Play();
                                B.alive = false;

                            }
                        }
                        //Collision with Enemey Bullet
                        foreach (E1ABullet B in E1Bullets)
                        {
                            // Enemy bullets are tested against the player inside the per-ship
                            // loop, so the shared pool is checked once per live ship. The first
                            // pass that finds a hit kills the bullet, and the damage is the
                            // laserDamage of the ship being looped over at that moment. With no
                            // live E1 ship, E1 bullets are not tested.
                            if (B.alive == true && GamePlay.CheckCollision(Player, B))
                            {
                                if ((GamePlay.ShieldAlive == true))
                                {
                                    // While ShieldAlive is true, damage comes off shield points;
                                    // otherwise it comes off hull points.
                                    GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - E.laserDamage;
                                }
                                else
                                {
                                    GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - E.laserDamage;
                                }
                                particleSys.SmExplosion.AddParticles(B.position);
                                GamePlay.CurrentStreak = 0;
                                B.alive = false;
                            }
                        }
                        //Collision with Player Ship
                        if (E.alive == true && GamePlay.CheckCollision(Player, E))
                        {
                            // Ramming costs the player twice the ship's remaining health, so a
                            // ship with 4 health deals 8. The ship dies and gives its base score
                            // without the multiplier, but no experience or pickup, and the streak
                            // resets.
                            if (GamePlay.ShieldAlive == true)
                            {
                                GamePlay.CurrentShieldPts -= E.Health * 2;
                            }
                            else
                            {
                                GamePlay.CurrentHullPts -= E.Health * 2;
                            }
                            
                            GamePlay.AddScore(E.Score);
                            GamePlay.CurrentKillCount++;
                            GamePlay.CurrentStreak = 0;
                            particleSys.Explosion.AddParticles(E.position);
                            ExplodeSound();
                            E.alive = false;
                        }
                        //Collision with Boss Explosion
                        if (Bomb == true)
                        {
                            // Boss explosion: any live ship within 200 pixels of BombPosition dies
                            // with full kill rewards. This is checked on every frame the bomb is
                            // live.
                            if (E.alive == true && BombDistance1(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                        //Collision with Player Bomb
                        if (playerBomb == true)
                        {
                            // Player bomb: the same rule, measured around playerBombPosition.
                            if (E.alive == true && BombDistance2(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                    }
                    //Fire control Lasers
                    if ((GamePlay.Random.Next(10) <= 1) && E.alive == true && E.IsOutOfBounds(Game1.SCREEN_RECT) == false)
                    {
                        // Firing needs a random roll, a live ship and an on-screen position; even
                        // then E1Fire may find no free bullet.
                        E1Fire(E);
                    }
                }
                else if (E.alive == false && !freeE1.Contains(E))
                {
                    // Contains keeps a ship from being queued twice; with three ships the linear
                    // search is cheap.
                    freeE1.Enqueue(E);
                }
            }
            // Bullets update after the ships, so a bullet fired this frame gets its first Update
            // this frame.
            E1UpdateBullets(Game, gameTime);
        }
        /// <summary>
        /// Redraws the spawn delay between E1SpawnMin and E1SpawnMax.
        /// </summary>
        private void E1SpawnReset()
        {
            E1SpawnTime = GamePlay.Random.Next(E1SpawnMin, E1SpawnMax);
        }
        /// <summary>
        /// Revives one free ship: it dequeues until it finds a dead one, resets it to its start
        /// position, start speed and full health, and returns. A dequeued ship found alive is
        /// dropped from the queue and comes back once it dies. An empty queue means no spawn this
        /// time.
        /// </summary>
        private void E1Spawn(Game Game)
        {
            // At most MaxE1 dequeues, and the loop stops as soon as the queue is empty.
            for (int i = 0; i < MaxE1 && freeE1.Count > 0; i++)
            {
                // Trace: the queue holds [A, B, C], all dead. A is revived and the queue becomes
                // [B, C]; when A dies, a later update appends it, giving [B, C, A].
                EnemyShip E = freeE1.Dequeue();
                if (E.alive == false)
                {
                    E.alive = true;
                    E.position = E.StartPos;
                    E.speed = E.StartSpeed;
                    E.Health = E.MaxHealth;
                    return;
                }
            }
        }
        /// <summary>
        /// Fires one free bullet from the shared pool, placed 5 pixels below the ship and moving 3
        /// pixels per step straight down, and plays the enemy laser sound. With no free bullet
        /// there is no shot and no sound.
        /// </summary>
        private void E1Fire(E1 E)
        {
            for (int i = 0; i < E1FireRate && freeE1Bullets.Count > 0; i++)
            {
                Bullet B = freeE1Bullets.Dequeue();
                if (B.alive == false)
                {
                    B.alive = true;
                    B.position = new Vector2(E.position.X, E.position.Y + 5);
                    B.speed = new Vector2(0, 3);
                    enemyLaser.Play();
                    return;
                }
            }
        }
        /// <summary>
        /// Live bullets move, and dead ones go back to the free queue once, unless already there.
        /// </summary>
        private void E1UpdateBullets(Game Game, GameTime gameTime)
        {
            // Walks the whole pool, so any bullet that has gone dead since the last pass returns
            // to freeE1Bullets for reuse.
            foreach (E1ABullet B in E1Bullets)
            {
                if (B.alive == true)
                {
                    B.Update(Game, gameTime);
                }
                else if (B.alive == false && !freeE1Bullets.Contains(B))
                {
                    freeE1Bullets.Enqueue(B);
                }
            }
        }
        #endregion
        #region Enemy 2
        /// <summary>
        /// Contains:
        /// -Spawn Time Count Down
        /// -Enemy Class Object Update Loop
        /// -Collision Checker
        /// -Bullet Fire Control Bool
        /// 
        /// Upadte Subsequent Methods:
        /// -E2SpawnReset();
        /// -E2Spawn(Game);
        /// -E2Fire(E2);
        /// </summary>
        private void UpdateE2(Game Game, GameTime gameTime)
        {
            // UpdateE2 repeats UpdateE1 for the E2 pool, E2Bullets and E2Fire. The differences are
            // an experience roll between 7 and 25 on a laser kill and E1BBullet as the bullet
            // class.
            E2SpawnTime = E2SpawnTime - gameTime.ElapsedGameTime.Milliseconds;
            if (E2SpawnTime < 0)
            {
                E2Spawn(Game);
                E2SpawnReset();
            }

            foreach (E2 E in E2Array)
            {
                if (E.alive == true)
                {
                    E.Update(Game, gameTime);

                    if (currScreen == Screen.InGame)
                    {
                        //Collision with Player Laser
                        foreach (P1Bullet B in Player.laserArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.laserDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    // Only the laser kill uses the wider 7 to 25 range; blue, red
                                    // and bomb kills of E2 roll 5 to 20.
                                    GamePlay.AddExp(GamePlay.Random.Next(7, 25) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    StreakText(E.position);
                                    particleSys.Explosion.AddParticles(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Blue element
                        foreach (P1Bullet B in Player.blueArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.blueDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Red Element
                        foreach (P1Bullet B in Player.redArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.redDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Green Element(Bomb)
                        foreach (P1Bullet B in Player.greenArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                ExplodeSound();
                                GamePlay.CurrentShotsHit++;
                                particleSys.LgExplosion.AddParticles(B.position);
                                playerBombPosition = E.position;
                                playerBomb = true;
                                exploBomb.Play();
                                B.alive = false;
                            }
                        }
                        //Collision with Enemey Bullet
                        foreach (E1BBullet B in E2Bullets)
                        {
                            // E2 bullets are tested against the player once per live E2 ship, as
                            // with E1.
                            if (B.alive == true && GamePlay.CheckCollision(Player, B))
                            {
                                if (GamePlay.ShieldAlive == true)
                                {
                                    GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - E.laserDamage;
                                }
                                else
                                {
                                    GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - E.laserDamage;
                                }
                                particleSys.SmExplosion.AddParticles(B.position);
                                GamePlay.CurrentStreak = 0;
                                B.alive = false;
                            }
                        }
                        //Collision with Player Ship
                        if (E.alive == true && GamePlay.CheckCollision(Player, E))
                        {
                            if (GamePlay.ShieldAlive == true)
                            {
                                GamePlay.CurrentShieldPts -= E.Health * 2;
                            }
                            else
                            {
                                GamePlay.CurrentHullPts -= E.Health * 2;
                            }
                            
                            GamePlay.AddScore(E.Score);
                            GamePlay.CurrentKillCount++;
                            GamePlay.CurrentStreak = 0;
                            ExplodeSound();
                            particleSys.Explosion.AddParticles(E.position);
                            E.alive = false;
                        }
                        //Collision with Boss Explosion
                        if (Bomb == true)
                        {
                            if (E.alive == true && BombDistance1(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                        //Collision with Player Bomb
                        if (playerBomb == true)
                        {
                            if (E.alive == true && BombDistance2(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false;
                            }
                        }
                    }
                    //Fire control Lasers
                    if ((GamePlay.Random.Next(10) <= 1) && E.alive == true && E.IsOutOfBounds(Game1.SCREEN_RECT) == false)
                    {
                        E2Fire(E);
                    }

                }
                else if (E.alive == false && !freeE2.Contains(E))
                {
                    freeE2.Enqueue(E);
                }
            }
            E2UpdateBullets(Game, gameTime);
        }
        private void E2SpawnReset()
        {
            // Redraws the E2 delay between 1200 and 4000 ms.
            E2SpawnTime = GamePlay.Random.Next(E2SpawnMin, E2SpawnMax);
        }
        /// <summary>
        /// Same revive rule as E1Spawn, applied to freeE2.
        /// </summary>
        private void E2Spawn(Game Game)
        {
            for (int i = 0; i < MaxE2 && freeE2.Count > 0; i++)
            {
                EnemyShip E = freeE2.Dequeue();
                if (E.alive == false)
                {
                    E.alive = true;
                    E.position = E.StartPos;
                    E.speed = E.StartSpeed;
                    E.Health = E.MaxHealth;
                    return;
                }
            }
        }
        /// <summary>
        /// Same as E1Fire, but the bullet moves 4 pixels per step and the loop can try up to three
        /// queued bullets.
        /// </summary>
        private void E2Fire(E2 E)
        {
            for (int i = 0; i < E2FireRate && freeE2Bullets.Count > 0; i++)
            {
                Bullet B = freeE2Bullets.Dequeue();
                if (B.alive == false)
                {
                    B.alive = true;
                    B.position = new Vector2(E.position.X, E.position.Y + 5);
                    B.speed = new Vector2(0, 4);
                    enemyLaser.Play();
                    return;
                }
            }
        }
        /// <summary>
        /// Returns dead E2 bullets to freeE2Bullets, each at most once.
        /// </summary>
        private void E2UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (E1BBullet B in E2Bullets)
            {
                if (B.alive == true)
                {
                    B.Update(Game, gameTime);
                }
                else if (B.alive == false && !freeE2Bullets.Contains(B))
                {
                    freeE2Bullets.Enqueue(B);
                }
            }
        }
        #endregion
        #region Enemy 3
        /// <summary>
        /// Contains:
        /// -Spawn Time Count Down
        /// -Enemy Class Object Update Loop
        /// -Collision Checker
        /// -Bullet Fire Control Bool
        /// 
        /// Upadte Subsequent Methods:
        /// -E3SpawnReset();
        /// -E3Spawn(Game);
        /// -E3Fire(E3);
        /// </summary>
        private void UpdateE3(Game Game, GameTime gameTime)
        {
            // UpdateE3 repeats UpdateE1 for the E3 pool. It is called only from rank 2 and rolls
            // 10 to 30 experience on a laser kill.
            E3SpawnTime = E3SpawnTime - gameTime.ElapsedGameTime.Milliseconds;
            if (E3SpawnTime < 0)
            {
                E3Spawn(Game);
                E3SpawnReset();
            }

            foreach (E3 E in E3Array)
            {
                if (E.alive == true)
                {
                    E.Update(Game, gameTime);

                    if (currScreen == Screen.InGame)
                    {
                        //Collision with Player Laser
                        foreach (P1Bullet B in Player.laserArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.laserDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    // Laser kills of E3 roll 10 to 30 experience before the
                                    // multiplier; the other kill paths roll 5 to 20.
                                    GamePlay.AddExp(GamePlay.Random.Next(10, 30) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    StreakText(E.position);
                                    particleSys.Explosion.AddParticles(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Blue element
                        foreach (P1Bullet B in Player.blueArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.blueDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Red Element
                        foreach (P1Bullet B in Player.redArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.redDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Green Element(Bomb)
                        foreach (P1Bullet B in Player.greenArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                ExplodeSound();
                                GamePlay.CurrentShotsHit++;
                                particleSys.LgExplosion.AddParticles(B.position);
                                playerBombPosition = E.position;
                                playerBomb = true;
                                exploBomb.Play();
                                B.alive = false;

                            }
                        }
                        //Collision with Enemey Bullet
                        foreach (E1ABullet B in E3Bullets)
                        {
                            if (B.alive == true && GamePlay.CheckCollision(Player, B))
                            {
                                if (GamePlay.ShieldAlive == true)
                                {
                                    GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - E.laserDamage;
                                }
                                else
                                {
                                    GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - E.laserDamage;
                                }
                                particleSys.SmExplosion.AddParticles(B.position);
                                GamePlay.CurrentStreak = 0;
                                B.alive = false;
                            }
                        }
                        //Collision with Player Ship
                        if (E.alive == true && GamePlay.CheckCollision(Player, E))
                        {
                            if (GamePlay.ShieldAlive == true)
                            {
                                GamePlay.CurrentShieldPts -= E.Health * 2;
                            }
                            else
                            {
                                GamePlay.CurrentHullPts -= E.Health * 2;
                            }
                            
                            GamePlay.AddScore(E.Score);
                            GamePlay.CurrentKillCount++;
                            GamePlay.CurrentStreak = 0;
                            ExplodeSound();
                            particleSys.Explosion.AddParticles(E.position);
                            E.alive = false;
                        }
                        //Collision with Boss Explosion
                        if (Bomb == true)
                        {
                            if (E.alive == true && BombDistance1(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                        //Collision with Player Bomb
                        if (playerBomb == true)
                        {
                            if (E.alive == true && BombDistance2(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                    }
                    //Fire control Lasers
                    if ((GamePlay.Random.Next(10) <= 1) && E.alive == true && E.IsOutOfBounds(Game1.SCREEN_RECT) == false)
                    {
                        E3Fire(E);
                    }

                }
                else if (E.alive == false && !freeE3.Contains(E))
                {
                    freeE3.Enqueue(E);
                }
            }
            E3UpdateBullets(Game, gameTime);
        }
        private void E3SpawnReset()
        {
            E3SpawnTime = GamePlay.Random.Next(E3SpawnMin, E3SpawnMax);
        }
        /// <summary>
        /// Same revive rule, applied to freeE3.
        /// </summary>
        private void E3Spawn(Game Game)
        {
            for (int i = 0; i < MaxE3 && freeE3.Count > 0; i++)
            {
                EnemyShip E = freeE3.Dequeue();
                if (E.alive == false)
                {
                    E.alive = true;
                    E.position = E.StartPos;
                    E.speed = E.StartSpeed;
                    E.Health = E.MaxHealth;
                    return;
                }
            }
        }
        /// <summary>
        /// Same as E1Fire: 5 pixels below the ship, 3 pixels per step.
        /// </summary>
        private void E3Fire(E3 E)
        {
            for (int i = 0; i < E3FireRate && freeE3Bullets.Count > 0; i++)
            {
                Bullet B = freeE3Bullets.Dequeue();
                if (B.alive == false)
                {
                    B.alive = true;
                    B.position = new Vector2(E.position.X, E.position.Y + 5);
                    B.speed = new Vector2(0, 3);
                    enemyLaser.Play();
                    return;
                }
            }
        }
        /// <summary>
        /// Returns dead E3 bullets to their queue.
        /// </summary>
        private void E3UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (E1ABullet B in E3Bullets)
            {
                if (B.alive == true)
                {
                    B.Update(Game, gameTime);
                }
                else if (B.alive == false && !freeE3Bullets.Contains(B))
                {
                    freeE3Bullets.Enqueue(B);
                }
            }
        }
        #endregion
        #region Enemy 4
        /// <summary>
        /// Contains:
        /// -Spawn Time Count Down
        /// -Enemy Class Object Update Loop
        /// -Collision Checker
        /// -Bullet Fire Control Bool
        /// 
        /// Upadte Subsequent Methods:
        /// -E4SpawnReset();
        /// -E4Spawn(Game);
        /// -E4Fire(E4);
        /// </summary>
        private void UpdateE4(Game Game, GameTime gameTime)
        {
            // UpdateE4 repeats the E1 rules for E4 from rank 3, with E1BBullet bullets and a 15 to
            // 45 experience roll on a laser kill.
            E4SpawnTime = E4SpawnTime - gameTime.ElapsedGameTime.Milliseconds;
            if (E4SpawnTime < 0)
            {
                E4Spawn(Game);
                E4SpawnReset();
            }

            foreach (E4 E in E4Array)
            {
                if (E.alive == true)
                {
                    E.Update(Game, gameTime);

                    if (currScreen == Screen.InGame)
                    {
                        //Collision with Player Laser
                        foreach (P1Bullet B in Player.laserArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.laserDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    // The roll is multiplied, so at a multiplier of 2 a laser kill
                                    // gives between 30 and 90 experience.
                                    GamePlay.AddExp(GamePlay.Random.Next(15, 45) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    StreakText(E.position);
                                    particleSys.Explosion.AddParticles(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Blue element
                        foreach (P1Bullet B in Player.blueArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.blueDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Red Element
                        foreach (P1Bullet B in Player.redArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.redDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Green Element(Bomb)
                        foreach (P1Bullet B in Player.greenArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                ExplodeSound();
                                GamePlay.CurrentShotsHit++;
                                particleSys.LgExplosion.AddParticles(B.position);
                                playerBombPosition = E.position;
                                playerBomb = true;
                                exploBomb.Play();
                                B.alive = false;

                            }
                        }
                        //Collision with Enemey Bullet
                        foreach (E1BBullet B in E4Bullets)
                        {
                            if (B.alive == true && GamePlay.CheckCollision(Player, B))
                            {
                                if (GamePlay.ShieldAlive == true)
                                {
                                    GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - E.laserDamage;
                                }
                                else
                                {
                                    GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - E.laserDamage;
                                }
                                particleSys.SmExplosion.AddParticles(B.position);
                                GamePlay.CurrentStreak = 0;
                                B.alive = false;
                            }
                        }
                        //Collision with Player Ship
                        if (E.alive == true && GamePlay.CheckCollision(Player, E))
                        {
                            if (GamePlay.ShieldAlive == true)
                            {
                                GamePlay.CurrentShieldPts -= E.Health * 2;
                            }
                            else
                            {
                                GamePlay.CurrentHullPts -= E.Health * 2;
                            }
                            
                            GamePlay.AddScore(E.Score);
                            GamePlay.CurrentKillCount++;
                            ExplodeSound();
                            particleSys.Explosion.AddParticles(E.position);
                            GamePlay.CurrentStreak = 0;
                            E.alive = false;
                        }
                        //Collision with Boss Explosion
                        if (Bomb == true)
                        {
                            if (E.alive == true && BombDistance1(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                        //Collision with Player Bomb
                        if (playerBomb == true)
                        {
                            if (E.alive == true && BombDistance2(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                    }
                    //Fire control Lasers
                    if ((GamePlay.Random.Next(10) <= 1) && E.alive == true && E.IsOutOfBounds(Game1.SCREEN_RECT) == false)
                    {
                        E4Fire(E);
                    }

                }
                else if (E.alive == false && !freeE4.Contains(E))
                {
                    freeE4.Enqueue(E);
                }
            }
            E4UpdateBullets(Game, gameTime);
        }
        private void E4SpawnReset()
        {
            E4SpawnTime = GamePlay.Random.Next(E4SpawnMin, E4SpawnMax);
        }
        /// <summary>
        /// Same revive rule, applied to freeE4.
        /// </summary>
        private void E4Spawn(Game Game)
        {
            for (int i = 0; i < MaxE4 && freeE4.Count > 0; i++)
            {
                EnemyShip E = freeE4.Dequeue();
                if (E.alive == false)
                {
                    E.alive = true;
                    E.position = E.StartPos;
                    E.speed = E.StartSpeed;
                    E.Health = E.MaxHealth;
                    return;
                }
            }
        }
        /// <summary>
        /// E4 bullets leave 5 pixels below the ship at 4 pixels per step, up to three live at once.
        /// </summary>
        private void E4Fire(E4 E)
        {
            for (int i = 0; i < E4FireRate && freeE4Bullets.Count > 0; i++)
            {
                Bullet B = freeE4Bullets.Dequeue();
                if (B.alive == false)
                {
                    B.alive = true;
                    B.position = new Vector2(E.position.X, E.position.Y + 5);
                    B.speed = new Vector2(0, 4);
                    enemyLaser.Play();
                    return;
                }
            }
        }
        /// <summary>
        /// Returns dead E4 bullets, cast as E1BBullet, to their queue.
        /// </summary>
        private void E4UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (E1BBullet B in E4Bullets)
            {
                if (B.alive == true)
                {
                    B.Update(Game, gameTime);
                }
                else if (B.alive == false && !freeE4Bullets.Contains(B))
                {
                    freeE4Bullets.Enqueue(B);
                }
            }
        }
        #endregion
        #region Enemy 5
        /// <summary>
        /// Contains:
        /// -Spawn Time Count Down
        /// -Enemy Class Object Update Loop
        /// -Collision Checker
        /// -Bullet Fire Control Bool
        /// 
        /// Upadte Subsequent Methods:
        /// -E5SpawnReset();
        /// -E5Spawn(Game);
        /// -E5Fire(E5);
        /// </summary>
        private void UpdateE5(Game Game, GameTime gameTime)
        {
            // UpdateE5 repeats the E1 rules for E5 from rank 5; a laser kill rolls 17 to 50
            // experience.
            E5SpawnTime = E5SpawnTime - gameTime.ElapsedGameTime.Milliseconds;
            if (E5SpawnTime < 0)
            {
                E5Spawn(Game);
                E5SpawnReset();
            }

            foreach (E5 E in E5Array)
            {
                if (E.alive == true)
                {
                    E.Update(Game, gameTime);

                    if (currScreen == Screen.InGame)
                    {
                        //Collision with Player Laser
                        foreach (P1Bullet B in Player.laserArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.laserDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    // Only the laser path uses the 17 to 50 range.
                                    GamePlay.AddExp(GamePlay.Random.Next(17, 50) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    StreakText(E.position);
                                    particleSys.Explosion.AddParticles(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Blue element
                        foreach (P1Bullet B in Player.blueArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.blueDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Red Element
                        foreach (P1Bullet B in Player.redArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.redDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Green Element(Bomb)
                        foreach (P1Bullet B in Player.greenArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                ExplodeSound();
                                GamePlay.CurrentShotsHit++;
                                particleSys.LgExplosion.AddParticles(B.position);
                                playerBombPosition = E.position;
                                playerBomb = true;
                                exploBomb.Play();
                                B.alive = false;

                            }
                        }
                        //Collision with Enemey Bullet
                        foreach (E1ABullet B in E5Bullets)
                        {
                            if (B.alive == true && GamePlay.CheckCollision(Player, B))
                            {
                                if (GamePlay.ShieldAlive == true)
                                {
                                    GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - E.laserDamage;
                                }
                                else
                                {
                                    GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - E.laserDamage;
                                }
                                particleSys.SmExplosion.AddParticles(B.position);
                                GamePlay.CurrentStreak = 0;
                                B.alive = false;
                            }
                        }
                        //Collision with Player Ship
                        if (E.alive == true && GamePlay.CheckCollision(Player, E))
                        {
                            if (GamePlay.ShieldAlive == true)
                            {
                                GamePlay.CurrentShieldPts -= E.Health * 2;
                            }
                            else
                            {
                                GamePlay.CurrentHullPts -= E.Health * 2;
                            }
                            
                            GamePlay.AddScore(E.Score);
                            GamePlay.CurrentKillCount++;
                            GamePlay.CurrentStreak = 0;
                            ExplodeSound();
                            particleSys.Explosion.AddParticles(E.position);
                            E.alive = false;
                        }
                        //Collision with Boss Explosion
                        if (Bomb == true)
                        {
                            if (E.alive == true && BombDistance1(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                        //Collision with Player Bomb
                        if (playerBomb == true)
                        {
                            if (E.alive == true && BombDistance2(E.position) < 200)
                            {
                                ExplodeSound();
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                    }
                    //Fire control Lasers
                    if ((GamePlay.Random.Next(10) <= 1) && E.alive == true && E.IsOutOfBounds(Game1.SCREEN_RECT) == false)
                    {
                        E5Fire(E);
                    }

                }
                else if (E.alive == false && !freeE5.Contains(E))
                {
                    freeE5.Enqueue(E);
                }
            }
            E5UpdateBullets(Game, gameTime);
        }
        private void E5SpawnReset()
        {
            E5SpawnTime = GamePlay.Random.Next(E5SpawnMin, E5SpawnMax);
        }
        /// <summary>
        /// Same revive rule, applied to freeE5.
        /// </summary>
        private void E5Spawn(Game Game)
        {
            for (int i = 0; i < MaxE5 && freeE5.Count > 0; i++)
            {
                EnemyShip E = freeE5.Dequeue();
                if (E.alive == false)
                {
                    E.alive = true;
                    E.position = E.StartPos;
                    E.speed = E.StartSpeed;
                    E.Health = E.MaxHealth;
                    return;
                }
            }
        }
        /// <summary>
        /// E5 bullets move 3 pixels per step, with two in the pool.
        /// </summary>
        private void E5Fire(E5 E)
        {
            for (int i = 0; i < E5FireRate && freeE5Bullets.Count > 0; i++)
            {
                Bullet B = freeE5Bullets.Dequeue();
                if (B.alive == false)
                {
                    B.alive = true;
                    B.position = new Vector2(E.position.X, E.position.Y + 5);
                    B.speed = new Vector2(0, 3);
                    enemyLaser.Play();
                    return;
                }
            }
        }
        /// <summary>
        /// Returns dead E5 bullets to their queue.
        /// </summary>
        private void E5UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (E1ABullet B in E5Bullets)
            {
                if (B.alive == true)
                {
                    B.Update(Game, gameTime);
                }
                else if (B.alive == false && !freeE5Bullets.Contains(B))
                {
                    freeE5Bullets.Enqueue(B);
                }
            }
        }
        #endregion
        #region Enemy 6
        /// <summary>
        /// Contains:
        /// -Spawn Time Count Down
        /// -Enemy Class Object Update Loop
        /// -Collision Checker
        /// -Bullet Fire Control Bool
        /// 
        /// Upadte Subsequent Methods:
        /// -E6SpawnReset();
        /// -E6Spawn(Game);
        /// -E6Fire(E6);
        /// </summary>
        private void UpdateE6(Game Game, GameTime gameTime)
        {
            // UpdateE6 repeats the E1 rules for E6 from rank 7. A laser kill rolls 20 to 50
            // experience, and its bomb kills play the explosion sound after the rewards rather
            // than first.
            E6SpawnTime = E6SpawnTime - gameTime.ElapsedGameTime.Milliseconds;
            if (E6SpawnTime < 0)
            {
                E6Spawn(Game);
                E6SpawnReset();
            }

            foreach (E6 E in E6Array)
            {
                if (E.alive == true)
                {
                    E.Update(Game, gameTime);

                    if (currScreen == Screen.InGame)
                    {
                        //Collision with Player Laser
                        foreach (P1Bullet B in Player.laserArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.laserDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    // 20 to 50 before the multiplier; at the top multiplier of 10
                                    // that becomes 200 to 500.
                                    GamePlay.AddExp(GamePlay.Random.Next(20, 50) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    StreakText(E.position);
                                    particleSys.Explosion.AddParticles(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Blue element
                        foreach (P1Bullet B in Player.blueArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.blueDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Red Element
                        foreach (P1Bullet B in Player.redArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.redDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Green Element(Bomb)
                        foreach (P1Bullet B in Player.greenArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                ExplodeSound();
                                GamePlay.CurrentShotsHit++;
                                particleSys.LgExplosion.AddParticles(B.position);
                                playerBombPosition = E.position;
                                playerBomb = true;
                                exploBomb.Play();
                                B.alive = false;

                            }
                        }
                        //Collision with Enemey Bullet
                        foreach (E1ABullet B in E6Bullets)
                        {
                            if (B.alive == true && GamePlay.CheckCollision(Player, B))
                            {
                                if (GamePlay.ShieldAlive == true)
                                {
                                    GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - E.laserDamage;
                                }
                                else
                                {
                                    GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - E.laserDamage;
                                }
                                particleSys.SmExplosion.AddParticles(B.position);
                                GamePlay.CurrentStreak = 0;
                                B.alive = false;
                            }
                        }
                        //Collision with Player Ship
                        if (E.alive == true && GamePlay.CheckCollision(Player, E))
                        {
                            if (GamePlay.ShieldAlive == true)
                            {
                                GamePlay.CurrentShieldPts -= E.Health * 2;
                            }
                            else
                            {
                                GamePlay.CurrentHullPts -= E.Health * 2;
                            }
                            
                            GamePlay.AddScore(E.Score);
                            GamePlay.CurrentKillCount++;
                            GamePlay.CurrentStreak = 0;
                            ExplodeSound();
                            particleSys.Explosion.AddParticles(E.position);
                            E.alive = false;
                        }
                        //Collision with Boss Explosion
                        if (Bomb == true)
                        {
                            if (E.alive == true && BombDistance1(E.position) < 200)
                            {
                                // The rewards match the other bomb kills; only the sound comes
                                // later in the sequence.
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                ExplodeSound();
                                E.alive = false; 
                            }
                        }
                        //Collision with Player Bomb
                        if (playerBomb == true)
                        {
                            if (E.alive == true && BombDistance2(E.position) < 200)
                            {
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                ExplodeSound();
                                E.alive = false; 
                            }
                        }
                    }
                    //Fire control Lasers
                    if ((GamePlay.Random.Next(10) <= 1) && E.alive == true && E.IsOutOfBounds(Game1.SCREEN_RECT) == false)
                    {
                        E6Fire(E);
                    }

                }
                else if (E.alive == false && !freeE6.Contains(E))
                {
                    freeE6.Enqueue(E);
                }
            }
            E6UpdateBullets(Game, gameTime);
        }
        private void E6SpawnReset()
        {
            E6SpawnTime = GamePlay.Random.Next(E6SpawnMin, E6SpawnMax);
        }
        /// <summary>
        /// Same revive rule, applied to freeE6.
        /// </summary>
        private void E6Spawn(Game Game)
        {
            for (int i = 0; i < MaxE6 && freeE6.Count > 0; i++)
            {
                EnemyShip E = freeE6.Dequeue();
                if (E.alive == false)
                {
                    E.alive = true;
                    E.position = E.StartPos;
                    E.speed = E.StartSpeed;
                    E.Health = E.MaxHealth;
                    return;
                }
            }
        }
        /// <summary>
        /// E6 bullets move 4 pixels per step, up to three live at once.
        /// </summary>
        private void E6Fire(E6 E)
        {
            for (int i = 0; i < E6FireRate && freeE6Bullets.Count > 0; i++)
            {
                Bullet B = freeE6Bullets.Dequeue();
                if (B.alive == false)
                {
                    B.alive = true;
                    B.position = new Vector2(E.position.X, E.position.Y + 5);
                    B.speed = new Vector2(0, 4);
                    enemyLaser.Play();
                    return;
                }
            }
        }
        /// <summary>
        /// Returns dead E6 bullets to their queue.
        /// </summary>
        private void E6UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (E1ABullet B in E6Bullets)
            {
                if (B.alive == true)
                {
                    B.Update(Game, gameTime);
                }
                else if (B.alive == false && !freeE6Bullets.Contains(B))
                {
                    freeE6Bullets.Enqueue(B);
                }
            }
        }
        #endregion
        #region Enemy 7
        /// <summary>
        /// Contains:
        /// -Spawn Time Count Down
        /// -Enemy Class Object Update Loop
        /// -Collision Checker
        /// -Bullet Fire Control Bool
        /// 
        /// Upadte Subsequent Methods:
        /// -E7SpawnReset();
        /// -E7Spawn(Game);
        /// -E7Fire(E7);
        /// </summary>
        private void UpdateE7(Game Game, GameTime gameTime)
        {
            // UpdateE7 repeats the E1 rules for E7, the last type to unlock, from rank 10. Its
            // laser kill rolls 25 to 100 experience.
            E7SpawnTime = E7SpawnTime - gameTime.ElapsedGameTime.Milliseconds;
            if (E7SpawnTime < 0)
            {
                E7Spawn(Game);
                E7SpawnReset();
            }

            foreach (E7 E in E7Array)
            {
                if (E.alive == true)
                {
                    E.Update(Game, gameTime);

                    if (currScreen == Screen.InGame)
                    {

                        //Collision with Player Laser
                        foreach (P1Bullet B in Player.laserArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.laserDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    // The widest experience roll of any enemy, still multiplied by
                                    // the streak multiplier.
                                    GamePlay.AddExp(GamePlay.Random.Next(25, 100) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    StreakText(E.position);
                                    particleSys.Explosion.AddParticles(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Blue element
                        foreach (P1Bullet B in Player.blueArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.blueDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Red Element
                        foreach (P1Bullet B in Player.redArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                E.Health = E.Health - Player.redDamage;
                                GamePlay.CurrentShotsHit++;
                                particleSys.SmExplosion.AddParticles(B.position);
                                if (E.Health <= 0)
                                {
                                    ExplodeSound();
                                    SpawnPowerUp(E.position);
                                    GamePlay.AddScore(E.Score * scoreMultiplier);
                                    GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                    GamePlay.CurrentKillCount++;
                                    GamePlay.CurrentStreak++;
                                    particleSys.Explosion.AddParticles(E.position);
                                    StreakText(E.position);
                                    E.alive = false;
                                }
                                B.alive = false;
                            }
                        }
                        //Collision with Green Element(Bomb)
                        foreach (P1Bullet B in Player.greenArray)
                        {
                            if (E.alive == true && B.alive == true && GamePlay.CheckCollision(E, B))
                            {
                                ExplodeSound();
                                GamePlay.CurrentShotsHit++;
                                particleSys.LgExplosion.AddParticles(B.position);
                                playerBombPosition = E.position;
                                playerBomb = true;
                                exploBomb.Play();
                                B.alive = false;

                            }
                        }
                        //Collision with Enemey Bullet
                        foreach (E1ABullet B in E7Bullets)
                        {
                            if (B.alive == true && GamePlay.CheckCollision(Player, B))
                            {
                                if (GamePlay.ShieldAlive == true)
                                {
                                    GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - E.laserDamage;
                                }
                                else
                                {
                                    GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - E.laserDamage;
                                }
                                particleSys.SmExplosion.AddParticles(B.position);
                                GamePlay.CurrentStreak = 0;
                                B.alive = false;
                            }
                        }
                        //Collision with Player Ship
                        if (E.alive == true && GamePlay.CheckCollision(Player, E))
                        {
                            if (GamePlay.ShieldAlive == true)
                            {
                                GamePlay.CurrentShieldPts -= E.Health * 2;
                            }
                            else
                            {
                                GamePlay.CurrentHullPts -= E.Health * 2;
                            }
                            
                            GamePlay.AddScore(E.Score);
                            GamePlay.CurrentKillCount++;
                            GamePlay.CurrentStreak = 0;
                            ExplodeSound();
                            particleSys.Explosion.AddParticles(E.position);
                            E.alive = false;
                        }
                        //Collision with Boss Explosion
                        if (Bomb == true)
                        {
                            if (E.alive == true && BombDistance1(E.position) < 200)
                            {
                                // Bomb kill rewards are the same as for the other types.
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                ExplodeSound();
                                StreakText(E.position);
                                E.alive = false; 
                            }
                        }
                        //Collision with Player Bomb
                        if (playerBomb == true)
                        {
                            if (E.alive == true && BombDistance2(E.position) < 200)
                            {
                                SpawnPowerUp(E.position);
                                GamePlay.AddScore(E.Score * scoreMultiplier);
                                GamePlay.AddExp(GamePlay.Random.Next(5, 20) * scoreMultiplier);
                                GamePlay.CurrentKillCount++;
                                GamePlay.CurrentStreak++;
                                particleSys.Explosion.AddParticles(E.position);
                                StreakText(E.position);
                                ExplodeSound();
                                E.alive = false; 
                            }
                        }
                    }
                    //Fire control Lasers
                    if ((GamePlay.Random.Next(10) <= 1) && E.alive == true && E.IsOutOfBounds(Game1.SCREEN_RECT) == false)
                    {
                        E7Fire(E);
                    }

                }
                else if (E.alive == false && !freeE7.Contains(E))
                {
                    freeE7.Enqueue(E);
                }
            }
            E7UpdateBullets(Game, gameTime);
        }
        private void E7SpawnReset()
        {
            E7SpawnTime = GamePlay.Random.Next(E7SpawnMin, E7SpawnMax);
        }
        /// <summary>
        /// Same revive rule, applied to freeE7. Attempts are at least 2000 ms of frame time apart,
        /// and each revives at most one ship.
        /// </summary>
        private void E7Spawn(Game Game)
        {
            for (int i = 0; i < MaxE7 && freeE7.Count > 0; i++)
            {
                EnemyShip E = freeE7.Dequeue();
                if (E.alive == false)
                {
                    E.alive = true;
                    E.position = E.StartPos;
                    E.speed = E.StartSpeed;
                    E.Health = E.MaxHealth;
                    return;
                }
            }
        }
        /// <summary>
        /// E7 bullets move 4 pixels per step, up to four live at once.
        /// </summary>
        private void E7Fire(E7 E)
        {
            for (int i = 0; i < E7FireRate && freeE7Bullets.Count > 0; i++)
            {
                Bullet B = freeE7Bullets.Dequeue();
                if (B.alive == false)
                {
                    B.alive = true;
                    B.position = new Vector2(E.position.X, E.position.Y + 5);
                    B.speed = new Vector2(0, 4);
                    enemyLaser.Play();
                    return;
                }
            }
        }
        /// <summary>
        /// Returns dead E7 bullets to their queue.
        /// </summary>
        private void E7UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (E1ABullet B in E7Bullets)
            {
                if (B.alive == true)
                {
                    B.Update(Game, gameTime);
                }
                else if (B.alive == false && !freeE7Bullets.Contains(B))
                {
                    freeE7Bullets.Enqueue(B);
                }
            }
        }
        #endregion

        #region Bosses
        /// <summary>
        /// Resolves boss 1 on each frame it exists: a death check first, then player shots, green
        /// bombs, boss bullets, ramming and player bomb damage. A death clears boss1Created and
        /// BossTime, which stops this method, the boss's Update and its drawing, and starts a boss
        /// explosion at the boss's position.
        /// </summary>
        private void UpdateBoss1(GameTime gameTime)
        {
            //Check for Boss death
            if (boss1.Health <= 0 && boss1.alive == true)
            {
                // Catches a death from health lost after last frame's checks, such as the player
                // bomb damage at the end of this method. It pays the same rewards as a shot kill
                // and also plays the bomb sound.
                GamePlay.CurrentKillCount++;
                GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                GamePlay.AddScore(boss1.Score * scoreMultiplier);
                particleSys.LgExplosion.AddParticles(boss1.position);
                BombPosition = boss1.position;
                // The boss explosion destroys enemy ships within 200 pixels of BombPosition for
                // the next 1000 ms.
                Bomb = true;
                exploBomb.Play();
                boss1.alive = false;
                boss1Created = false;
                BossTime = false;
            }

            //Check Collisions
            //Collision with Player Laser
            foreach (P1Bullet B in Player.laserArray)
            {
                // A boss that has died this frame is passed by, so its kill rewards come once.
                if (boss1.alive == true && B.alive == true && GamePlay.CheckCollision(boss1, B))
                {
                    // Shot damage works as it does on enemy ships. A kill pays 100 to 200
                    // experience and the boss score, both times the multiplier, and leaves the
                    // streak count unchanged.
                    boss1.Health = boss1.Health - Player.laserDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);
                    if (boss1.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss1.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss1.position);
                        BombPosition = boss1.position;
                        // A shot kill also starts the boss explosion at the boss's position.
                        Bomb = true;
                        boss1.alive = false;
                        boss1Created = false;
                        BossTime = false;
                    }
                    // The bullet dies on any hit, so one bullet damages the boss only once.
                    B.alive = false;
                }
            }
            //Collision with Blue element
            foreach (P1Bullet B in Player.blueArray)
            {
                if (boss1.alive == true && B.alive == true && GamePlay.CheckCollision(boss1, B))
                {
                    boss1.Health = boss1.Health - Player.blueDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss1.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss1.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss1.position);
                        BombPosition = boss1.position;
                        Bomb = true;
                        boss1.alive = false;
                        boss1Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Red Element
            foreach (P1Bullet B in Player.redArray)
            {
                if (boss1.alive == true && B.alive == true && GamePlay.CheckCollision(boss1, B))
                {
                    boss1.Health = boss1.Health - Player.redDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss1.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss1.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss1.position);
                        BombPosition = boss1.position;
                        Bomb = true;
                        boss1.alive = false;
                        boss1Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }

            //Collision with Green Element(Bomb)
            foreach (P1Bullet B in Player.greenArray)
            {
                if (boss1.alive == true && B.alive == true && GamePlay.CheckCollision(boss1, B))
                {
                    // A green shot on the boss does no direct damage. It centres the player bomb
                    // on the bullet's position, and the bomb check at the end of this method then
                    // takes 3 health per frame while the boss is within 200 pixels.
                    GamePlay.CurrentShotsHit++;
                    particleSys.LgExplosion.AddParticles(B.position);
                    playerBombPosition = B.position;
                    playerBomb = true;
                    B.alive = false;
                }
            }

            //Collision with Boss attacks
            foreach (BossBullet1 B in Boss1.laserArray1)
            {
                if (B.alive == true)
                {
                    // laserArray1 is read through the Boss1 type, so it is a static array of that
                    // class. Every live boss bullet leaves a fire trail each frame, hit or not,
                    // for as long as this boss exists.
                    particleSys.BossFireTrail.AddParticles(B.position);
                    if (GamePlay.CheckCollision(Player, B))
                    {
                        if (GamePlay.ShieldAlive == true)
                        {
                            // A boss bullet hit costs boss1.laserDamage from the shield or the
                            // hull and resets the streak.
                            GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - boss1.laserDamage;
                        }
                        else
                        {
                            GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - boss1.laserDamage;
                        }
                        particleSys.SmExplosion.AddParticles(B.position);
                        GamePlay.CurrentStreak = 0;
                        B.alive = false;
                    }
                }
            }

            //Collision with Player Ship
            if (boss1.alive == true && GamePlay.CheckCollision(Player, boss1))
            {
                // Ramming a boss costs twice the boss's remaining health on every frame of
                // overlap, while the boss takes no damage and stays alive. At 50 boss health that
                // is 100 points per frame.
                if (GamePlay.ShieldAlive == true)
                {
                    GamePlay.CurrentShieldPts -= boss1.Health * 2;
                }
                else
                {
                   GamePlay.CurrentHullPts -= boss1.Health * 2;
                }                
                // The particles appear at the player's position rather than at the boss's.
                particleSys.Explosion.AddParticles(Player.position);
                GamePlay.CurrentStreak = 0;
            }

            //Collision with Bomb
            if (playerBomb == true)
            {
                // While the player bomb is live and the boss is within 200 pixels, the boss loses
                // 3 health per frame, about 180 over the bomb's 1000 ms at 60 frames per second. A
                // death from this is handled by the check at the top on the next frame.
                if (BombDistance2(boss1.position) < 200)
                {
                    boss1.Health = boss1.Health - 3;
                }

            }
        }
        /// <summary>
        /// UpdateBoss2 applies the boss 1 rules to boss2 and the static Boss2.laserArray1.
        /// </summary>
        private void UpdateBoss2(GameTime gameTime)
        {
            //Check for Boss death
            if (boss2.Health <= 0 && boss2.alive == true)
            {
                // Death check for health lost since the last pass, as for boss 1.
                GamePlay.CurrentKillCount++;
                GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                GamePlay.AddScore(boss2.Score * scoreMultiplier);
                particleSys.LgExplosion.AddParticles(boss2.position);
                BombPosition = boss2.position;
                Bomb = true;
                exploBomb.Play();
                boss2.alive = false;
                boss2Created = false;
                BossTime = false;
            }

            //Check Collisions
            //Collision with Player Laser
            foreach (P1Bullet B in Player.laserArray)
            {
                if (boss2.alive == true && B.alive == true && GamePlay.CheckCollision(boss2, B))
                {
                    boss2.Health = boss2.Health - Player.laserDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);
                    if (boss2.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss2.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss2.position);
                        BombPosition = boss2.position;
                        Bomb = true;
                        boss2.alive = false;
                        boss2Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Blue element
            foreach (P1Bullet B in Player.blueArray)
            {
                if (boss2.alive == true && B.alive == true && GamePlay.CheckCollision(boss2, B))
                {
                    boss2.Health = boss2.Health - Player.blueDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);
                    if (boss2.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss2.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss2.position);
                        BombPosition = boss2.position;
                        Bomb = true;
                        boss2.alive = false;
                        boss2Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Red Element
            foreach (P1Bullet B in Player.redArray)
            {
                if (boss2.alive == true && B.alive == true && GamePlay.CheckCollision(boss2, B))
                {
                    boss2.Health = boss2.Health - Player.redDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);
                    if (boss2.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss2.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss2.position);
                        BombPosition = boss2.position;
                        Bomb = true;
                        boss2.alive = false;
                        boss2Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Green Element(Bomb)
            foreach (P1Bullet B in Player.greenArray)
            {
                if (boss2.alive == true && B.alive == true && GamePlay.CheckCollision(boss2, B))
                {
                    GamePlay.CurrentShotsHit++;
                    particleSys.LgExplosion.AddParticles(B.position);
                    // The player bomb is centred on the green bullet, as for boss 1.
                    playerBombPosition = B.position;
                    playerBomb = true;
                    B.alive = false;
                }
            }

            //Collision with Boss attacks
            foreach (BossBullet1 B in Boss2.laserArray1)
            {
                if (B.alive == true)
                {
                    // Boss 2 bullets leave the same fire trail and deal boss2.laserDamage.
                    particleSys.BossFireTrail.AddParticles(B.position);
                    if (GamePlay.CheckCollision(Player, B))
                    {
                        if (GamePlay.ShieldAlive == true)
                        {
                            GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - boss2.laserDamage;
                        }
                        else
                        {
                            GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - boss2.laserDamage;
                        }
                        particleSys.SmExplosion.AddParticles(B.position);
                        GamePlay.CurrentStreak = 0;
                        B.alive = false;
                    }
                }
            }

            //Collision with Player Ship
            if (boss2.alive == true && GamePlay.CheckCollision(Player, boss2))
            {
                if (GamePlay.ShieldAlive == true)
                {
                    // Ramming costs twice boss2's remaining health on each frame of contact.
                    GamePlay.CurrentShieldPts -= boss2.Health * 2;
                }
                else
                {
                    GamePlay.CurrentHullPts -= boss2.Health * 2;
                }
                particleSys.Explosion.AddParticles(Player.position);
                GamePlay.CurrentStreak = 0;
            }

            //Collision with Bomb
            if (playerBomb == true)
            {
                if (BombDistance2(boss2.position) < 200)
                {
                    // Player bomb damage of 3 per frame within 200 pixels.
                    boss2.Health = boss2.Health - 3;
                }

            }
        }
        /// <summary>
        /// UpdateBoss3 applies the boss 1 rules to boss3, which spawns at ranks 6 and 7.
        /// </summary>
        private void UpdateBoss3(GameTime gameTime)
        {
            //Check for Boss death
            if (boss3.Health <= 0 && boss3.alive == true)
            {
                // Death check for health boss3 lost since the last pass.
                GamePlay.CurrentKillCount++;
                GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                GamePlay.AddScore(boss3.Score * scoreMultiplier);
                particleSys.LgExplosion.AddParticles(boss3.position);
                BombPosition = boss3.position;
                Bomb = true;
                exploBomb.Play();
                boss3.alive = false;
                boss3Created = false;
                BossTime = false;
            }

            //Check Collisions
            //Collision with Player Laser
            foreach (P1Bullet B in Player.laserArray)
            {
                if (boss3.alive == true && B.alive == true && GamePlay.CheckCollision(boss3, B))
                {
                    boss3.Health = boss3.Health - Player.laserDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss3.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss3.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss3.position);
                        BombPosition = boss3.position;
                        Bomb = true;
                        boss3.alive = false;
                        boss3Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Blue element
            foreach (P1Bullet B in Player.blueArray)
            {
                if (boss3.alive == true && B.alive == true && GamePlay.CheckCollision(boss3, B))
                {
                    boss3.Health = boss3.Health - Player.blueDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss3.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss3.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss3.position);
                        BombPosition = boss3.position;
                        Bomb = true;
                        boss3.alive = false;
                        boss3Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Red Element
            foreach (P1Bullet B in Player.redArray)
            {
                if (boss3.alive == true && B.alive == true && GamePlay.CheckCollision(boss3, B))
                {
                    boss3.Health = boss3.Health - Player.redDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss3.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss3.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss3.position);
                        BombPosition = boss3.position;
                        Bomb = true;
                        boss3.alive = false;
                        boss3Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }

            //Collision with Green Element(Bomb)
            foreach (P1Bullet B in Player.greenArray)
            {
                if (boss3.alive == true && B.alive == true && GamePlay.CheckCollision(boss3, B))
                {
                    GamePlay.CurrentShotsHit++;
                    particleSys.LgExplosion.AddParticles(B.position);
                    // The player bomb is centred on the green bullet.
                    playerBombPosition = B.position;
                    playerBomb = true;
                    B.alive = false;
                }
            }

            //Collision with Boss attacks
            foreach (BossBullet1 B in Boss3.laserArray1)
            {
                if (B.alive == true)
                {
                    particleSys.BossFireTrail.AddParticles(B.position);
                    if (GamePlay.CheckCollision(Player, B))
                    {
                        if (GamePlay.ShieldAlive == true)
                        {
                            GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - boss3.laserDamage;
                        }
                        else
                        {
                            GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - boss3.laserDamage;
                        }
                        particleSys.SmExplosion.AddParticles(B.position);
                        GamePlay.CurrentStreak = 0;
                        B.alive = false;
                    }
                }
            }

            //Collision with Player Ship
            if (boss3.alive == true && GamePlay.CheckCollision(Player, boss3))
            {
                if (GamePlay.ShieldAlive == true)
                {
                    // Ramming costs twice boss3's remaining health on each frame of contact.
                    GamePlay.CurrentShieldPts -= boss3.Health * 2;
                }
                else
                {
                    GamePlay.CurrentHullPts -= boss3.Health * 2;
                }
                particleSys.Explosion.AddParticles(Player.position);
                GamePlay.CurrentStreak = 0;
            }

            //Collision with Bomb
            if (playerBomb == true)
            {
                if (BombDistance2(boss3.position) < 200)
                {
                    // Player bomb damage of 3 per frame within 200 pixels.
                    boss3.Health = boss3.Health - 3;
                }

            }
        }
        /// <summary>
        /// UpdateBoss4 applies the boss 1 rules to boss4, which spawns at ranks 8 and 9.
        /// </summary>
        private void UpdateBoss4(GameTime gameTime)
        {
            //Check for Boss death
            if (boss4.Health <= 0 && boss4.alive == true)
            {
                // Death check for health boss4 lost since the last pass.
                GamePlay.CurrentKillCount++;
                GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                GamePlay.AddScore(boss4.Score * scoreMultiplier);
                particleSys.LgExplosion.AddParticles(boss4.position);
                BombPosition = boss4.position;
                Bomb = true;
                exploBomb.Play();
                boss4.alive = false;
                boss4Created = false;
                BossTime = false;
            }

            //Check Collisions
            //Collision with Player Laser
            foreach (P1Bullet B in Player.laserArray)
            {
                if (boss4.alive == true && B.alive == true && GamePlay.CheckCollision(boss4, B))
                {
                    boss4.Health = boss4.Health - Player.laserDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss4.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss4.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss4.position);
                        BombPosition = boss4.position;
                        Bomb = true;
                        boss4.alive = false;
                        boss4Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Blue element
            foreach (P1Bullet B in Player.blueArray)
            {
                if (boss4.alive == true && B.alive == true && GamePlay.CheckCollision(boss4, B))
                {
                    boss4.Health = boss4.Health - Player.blueDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss4.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss4.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss4.position);
                        BombPosition = boss4.position;
                        Bomb = true;
                        boss4.alive = false;
                        boss4Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Red Element
            foreach (P1Bullet B in Player.redArray)
            {
                if (boss4.alive == true && B.alive == true && GamePlay.CheckCollision(boss4, B))
                {
                    boss4.Health = boss4.Health - Player.redDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss4.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss4.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss4.position);
                        BombPosition = boss4.position;
                        Bomb = true;
                        boss4.alive = false;
                        boss4Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }

            //Collision with Green Element(Bomb)
            foreach (P1Bullet B in Player.greenArray)
            {
                if (boss4.alive == true && B.alive == true && GamePlay.CheckCollision(boss4, B))
                {
                    GamePlay.CurrentShotsHit++;
                    particleSys.LgExplosion.AddParticles(B.position);
                    // The player bomb is centred on the green bullet.
                    playerBombPosition = B.position;
                    playerBomb = true;
                    B.alive = false;
                }
            }

            //Collision with Boss attacks
            foreach (BossBullet1 B in Boss4.laserArray1)
            {
                if (B.alive == true)
                {
                    particleSys.BossFireTrail.AddParticles(B.position);
                    if (GamePlay.CheckCollision(Player, B))
                    {
                        if (GamePlay.ShieldAlive == true)
                        {
                            GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - boss4.laserDamage;
                        }
                        else
                        {
                            GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - boss4.laserDamage;
                        }
                        particleSys.SmExplosion.AddParticles(B.position);
                        GamePlay.CurrentStreak = 0;
                        B.alive = false;
                    }
                }
            }

            //Collision with Player Ship
            if (boss4.alive == true && GamePlay.CheckCollision(Player, boss4))
            {
                if (GamePlay.ShieldAlive == true)
                {
                    // Ramming costs twice boss4's remaining health on each frame of contact.
                    GamePlay.CurrentShieldPts -= boss4.Health * 2;
                }
                else
                {
                    GamePlay.CurrentHullPts -= boss4.Health * 2;
                }
                particleSys.Explosion.AddParticles(Player.position);
                GamePlay.CurrentStreak = 0;
            }

            //Collision with Bomb
            if (playerBomb == true)
            {
                if (BombDistance2(boss4.position) < 200)
                {
                    // Player bomb damage of 3 per frame within 200 pixels.
                    boss4.Health = boss4.Health - 3;
                }

            }
        }
        /// <summary>
        /// UpdateBoss5 applies the boss 1 rules to boss5, which spawns from rank 10 through 13.
        /// </summary>
        private void UpdateBoss5(GameTime gameTime)
        {
            //Check for Boss death
            if (boss5.Health <= 0 && boss5.alive == true)
            {
                // Death check for health boss5 lost since the last pass.
                GamePlay.CurrentKillCount++;
                GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                GamePlay.AddScore(boss5.Score * scoreMultiplier);
                particleSys.LgExplosion.AddParticles(boss5.position);
                BombPosition = boss5.position;
                Bomb = true;
                exploBomb.Play();
                boss5.alive = false;
                boss5Created = false;
                BossTime = false;
            }
            //Check Collisions
            //Collision with Player Laser
            foreach (P1Bullet B in Player.laserArray)
            {
                if (boss5.alive == true && B.alive == true && GamePlay.CheckCollision(boss5, B))
                {
                    boss5.Health = boss5.Health - Player.laserDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss5.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss5.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss5.position);
                        BombPosition = boss5.position;
                        Bomb = true;
                        boss5.alive = false;
                        boss5Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Blue element
            foreach (P1Bullet B in Player.blueArray)
            {
                if (boss5.alive == true && B.alive == true && GamePlay.CheckCollision(boss5, B))
                {
                    boss5.Health = boss5.Health - Player.blueDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss5.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss5.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss5.position);
                        BombPosition = boss5.position;
                        Bomb = true;
                        boss5.alive = false;
                        boss5Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }
            //Collision with Red Element
            foreach (P1Bullet B in Player.redArray)
            {
                if (boss5.alive == true && B.alive == true && GamePlay.CheckCollision(boss5, B))
                {
                    boss5.Health = boss5.Health - Player.redDamage;
                    GamePlay.CurrentShotsHit++;
                    particleSys.SmExplosion.AddParticles(B.position);

                    if (boss5.Health <= 0)
                    {
                        GamePlay.CurrentKillCount++;
                        GamePlay.AddExp(GamePlay.Random.Next(100, 200) * scoreMultiplier);
                        GamePlay.AddScore(boss5.Score * scoreMultiplier);
                        particleSys.LgExplosion.AddParticles(boss5.position);
                        BombPosition = boss5.position;
                        Bomb = true;
                        boss5.alive = false;
                        boss5Created = false;
                        BossTime = false;
                    }
                    B.alive = false;
                }
            }

            //Collision with Green Element(Bomb)
            foreach (P1Bullet B in Player.greenArray)
            {
                if (boss5.alive == true && B.alive == true && GamePlay.CheckCollision(boss5, B))
                {
                    GamePlay.CurrentShotsHit++;
                    particleSys.LgExplosion.AddParticles(B.position);
                    // The player bomb is centred on the green bullet.
                    playerBombPosition = B.position;
                    playerBomb = true;
                    B.alive = false;
                }
            }

            //Collision with Boss attacks
            foreach (BossBullet1 B in Boss5.laserArray1)
            {
                if (B.alive == true)
                {
                    // Boss 5 bullets leave the fire trail and deal boss5.laserDamage.
                    particleSys.BossFireTrail.AddParticles(B.position);
                    if (GamePlay.CheckCollision(Player, B))
                    {
                        if (GamePlay.ShieldAlive == true)
                        {
                            GamePlay.CurrentShieldPts = GamePlay.CurrentShieldPts - boss5.laserDamage;
                        }
                        else
                        {
                            GamePlay.CurrentHullPts = GamePlay.CurrentHullPts - boss5.laserDamage;
                        }
                        particleSys.SmExplosion.AddParticles(B.position);
                        GamePlay.CurrentStreak = 0;
                        B.alive = false;
                    }
                }
            }

            //Collision with Player Ship
            if (boss5.alive == true && GamePlay.CheckCollision(Player, boss5))
            {
                if (GamePlay.ShieldAlive == true)
                {
                    // Ramming costs twice boss5's remaining health on each frame of contact.
                    GamePlay.CurrentShieldPts -= boss5.Health * 2;
                }
                else
                {
                    GamePlay.CurrentHullPts -= boss5.Health * 2;
                }
                particleSys.Explosion.AddParticles(Player.position);
                GamePlay.CurrentStreak = 0;
            }

            //Collision with Bomb
            if (playerBomb == true)
            {
                if (BombDistance2(boss5.position) < 200)
                {
                    // Player bomb damage of 3 per frame within 200 pixels.
                    boss5.Health = boss5.Health - 3;
                }

            }
        }
        #endregion   

        /// <summary>
        /// Called on each enemy kill that pays rewards. It picks one colour at random and then
        /// rolls that colour's own chance, so a kill gives at most one pickup, placed at the dead
        /// ship's position.
        /// </summary>
        private void SpawnPowerUp(Vector2 Position)
        {
            // The three cases cover the blue, red and green pickups.
            switch (GamePlay.Random.Next(3))
            {
                case (0):
                    {
                        //Spawn Blue Atom
                        if (GamePlay.Random.Next(10) <= 5 && BlueList.Count < 1)
                        {
                            // Blue passes when its Next(10) roll is at most 5 and no blue pickup
                            // exists.
                            SpawnBlue(Position);
                        }
                    } break;
                case (1):
                    {
                        //Spawn Red Atom
                        if (GamePlay.Random.Next(25) <= 5 && RedList.Count < 1)
                        {
                            // Red compares the same bound of 5 against Next(25), so it is rarer
                            // than blue.
                            SpawnRed(Position);
                        }
                    } break;
                case (2):
                    {
                        // Spawn Green Atom
                        if (GamePlay.Random.Next(50) <= 5 && GreenList.Count < 1)
                        {
                            // Green compares the bound against Next(50), which makes it the rarest
                            // of the three.
                            SpawnGreen(Position);
                        }
                    } break;
            }
        }

        /// <summary>
        /// Adds a translucent blue pickup at the given position with zero speed.
        /// </summary>
        private void SpawnBlue(Vector2 Position)
        {
            //Selects Texture and texture location for available power ups
            Vector2 spawn = Position;
            // An alpha of 75 out of 255 makes the pickup translucent.
            Color fade = new Color(255, 255, 255, 75);
            // The texture is loaded by name at each spawn; the content manager returns the same
            // loaded texture each time.
            BlueList.Add(new BluePwrUp(Content.Load<Texture2D>("HudMenu/blueAtomHUD"), spawn,
                                        Vector2.Zero, new Point(61, 59), fade, 0f, 1f));
        }
        /// <summary>
        /// Same as SpawnBlue, with the red texture and RedList.
        /// </summary>
        private void SpawnRed(Vector2 Position)
        {
            //Selects Texture and texture location for available power ups
            Vector2 spawn = Position;
            Color fade = new Color(255, 255, 255, 75);
            RedList.Add(new RedPwrUp(Content.Load<Texture2D>("HudMenu/redAtomHUD"), spawn,
                                        Vector2.Zero, new Point(61, 59), fade, 0f, 1f));
        }
        /// <summary>
        /// Same as SpawnBlue, with the green texture and GreenList.
        /// </summary>
        private void SpawnGreen(Vector2 Position)
        {
            //Selects Texture and texture location for available power ups
            Vector2 spawn = Position;
            Color fade = new Color(255, 255, 255, 75);
            GreenList.Add(new GreenPwrUp(Content.Load<Texture2D>("HudMenu/greenAtomHUD"), spawn,
                                        Vector2.Zero, new Point(61, 59), fade, 0f, 1f));
        }

        /// <summary>
        /// Rolls for a falling element each frame. Only when no element of any kind is present does
        /// it pick one of three kinds, which then needs its own roll to appear. The element and its
        /// pointer enter above the top edge and fall 2 pixels per step.
        /// </summary>
        public void SpawnRandomElement()
        {
            //Declare variables for all elements spawned on screen
            Vector2 speed = new Vector2(0f, 2f);
            // X is 150 to 1129, and Y starts at -10 like the enemy ships, so the element enters
            // from above the top edge and its first bounds check keeps it.
            Vector2 start = new Vector2(GamePlay.Random.Next(150, 1130), -10);
            // 25 by 25 is passed as the size for both the element and its pointer.
            Point pSize = new Point(25, 25);
            // Opaque white, so the textures draw in their own colours.
            Color color = new Color(255, 255, 255, 255);



            // The outer roll and the empty-list checks keep at most one element on screen.
            if (GamePlay.Random.Next(50) <= 5 && BeList.Count < 1 && FeList.Count < 1 && TiList.Count < 1)
            {
                switch (GamePlay.Random.Next(3))
                {
                    case (0):
                        {
                            // Beryllium needs Next(30) below 1, so it is rarer than iron or
                            // titanium, which need Next(10) below 1.
                            if (GamePlay.Random.Next(30) < 1)
                            {
                                BeList.Add(new ElementBe(Content.Load<Texture2D>("ItemSprites/beryllium"), start,
                                                                    speed, pSize, color, 0f, 1f));
                                // A pointer is added only if its list is empty, so when both lists
                                // start empty the element and its pointer are added as a pair.
                                if (EffectListFeBe.Count < 1)
                                {
                                    // Pointers start 10 pixels above the element and a few pixels
                                    // to its right, with the same speed so the two fall together.
                                    EffectListFeBe.Add(new GameObject(Content.Load<Texture2D>("ItemSprites/FeBePointer"),
                                            new Vector2(start.X + 9, start.Y - 10), speed, pSize, color));
                                }
                            }
                        } break;
                    case (1):
                        {
                            if (GamePlay.Random.Next(10) < 1)
                            {
                                FeList.Add(new ElementFe(Content.Load<Texture2D>("ItemSprites/iron"), start,
                                                                   speed, pSize, color, 0f, 1f));
                                if (EffectListFe.Count < 1)
                                {
                                    EffectListFe.Add(new GameObject(Content.Load<Texture2D>("ItemSprites/FePointer"),
                                            new Vector2(start.X + 7, start.Y - 10), speed, pSize, color));
                                }
                            }
                        } break;
                    case (2):
                        {
                            if (GamePlay.Random.Next(10) < 1)
                            {
                                TiList.Add(new ElementTi(Content.Load<Texture2D>("ItemSprites/titanium"), start,
                                                                   speed, pSize, color, 0f, 1f));
                                if (EffectListFeTi.Count < 1)
                                {
                                    EffectListFeTi.Add(new GameObject(Content.Load<Texture2D>("ItemSprites/FeTiPointer"),
                                            new Vector2(start.X + 8, start.Y - 10), speed, pSize, color));
                                }
                            }
                        } break;
                }
            }
        }

        /// <summary>
        /// Moves each pickup and element, applies its effect when the player touches it, and
        /// removes anything collected or off screen. Each loop steps its index back after RemoveAt
        /// so the entry shifted into that slot is not skipped.
        /// </summary>
        private void UpdatePowerUps(Game Game, GameTime gameTime)
        {
            //BluePowerUps
            for (int i = 0; i < BlueList.Count; i++)
            {
                BluePwrUp P = BlueList[i];
                // Each pickup updates before the collision test, so the touch test uses its state
                // after Update.
                P.Update(Game, gameTime);
                if (GamePlay.CheckCollision(P, Player))
                {
                    powerUp.Play();
                    // A blue pickup adds one blue point and one shield point.
                    GamePlay.AddBluePts(1);
                    // A blue pickup raises the shield by one only while it is below 100, so pickups
                    // alone never take it above 100.
                    if (GamePlay.CurrentShieldPts < 100)
                    {
                        GamePlay.CurrentShieldPts++;
                    }
                    BlueList.RemoveAt(i);
                    i--;
                }
                else if (P.IsOutOfBounds(Game1.SCREEN_RECT) == true)
                {
                    // Off-screen pickups vanish without any effect.
                    BlueList.RemoveAt(i);
                    i--;
                }
            }

            //RedPowerUps
            for (int i = 0; i < RedList.Count; i++)
            {
                RedPwrUp P = RedList[i];
                P.Update(Game, gameTime);
                if (GamePlay.CheckCollision(P, Player))
                {
                    powerUp.Play();
                    // A red pickup adds one red point.
                    GamePlay.AddRedPts(1);
                    RedList.RemoveAt(i);
                    i--;
                }
                else if (P.IsOutOfBounds(Game1.SCREEN_RECT) == true)
                {
                    RedList.RemoveAt(i);
                    i--;
                }
            }

            //GreenPowerUps
            for (int i = 0; i < GreenList.Count; i++)
            {
                GreenPwrUp P = GreenList[i];
                P.Update(Game, gameTime);
                if (GamePlay.CheckCollision(P, Player))
                {
                    powerUp.Play();
                    // A green pickup adds one green point.
                    GamePlay.AddGreenPts(1);
                    GreenList.RemoveAt(i);
                    i--;
                }
                else if (P.IsOutOfBounds(Game1.SCREEN_RECT) == true)
                {
                    GreenList.RemoveAt(i);
                    i--;
                }
            }

            //Periodic Table Elements Update

            //Beryllium
            for (int i = 0, j = 0; i < BeList.Count && j < EffectListFeBe.Count; i++, j++)
            {
                // The element and pointer loops advance i and j together and stop at the end of
                // the shorter list, so an element with no pointer at its index is not updated.
                ElementBe B = BeList[i];
                GameObject O = EffectListFeBe[j];
                B.Update(Game, gameTime);
                // Pointers are plain GameObjects with no Update, so they are moved by adding their
                // speed here.
                O.position += O.speed;
                if (GamePlay.CheckCollision(B, Player))
                {
                    element.Play();
                    // Beryllium adds a Next(1, 3) roll to the beryllium count and raises the hull
                    // maximum by 2.
                    GamePlay.AddBeryllium(GamePlay.Random.Next(1, 3));
                    GamePlay.AddMaxHullPts(2);
                    BeList.RemoveAt(i);
                    i--;
                    // Removing both entries at the same index and stepping both indices back keeps
                    // element and pointer paired.
                    EffectListFeBe.RemoveAt(j);
                    j--;
                }
                else if (B.IsOutOfBounds(Game1.SCREEN_RECT) == true)
                {
                    BeList.RemoveAt(i);
                    i--;
                    EffectListFeBe.RemoveAt(j);
                    j--;
                }
            }

            //Iron
            for (int i = 0, j = 0; i < FeList.Count && j < EffectListFe.Count; i++, j++)
            {
                ElementFe B = FeList[i];
                B.Update(Game, gameTime);
                GameObject O = EffectListFe[j];
                O.position += O.speed;
                if (GamePlay.CheckCollision(B, Player))
                {
                    element.Play();
                    // Iron adds a Next(1, 3) roll to the iron count and raises the hull maximum by
                    // 1.
                    GamePlay.AddIron(GamePlay.Random.Next(1, 3));
                    GamePlay.AddMaxHullPts(1);
                    FeList.RemoveAt(i);
                    i--;
                    EffectListFe.RemoveAt(j);
                    j--;
                }
                else if (B.IsOutOfBounds(Game1.SCREEN_RECT) == true)
                {
                    FeList.RemoveAt(i);
                    i--;
                    EffectListFe.RemoveAt(j);
                    j--;
                }
            }

            //Titanium
            for (int i = 0, j = 0; i < TiList.Count && j < EffectListFeTi.Count; i++, j++)
            {
                ElementTi B = TiList[i];
                B.Update(Game, gameTime);
                GameObject O = EffectListFeTi[j];
                O.position += O.speed;
                if (GamePlay.CheckCollision(B, Player))
                {
                    element.Play();
                    // Titanium adds a Next(1, 3) roll to the titanium count and repairs one hull
                    // point, but only while hull is below its current maximum.
                    GamePlay.AddTitanium(GamePlay.Random.Next(1, 3));
                    if (GamePlay.CurrentHullPts < GamePlay.CurrentMaxHullPts)
                    {
                        GamePlay.AddHullPts(1);
                    }
                    TiList.RemoveAt(i);
                    i--;
                    EffectListFeTi.RemoveAt(j);
                    j--;
                }
                else if (B.IsOutOfBounds(Game1.SCREEN_RECT) == true)
                {
                    TiList.RemoveAt(i);
                    i--;
                    EffectListFeTi.RemoveAt(j);
                    j--;
                }
            }
        }

        /// <summary>
        /// Draws pickups, elements, pointers and streak sprites in one batch. In the default
        /// deferred order, later draws land on top, so pointers and streak sprites cover the
        /// elements.
        /// </summary>
        private void DrawPowerUps(Game Game, GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            foreach (BluePwrUp B in BlueList)
            {
                B.Draw(gameTime, spriteBatch);
            }
            foreach (RedPwrUp R in RedList)
            {
                R.Draw(gameTime, spriteBatch);
            }
            foreach (GreenPwrUp G in GreenList)
            {
                G.Draw(gameTime, spriteBatch);
            }

            foreach (ElementBe Be in BeList)
            {
                Be.Draw(gameTime, spriteBatch);
            }
            foreach (ElementFe Fe in FeList)
            {
                Fe.Draw(gameTime, spriteBatch);
            }
            foreach (ElementTi Ti in TiList)
            {
                Ti.Draw(gameTime, spriteBatch);
            }

            //Additional game objects to create an effect next to (FE, TI, Be)
            foreach (GameObject O in EffectListFe)
            {
                // Pointers are drawn at full size from just a position and colour, with no
                // rotation or scale.
                spriteBatch.Draw(O.texture, O.position, O.color);
            }
            foreach (GameObject O in EffectListFeTi)
            {
                spriteBatch.Draw(O.texture, O.position, O.color);
            }
            foreach (GameObject O in EffectListFeBe)
            {
                spriteBatch.Draw(O.texture, O.position, O.color);
            }

            foreach (GameObject obj in streakList)
            {
                // Streak sprites are drawn in this pass rather than the enemy pass, so the player
                // and enemies draw over them.
                spriteBatch.Draw(obj.texture, obj.position, obj.color);
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Feeds the particle emitters each frame: two exhaust points behind the player, and one
        /// point near the top of each pickup.
        /// </summary>
        private void UpdateParticlePositions()
        {
            //Fire Trail behind the Ship
            particleSys.PlayerExhuast.AddParticles(new Vector2(Player.position.X + 16, Player.position.Y + 20));
            // The exhaust points sit 20 pixels below the player position, one 16 pixels right and
            // one 13 pixels left.
            particleSys.PlayerExhuast.AddParticles(new Vector2(Player.position.X - 13, Player.position.Y + 20));

            //Particle System for Blue Atoms
            foreach (BluePwrUp B in BlueList)
            {
                // Atom particles spawn 1 pixel left of and 8 pixels above each pickup's position,
                // on every frame the pickup exists.
                particleSys.BlueAtoms.AddParticles(new Vector2(B.position.X - 1, B.position.Y - 8));
            }

            //Particle System for Red Atoms
            foreach (RedPwrUp R in RedList)
            {
                particleSys.RedAtoms.AddParticles(new Vector2(R.position.X - 1, R.position.Y - 8));
            }

            //Particle System for Green Atoms
            foreach (GreenPwrUp G in GreenList)
            {
                particleSys.GreenAtoms.AddParticles(new Vector2(G.position.X - 1, G.position.Y - 8));
            }
        }

        /// <summary>
        /// Shows a falling streak sprite when the streak reaches exactly 10, 25, 35, 45 or 50, the
        /// same counts where the multiplier steps up. The sprite starts 10 pixels below the kill
        /// and falls 3 pixels per step until UpdateGamePlay removes it below Y 720.
        /// </summary>
        private void StreakText(Vector2 pos)
        {
            // Only one streak sprite exists at a time. If the last one is still falling when a
            // milestone is reached, that milestone shows nothing, since the exact count will not
            // come again in this streak.
            if (streakList.Count < 1 && GamePlay.CurrentStreak >= 10)
            {
                // Trace: a kill at Y 300 brings the count to 10. The sprite starts at Y 310 and,
                // after 137 steps of 3, passes 720 and is removed.
                if (GamePlay.CurrentStreak == 10)
                {
                    streakList.Add(new GameObject(Content.Load<Texture2D>("Kills/10Row"),
                                            new Vector2(pos.X, pos.Y + 10),
                                            new Vector2(0, 3),
                                                new Point(16, 125),
                                                Color.White));
                    return;
                }
                else if (GamePlay.CurrentStreak == 25)
                {
                    streakList.Add(new GameObject(Content.Load<Texture2D>("Kills/25Row"),
                                            new Vector2(pos.X, pos.Y + 10),
                                            new Vector2(0, 3),
                                                new Point(16, 125),
                                                Color.White));
                    return;
                }
                else if (GamePlay.CurrentStreak == 35)
                {
                    streakList.Add(new GameObject(Content.Load<Texture2D>("Kills/35Row"),
                                            new Vector2(pos.X, pos.Y + 10),
                                            new Vector2(0, 3),
                                                new Point(16, 125),
                                                Color.White));
                    return;
                }
                else if (GamePlay.CurrentStreak == 45)
                {
                    streakList.Add(new GameObject(Content.Load<Texture2D>("Kills/45Row"),
                                            new Vector2(pos.X, pos.Y + 10),
                                            new Vector2(0, 3),
                                                new Point(16, 125),
                                                Color.White));
                    return;
                }
                else if (GamePlay.CurrentStreak == 50)
                {
                    streakList.Add(new GameObject(Content.Load<Texture2D>("Kills/50Row"),
                                            new Vector2(pos.X, pos.Y + 10),
                                            new Vector2(0, 3),
                                                new Point(16, 125),
                                                Color.White));
                    return;
                }
            }
        }

        /// <summary>
        /// Straight-line distance from a point to BombPosition, the boss explosion centre.
        /// </summary>
        private double BombDistance1(Vector2 pos1)
        {
            double tempResult = 0;
            Vector2 pos2 = BombPosition;
            // Pythagoras on the two offsets: a ship 120 pixels right of and 160 pixels below the
            // centre is exactly 200 away, which the strict below-200 tests leave untouched.
            tempResult = Math.Sqrt((pos2.X - pos1.X) * (pos2.X - pos1.X) + (pos2.Y - pos1.Y) * (pos2.Y - pos1.Y));
            return tempResult;
        }

        /// <summary>
        /// The same distance, measured to playerBombPosition.
        /// </summary>
        private double BombDistance2(Vector2 pos1)
        {
            double tempResult = 0;
            Vector2 pos2 = playerBombPosition;
            tempResult = Math.Sqrt((pos2.X - pos1.X) * (pos2.X - pos1.X) + (pos2.Y - pos1.Y) * (pos2.Y - pos1.Y));
            return tempResult;
        }

        /// <summary>
        /// Resets the gameplay components to draw.alive = false on leaving the game screen
        /// </summary>
        public void QueueAll()
        {
            //Deactivate Player bullets
            for (int i = 0; i < Player.laserArray.Length; i++)
            {
                // Player shots of all four kinds are marked dead.
                Player.laserArray[i].alive = false;
            }
            for (int i = 0; i < Player.blueArray.Length; i++)
            {
                Player.blueArray[i].alive = false;
            }
            for (int i = 0; i < Player.redArray.Length; i++)
            {
                Player.redArray[i].alive = false;
            }
            for (int i = 0; i < Player.greenArray.Length; i++)
            {
                Player.greenArray[i].alive = false;
            }

            //Deactivate all Enemy Objects         
            for (int i = 0; i < E1Array.Length; i++)
            {
                // Every enemy ship is marked dead; each returns to its free queue the next time
                // its type's update loop runs.
                E1Array[i].alive = false;
            }
            for (int i = 0; i < E2Array.Length; i++)
            {
                E2Array[i].alive = false;
            }
            for (int i = 0; i < E3Array.Length; i++)
            {
                E3Array[i].alive = false;
            }
            for (int i = 0; i < E4Array.Length; i++)
            {
                E4Array[i].alive = false;
            }
            for (int i = 0; i < E5Array.Length; i++)
            {
                E5Array[i].alive = false;
            }
            for (int i = 0; i < E6Array.Length; i++)
            {
                E6Array[i].alive = false;
            }
            for (int i = 0; i < E7Array.Length; i++)
            {
                E7Array[i].alive = false;
            }

            //Deactivate all Enemy bullets
            for (int i = 0; i < E1Bullets.Length; i++)
            {
                // Enemy bullets likewise go back to their queues on their type's next update pass.
                E1Bullets[i].alive = false;
            }
            for (int i = 0; i < E2Bullets.Length; i++)
            {
                E2Bullets[i].alive = false;
            }
            for (int i = 0; i < E3Bullets.Length; i++)
            {
                E3Bullets[i].alive = false;
            }
            for (int i = 0; i < E4Bullets.Length; i++)
            {
                E4Bullets[i].alive = false;
            }
            for (int i = 0; i < E5Bullets.Length; i++)
            {
                E5Bullets[i].alive = false;
            }
            for (int i = 0; i < E6Bullets.Length; i++)
            {
                E6Bullets[i].alive = false;
            }
            for (int i = 0; i < E7Bullets.Length; i++)
            {
                E7Bullets[i].alive = false;
            }

            //Deactivate all Boss components
            if (boss1 != null)
            {
                // Bosses are only marked dead; ResetData clears the created flags and BossTime,
                // which stop them updating and drawing.
                boss1.alive = false;
            }
            if (boss2 != null)
            {
                boss2.alive = false;
            }
            if (boss3 != null)
            {
                boss3.alive = false;
            }
            if (boss4 != null)
            {
                boss4.alive = false;
            }
            if (boss5 != null)
            {
                boss5.alive = false;
            }
        }

        /// <summary>
        /// Empties every pickup, element, pointer and streak list so none carry over into the next
        /// game.
        /// </summary>
        public void ClearLists()
        {
            //Clear All Powerup Lists
            BlueList.Clear();
            RedList.Clear();
            GreenList.Clear();

            //Clear All Element Lists and Effect Lists
            BeList.Clear();
            FeList.Clear();
            TiList.Clear();
            EffectListFe.Clear();
            EffectListFeBe.Clear();
            EffectListFeTi.Clear();

            //Clear List for Streak Flash
            streakList.Clear();
        }
        /// <summary>
        /// Puts the player, boss flags, HUD counters and GamePlay state back to starting values and
        /// returns to the first intro screen. It also clears ReturnToMainMenu, which ends the
        /// teardown in Update.
        /// </summary>
        public void ResetData()
        {
            //Re-initialize needed variable upon return to main menu
            Player.position = new Vector2(640f, 550f);

            //Bosses
            BossTime = false;
            boss1Created = false;
            boss2Created = false;
            boss3Created = false;
            boss4Created = false;
            boss5Created = false;


            //Hud Variables
            hud.currExp = 0;
            // The HUD keeps its own displayed experience and score, so they are cleared here along
            // with GamePlay's values.
            hud.currScore = 0;

            //GamePlay Components
            GamePlay.CurrentBe = 0;
            GamePlay.CurrentBluePts = 0;
            GamePlay.CurrentExp = 0;
            GamePlay.CurrentFe = 0;
            GamePlay.CurrentGreenPts = 0;
            // Hull and shield restart at 100 with a hull maximum of 100, undoing element bonuses.
            GamePlay.CurrentHullPts = 100;
            GamePlay.CurrentKillCount = 0;
            GamePlay.CurrentMaxHullPts = 100;
            // Rank 1 means only E1 and E2 update at the start of the next game.
            GamePlay.CurrentRank = 1;
            GamePlay.CurrentRedPts = 0;
            GamePlay.CurrentScore = 0;
            GamePlay.CurrentShieldPts = 100;
            GamePlay.CurrentShotsFired = 0;
            GamePlay.CurrentShotsHit = 0;
            GamePlay.CurrentStreak = 0;
            GamePlay.CurrentTi = 0;

            // Every game-state flag is cleared, including pause and game over, so the next Update
            // takes the normal screen path.
            GamePlay.GameStarted = false;
            GamePlay.GameOver = false;
            GamePlay.ShieldAlive = true;
            GamePlay.GamePaused = false;
            GamePlay.ReturnToMainMenu = false;
            GamePlay.ShowHighScores = false;
            GamePlay.IndexSet = false;
            // Lets the next game over save its score.
            saveScore = false;

            // The intro screens play again after leaving a game. trialTime is not touched, so
            // trial time already used counts across games.
            currScreen = Screen.Intro1;


        }

        /// <summary>
        /// Half a texture's size in whole pixels, used as the drawing pivot; a texture 101 pixels
        /// wide gives an X of 50.
        /// </summary>
        Vector2 GetOrigin(Texture2D tex)
        {
            return new Vector2(tex.Width / 2, tex.Height / 2);
        }

        /// <summary>
        /// Plays one of four explosion sounds chosen at random. Enemy kill and ram paths and green
        /// shot hits on ships call it; boss deaths do not.
        /// </summary>
        public void ExplodeSound()
        {
            // Next(0, 4) selects a case from 0 to 3, each mapped to one sound.
            switch (GamePlay.Random.Next(0, 4))
            {
                case 0:
                    {
                        explo1.Play();
                    } break;
                case 1:
                    {
                        explo2.Play();
                    } break;
                case 2:
                    {
                        explo3.Play();
                    } break;
                case 3:
                    {
                        explo4.Play();
                    } break;
            }
        }
    }
}
