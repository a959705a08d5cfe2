/*
 * A pooled enemy bullet that moves by its speed while alive and marks itself dead once it leaves
 * the screen rect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    public class E1ABullet : Bullet
    {
        public E1ABullet(Game Game)
        {
            texture = Game.Content.Load<Texture2D>("BulletSprites/E1Bullet");
            frameSize = new Point(21, 23);
        }

        public void Update(Game Game, GameTime gameTime)
        {
            // Dead bullets keep their position, but the bounds check still runs each call.
            if (alive)
            {
                position += speed;
            }
            if (IsOutOfBounds(Game1.SCREEN_RECT))
            {
                alive = false;
            }
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Draw does not check alive, so callers must skip dead bullets themselves.
            spriteBatch.Draw(
                this.texture,
                this.position,
                null,
                this.color,
                this.rotation,
                new Vector2(frameSize.X / 2, frameSize.Y / 2),
                1.0f,
                SpriteEffects.None,
                this.drawLayer);
        }
    }
}
