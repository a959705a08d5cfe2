/*
 * Draws a scrolling two-layer backdrop: LoadContent creates the SpriteBatch, loads a starfield
 * texture twice and a nebula texture once, and sets start positions and speeds. Each Update moves
 * two star copies and two nebula copies down and sends any copy past Y 720 back to Y -720. Draw
 * then renders all four with additive blending. LoadContent must run first, because Draw uses the
 * SpriteBatch it creates and Update moves nothing while the speeds are still zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace IronCore_XBOX360
{
    public class Background
    {
        //Data
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Texture2D nebula;
        Texture2D starfield1, starfield2;
        /// <summary>
        /// cloudPos1 is never assigned in LoadContent, so it starts at Vector2.Zero. The second
        /// copy of each layer starts 720 pixels higher, so each pair stacks vertically.
        /// </summary>
        Vector2 cloudPos1, cloudPos2, starPos1, starPos2;
        Vector2 cloudSpeed, starSpeed;
        Color cloudColor;

        //Methods
        public Background(GraphicsDeviceManager graphics)
        {
            this.graphics = graphics;
        }

        public void LoadContent(Game Game)
        {
            #region Init SpriteBatch
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);
            #endregion

            #region Load Content
            nebula = Game.Content.Load<Texture2D>("Backgrounds/nebulaClouds");
            starfield1 = Game.Content.Load<Texture2D>("Backgrounds/starfield");
            starfield2 = Game.Content.Load<Texture2D>("Backgrounds/starfield");
            #endregion

            #region Init Positions

            starPos1 = Vector2.Zero;
            starPos2 = new Vector2(0, -720);
            cloudPos2 = new Vector2(0, -720);
            // Speeds are pixels per Update call and are not scaled by elapsed time; the nebula
            // moves 0.1 faster than the stars.
            starSpeed = new Vector2(0, 0.5f);
            cloudSpeed = new Vector2(0, 0.6f);
            cloudColor = new Color(255, 255, 255, 65);
            #endregion
        }

        public void Update(GameTime gameTime)
        {
            starPos1 += starSpeed;
            starPos2 += starSpeed;
            cloudPos1 += cloudSpeed;
            cloudPos2 += cloudSpeed;

            // Both copies share a speed, so the jump keeps them about 720 pixels apart. For
            // example, starPos1 reaches 720.5 after 1441 calls and jumps to -720, while starPos2
            // is then at 0.5.
            if(starPos1.Y > 720)
            {
                starPos1.Y = -720;
            }

            if(starPos2.Y > 720)
            {
                starPos2.Y = -720;
            }

            if(cloudPos1.Y > 720)
            {
                cloudPos1.Y = -720;
            }

            if(cloudPos2.Y > 720)
            {
                cloudPos2.Y = -720;
            }

        }

        public void Draw(GameTime gameTime)
        {
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            spriteBatch.Draw(starfield1, starPos1, Color.White);
            spriteBatch.Draw(starfield2, starPos2, Color.White);

            spriteBatch.Draw(nebula, cloudPos1, cloudColor);
            spriteBatch.Draw(nebula, cloudPos2, cloudColor);

            spriteBatch.End();
        }

    }
}
