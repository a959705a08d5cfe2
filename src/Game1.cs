using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IronCore_XBOX360
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        const int ScreenWidth = 1280;
        const int ScreenHeight = 720;

        GamerServicesComponent gamerServices;
        GraphicsDeviceManager graphics;
        public static Rectangle SCREEN_RECT;
        private ParticleSys particleSys;
        BloomComponent Bloom;


        GameControl gameControl;

        public Game1()
        {
            gamerServices = new GamerServicesComponent(this);
            Components.Add(gamerServices);
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            graphics.PreferredBackBufferWidth = ScreenWidth;
            graphics.PreferredBackBufferHeight = ScreenHeight;

            Bloom = new BloomComponent(this);
            Components.Add(Bloom);
            // This selects entry 5 of the bloom presets. The index must stay within the
            // PresetSettings array.
            Bloom.Settings = BloomSettings.PresetSettings[5];

            particleSys = new ParticleSys(this);
            Components.Add(particleSys);

            // Game control receives the particle system as well, so it can fire effects that the
            // component list updates and draws.
            gameControl = new GameControl(graphics, particleSys);
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            this.Bloom.Visible = true;
            // Game control is initialized before base.Initialize, which initializes the components
            // and triggers LoadContent.
            this.gameControl.Intialize(this);
            base.Initialize();

            
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // SCREEN_RECT stays an empty rectangle until LoadContent runs, so bounds checks that
            // run earlier see a 0 by 0 screen.
            SCREEN_RECT = new Rectangle(0, 0, ScreenWidth, ScreenHeight);
            gameControl.LoadContent(this);
            
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {         
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Checking this before gameControl.Update means the same frame already sees GameOver
            // once the trial limit is hit in trial mode.
            if (Guide.IsTrialMode && GamePlay.TrialComplete)
            {
                GamePlay.GameOver = true;
            }

            gameControl.Update(this, gameTime);
           
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // BeginDraw comes before Clear and all scene drawing, so the whole frame goes through
            // the bloom pass. The bloom component then draws in base.Draw.
            Bloom.BeginDraw();
            GraphicsDevice.Clear(Color.Black);

            gameControl.Draw(this, gameTime);

            base.Draw(gameTime);
        }
    }
}
