/*
 * A Bullet subclass that loads its own sprite and, while alive, moves by speed and spins 0.15
 * radians per Update. It is marked dead once it is outside the screen rectangle, and it draws
 * rotated about the center of its 10 by 28 frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    public class E1BBullet : Bullet
    {
        public E1BBullet(Game Game)
        {
            texture = Game.Content.Load<Texture2D>("BulletSprites/E2Bullet");
            frameSize = new Point(10, 28);
        }

        public void Update(Game Game, GameTime gameTime)
        {
            //if alive

            if(alive)
            {
                position += speed;
                rotation += 0.15f;
            }
            
            //check if out fo bunds...if so kill

            if(IsOutOfBounds(Game1.SCREEN_RECT))
            {
                alive = false;
            }
        }

        //draw()
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The origin uses integer halves of frameSize, here (5, 14).
            spriteBatch.Draw(texture, position, null, color, rotation, new Vector2(frameSize.X/2, frameSize.Y/2), 1.0f, SpriteEffects.None, drawLayer);
        }
    }
}
