/*
 * Runs a small enemy ship that drifts by its current speed, is pushed back whenever it passes the
 * box from X 80 to 1200 and Y 80 to 350, and draws a vertical health bar beside itself.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace IronCore_XBOX360
{
    class E6 : EnemyShip
    {
        #region Constructor
        public E6(Game Game) : base(Game)
        {
            texture = Game.Content.Load<Texture2D>("EnemySprites/E6");
            frameSize = new Point(70, 86);
            MaxHealth = 50;
        }
        #endregion

        #region Update and Draw

        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // Speed is not reset, so while the ship stays past an edge each update subtracts
            // another 1 or 2 until it turns back.
            if (position.X >= 1200)
                speed.X -= GamePlay.Random.Next(1, 3);
            if (position.X <= 80)
                speed.X += GamePlay.Random.Next(1, 3);
            if (position.Y >= 350)
                speed.Y -= GamePlay.Random.Next(1, 3);
            if (speed.Y <= 0 && position.Y <= 80)
                speed.Y += GamePlay.Random.Next(1, 3);

            laserDamage = GamePlay.Random.Next(20, 25);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, null, color, rotation, new Vector2(frameSize.X / 2, frameSize.Y / 2), 1.0f, SpriteEffects.None, drawLayer);
            
            if (Health >= 1)
            {
                // The bar height scales Health against 100, not MaxHealth: at full health of 50 it
                // is half the texture height.
                spriteBatch.Draw(enemyHPBar, new Rectangle((int)position.X + 23, (int)position.Y, 13, (int)(enemyHPBar.Height * ((double)Health / 100))), null, Color.White, 0, new Vector2(0, 50), SpriteEffects.None, 0);
            }
            
        }
        #endregion
    }
}
