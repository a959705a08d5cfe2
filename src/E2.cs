/*
 * An enemy ship that moves by its speed and bounces inside a box by nudging that speed inward at
 * each edge, drawing itself with a vertical health bar.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace IronCore_XBOX360
{
    class E2 : EnemyShip
    {
        public E2(Game Game) : base(Game)
        {
            this.texture = Game.Content.Load<Texture2D>("EnemySprites/E2");
            this.frameSize = new Point(65, 70);
            MaxHealth = 20;
        }
        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // Each bound adds a random push back inward rather than reflecting, so speed can build
            // up over several frames past the edge.
            if (position.X >= 1200)
                speed.X -= GamePlay.Random.Next(1, 3);
            if (position.X <= 80)
                speed.X += GamePlay.Random.Next(1, 3);
            if (position.Y >= 350)
                speed.Y -= GamePlay.Random.Next(1, 3);
            // The top check applies only while moving up or still, letting a ship that starts
            // above Y 80 keep descending.
            if (speed.Y <= 0 && position.Y <= 80)
                speed.Y += GamePlay.Random.Next(1, 3);


            // Damage is rerolled every update.
            laserDamage = GamePlay.Random.Next(8, 15);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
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

            if (Health >= 1)
            {
                spriteBatch.Draw(
                enemyHPBar,
                new Rectangle((int)position.X + 23, (int)position.Y + 20, 13, (int)(enemyHPBar.Height * (Health / 100.00))),
                null, Color.White, 0.0f,
                new Vector2(0, 50),
                SpriteEffects.None,
                0.0f);
            }
        }
    }
}
