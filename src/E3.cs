/*
 * An enemy ship with the same bounce-in-a-box movement as E2, differing in texture, size and
 * damage range, drawn with a vertical health bar.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    class E3 : EnemyShip
    {
        public E3(Game Game) : base(Game)
        {
            this.texture = Game.Content.Load<Texture2D>("EnemySprites/E3");
            this.frameSize = new Point(56, 50);
            MaxHealth = 20;
        }
        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // Bounds at X 80 and 1200 and at Y 80 and 350 add a random inward push to speed;
            // corrections accumulate while the ship stays past an edge.
            if (position.X >= 1200)
                speed.X -= GamePlay.Random.Next(1, 3);
            if (position.X <= 80)
                speed.X += GamePlay.Random.Next(1, 3);
            if (position.Y >= 350)
                speed.Y -= GamePlay.Random.Next(1, 3);
            // Only fires when not moving down, so a ship entering from above is not pushed back.
            if (speed.Y <= 0 && position.Y <= 80)
                speed.Y += GamePlay.Random.Next(1, 3);

            // Damage is rerolled on every update, so the value in force depends on the latest
            // frame.
            laserDamage = GamePlay.Random.Next(9, 15);

        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(
                this.texture,
                this.position,
                null,
                this.color,
                this.rotation,
                new Vector2((float)frameSize.X / 2, (float)frameSize.Y / 2),
                1.0f,
                SpriteEffects.None,
                this.drawLayer);

            // Health bar height is Health / 100 of the bar texture height, drawn only while health
            // is at least one.
            if (Health >= 1)
            {
                spriteBatch.Draw(
                enemyHPBar,
                new Rectangle((int)position.X + 23, (int)position.Y, 13, (int)(enemyHPBar.Height * (Health / 100.00))),
                null, Color.White, 0.0f,
                new Vector2(0, 50),
                SpriteEffects.None,
                0.0f);
            }
        }
    }
}
