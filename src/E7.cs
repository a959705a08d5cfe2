/*
 * Runs a larger enemy ship with 65 health that bounces inside the box from X 80 to 1200 and Y 80
 * to 350 by adding 1 or 2 to its speed, and re-rolls its laserDamage from 20 to 34 on every
 * update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace IronCore_XBOX360
{
    class E7 : EnemyShip
    {
        #region Constructor
        public E7(Game Game) : base(Game)
        {
            texture = Game.Content.Load<Texture2D>("EnemySprites/E7");
            frameSize = new Point(100, 97);
            MaxHealth = 65;
        }
        #endregion

        #region Update and Draw

        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // Each edge keeps pushing on every update while the ship is past it, so the speed
            // change builds up until the ship reverses.
            if (position.X >= 1200)
                speed.X -= GamePlay.Random.Next(1, 3);
            if (position.X <= 80)
                speed.X += GamePlay.Random.Next(1, 3);
            if (position.Y >= 350)
                speed.Y -= GamePlay.Random.Next(1, 3);
            if (speed.Y <= 0 && position.Y <= 80)
                speed.Y += GamePlay.Random.Next(1, 3);

            laserDamage = GamePlay.Random.Next(20, 35);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, null, color, rotation, new Vector2(frameSize.X / 2, frameSize.Y / 2), 1.0f, SpriteEffects.None, drawLayer);

            if (Health >= 1)
            {
                // Health is divided by 100, so at full health of 65 the bar is 65% of the texture
                // height; the origin (0, 50) lifts it 50 pixels.
                spriteBatch.Draw(enemyHPBar, new Rectangle((int)position.X + 23, (int)position.Y, 13, (int)(enemyHPBar.Height * ((double)Health / 100))), null, Color.White, 0, new Vector2(0, 50), SpriteEffects.None, 0);
            }

        }
        #endregion
    }
}
