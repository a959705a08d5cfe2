/*
 * Moves a small enemy by its current speed and nudges that speed back whenever it passes set
 * bounds, then draws it with a vertical health bar beside it. Position and starting speed are not
 * set in this constructor, so they come from elsewhere.
 */
#region Using Statements
using System;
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
    class E5 : EnemyShip
    {
        public E5(Game Game)
            : base(Game)
        {
            texture = Game.Content.Load<Texture2D>("EnemySprites/E5");
            frameSize = new Point(75, 75);
            MaxHealth = 40;
        }
        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // Each bound changes speed by only 1 or 2 per update, so the ship can overshoot a
            // limit for several updates before turning, and the corrections add up while it stays
            // beyond.
            if (position.X >= 1200)
            {
                speed.X -= GamePlay.Random.Next(1, 3);
            }

            if (position.X <= 80)
            {
                speed.X += GamePlay.Random.Next(1, 3);
            }

            if (position.Y >= 350)
            {
                speed.Y -= GamePlay.Random.Next(1, 3);
            }

            // Only pushes down while moving up, so a ship entering from above with a downward
            // speed is not deflected.
            if (speed.Y <= 0 && position.Y <= 80)
            {
                speed.Y += GamePlay.Random.Next(1, 3);
            }

            laserDamage = GamePlay.Random.Next(15, 25);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(texture, position, null, color, rotation,
                    new Vector2(frameSize.X / 2, frameSize.Y / 2),
                    1.0f, SpriteEffects.None, drawLayer);


            if (Health >= 1)
            {
                // Bar height is the texture height times Health / 100.0, so at the full 40 health
                // it is 40% of the texture height.
                spriteBatch.Draw(enemyHPBar,
                    new Rectangle((int)position.X + 23, (int)position.Y, 13, (int)(enemyHPBar.Height * (Health / 100.0))),
                    null,
                    Color.White,
                    0,
                    new Vector2(0, 50),
                    SpriteEffects.None,
                    0);
            }
        }
    }
}
