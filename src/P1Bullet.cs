/*
 * Player projectile that loads its laser sprite, moves by its speed each update while alive, is
 * marked dead once it leaves the screen rectangle, and draws itself rotated about its frame
 * centre.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{  
    public class P1Bullet : Bullet
    {
        public P1Bullet(Game Game)
        {
            texture = Game.Content.Load<Texture2D>("BulletSprites/P1Laser");
            frameSize = new Point(10, 28);
        }//P1Bullet constructor

        public void Update(Game Game, GameTime gameTime)
        {
            if (alive)
                position += speed;

            if (IsOutOfBounds(Game1.SCREEN_RECT))
            {
                alive = false;
            }
        }//Update

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Origin is half the 10 by 28 frame, (5, 14), so rotation pivots on the sprite centre.
            spriteBatch.Draw(texture, position, null, color, rotation, new Vector2((frameSize.X / 2), (frameSize.Y / 2)), 1, SpriteEffects.None, drawLayer);
        }//Draw
        
    }//P1Bullet
}//namespace
