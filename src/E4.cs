/*
 * Provides an enemy that bounces between fixed screen limits, nudging its velocity by a random
 * amount at each edge, and draws a vertical health bar beside itself. Its velocity is not set
 * here, so its starting motion comes from whatever EnemyShip or the caller assigns.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IronCore_XBOX360
{
    class E4 : EnemyShip
    {

        public E4(Game Game)
            : base(Game)
        {
            this.texture = Game.Content.Load<Texture2D>("EnemySprites/E4");
            this.frameSize = new Point(84, 83);
            this.MaxHealth = 30;
        }

        #region Update and Draw

        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // Each limit changes only one velocity component, by Next(1, 3). Speed keeps building
            // until the position crosses back, so a ship far past an edge can reverse with more
            // than one push.
            if (position.X >= 1200)
            {
                speed.X -= GamePlay.Random.Next(1, 3);
            }

            if (position.X <= 80)
            {
                speed.X += GamePlay.Random.Next(1, 3);
            }

            if (position.Y >= 200 + 150)
            {
                speed.Y -= GamePlay.Random.Next(1, 3);
            }

            // The top limit at Y 80 applies only when speed.Y is zero or negative, so a ship
            // moving down through it is left alone.
            if (speed.Y <= 0 && position.Y <= 80)
            {
                speed.Y += GamePlay.Random.Next(1, 3);
            }

            laserDamage = GamePlay.Random.Next(13, 20);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, this.position, null, this.color, this.rotation, new Vector2((frameSize.X / 2), (frameSize.Y / 2)), 1.0f, SpriteEffects.None, this.drawLayer);
            if (Health >= 1)
            {
                // Bar height is the texture height times Health / 100, so at Health 30 it is 0.3
                // of the texture; the bar sits 23 pixels right of the centre, and the Health >= 1
                // check hides it once Health reaches zero.
                spriteBatch.Draw(enemyHPBar, new Rectangle((int)position.X + 23, (int)(position.Y), 13,
                (int)(enemyHPBar.Height * (Health / 100d))),
                null, Color.White, 0, new Vector2(0, 50), SpriteEffects.None, 0);
            }
        }

        #endregion
    }
}
