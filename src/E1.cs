/*
 * An enemy ship that first flies down a curve loaded from content, then switches to bouncing
 * inside a box by nudging its speed at the edges. The curveDone flag marks which phase is active,
 * and resets when the ship is placed back near the top so the curve plays again. Draw paints the
 * ship and a vertical health bar.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace IronCore_XBOX360
{
    class E1 : EnemyShip
    {
        Curve curve1; // Left to Right curve
        bool curve1Done; // To ensure no overlapping

        public E1(Game Game) : base(Game)
        {
            this.texture = Game.Content.Load<Texture2D>("EnemySprites/E1");
            this.frameSize = new Point(54, 46);
            MaxHealth = 15;

            curve1 = Game.Content.Load<Curve>("Curves/curve1"); // Loads curve 1
            curve1Done = false;
        }
        public void Update(Game Game, GameTime gameTime)
        {
            // Curve phase: Y advances 1.5 per update and X is read from the curve at that Y plus
            // 600, so speed is ignored here. Y 350 still counts, so the switch happens on the
            // frame after Y passes 350, for example at 351.5.
            if (position.Y <= 350 && !curve1Done)
            {
                this.position.Y += 1.5f; // speed at which the horizontal and vertical plane are determined
                this.position.X = curve1.Evaluate(position.Y) + 600; // Finds the horizontal axis for the corresponding vertical plane value in curve1
            }
            else
            {
                curve1Done = true; // Curve is finished
            }

            // Re-arms the curve when the ship has been moved back to Y 20 or above, so a reused
            // ship follows the curve again.
            if (curve1Done && position.Y <= 20) // Checks to ensure evaluation repeats correctly after reset
            {
                curve1Done = false;
            }

            // Bounce phase inside X 80–1200 and Y 80–350, pushing speed back inward at each bound.
            if (curve1Done)
            {
                position += speed;

                if (position.X >= 1200)
                    speed.X -= GamePlay.Random.Next(1, 3);
                if (position.X <= 80)
                    speed.X += GamePlay.Random.Next(1, 3);
                if (position.Y >= 350)
                    speed.Y -= GamePlay.Random.Next(1, 3);
                if (speed.Y <= 0 && position.Y <= 80)
                    speed.Y += GamePlay.Random.Next(1, 3);
            }

            laserDamage = GamePlay.Random.Next(4, 10);

            // Leaving the screen rect marks the ship dead.
            if (IsOutOfBounds(Game1.SCREEN_RECT))
            {
                this.alive = false;
            }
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
            // Bar height is Health / 100 of the bar texture height, so with MaxHealth 15 a
            // full-health bar covers at most 15 percent of that height.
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
