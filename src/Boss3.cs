/*
 * Runs a boss with the same movement, firing and drawing logic as Boss2, with its own sprite, a
 * 260 by 128 frame and MaxHealth 700. Update steps the ship, keeps it inside a band near the top
 * by pushing its velocity back at each limit, and then may spend pooled bullets on a two-shot
 * volley. Draw shows any live bullets, the ship, and a shared-position hull bar labelled BOSS. The
 * static bullet array is rebuilt by every constructor call, and shots only claim entries whose
 * alive flag is false.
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
    class Boss3 : EnemyShip
    {

        #region Declarations

        /// <summary>
        /// One array per class, not per instance; a second Boss3 would replace the first one's
        /// bullets.
        /// </summary>
        public static BossBullet1[] laserArray1;
        Texture2D hullBar;
        SpriteFont font;

        #endregion

        public Boss3(Game Game)
            : base(Game)
        {
            this.texture = Game.Content.Load<Texture2D>("BossSprites/Boss3");
            this.frameSize = new Point(260, 128);
            // Entry starts at Y -400 moving down at 2, so 300 updates pass before Y 200 is
            // reached.
            this.position = new Vector2(640, -400);
            this.speed = new Vector2(0, 2);
            this.fireRate = 2;
            this.MaxHealth = 700;
            this.Score = 1000;
            font = Game.Content.Load<SpriteFont>("Fonts/regHUDFont");
            hullBar = Game.Content.Load<Texture2D>("HudMenu/HullBar");
            // With fireRate 2 the pool has two bullets, enough for exactly one volley while
            // neither is alive.
            laserArray1 = new BossBullet1[fireRate];
            for (int i = 0; i < fireRate; i++)
            {
                laserArray1[i] = new BossBullet1(Game);
            }
        }

        #region Update and Draw

        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // While Y is at least 200, the velocity is replaced every update by random components
            // from Next(-3, 3), and the limit checks below then adjust that replacement.
            if (position.Y >= 200)
            {
                speed = new Vector2(GamePlay.Random.Next(-3, 3), GamePlay.Random.Next(-3, 3));
            }

            // Past X 1150, speed.X drops by Next(1, 3) and speed.Y moves up or down by 1 at
            // random.
            if (position.X >= 1000 + 150)
            {
                speed.X -= GamePlay.Random.Next(1, 3);
                switch (GamePlay.Random.Next(2))
                {
                    case 0:
                        speed.Y += 1;
                        break;
                    case 1:
                        speed.Y -= 1;
                        break;
                }

            }

            // Below X 130, speed.X rises by Next(1, 3), turning the ship back to the right.
            if (position.X <= 130)
            {
                speed.X += GamePlay.Random.Next(1, 3);
                switch (GamePlay.Random.Next(2))
                {
                    case 0:
                        speed.Y += 1;
                        break;
                    case 1:
                        speed.Y -= 1;
                        break;
                }
            }

            // At Y 350 or lower on screen, speed.Y is reduced so the freshly re-rolled velocity
            // leans upward.
            if (position.Y >= 200 + 150)
            {
                speed.Y -= GamePlay.Random.Next(1, 3);
                switch (GamePlay.Random.Next(2))
                {
                    case 0:
                        speed.X += 1;
                        break;
                    case 1:
                        speed.X -= 1;
                        break;
                }
            }

            // The speed.Y <= 0 guard keeps this limit from acting on the initial descent, where
            // speed.Y is 2.
            if (speed.Y <= 0 && position.Y <= 130)
            {
                speed.Y += GamePlay.Random.Next(1, 3);
                switch (GamePlay.Random.Next(2))
                {
                    case 0:
                        speed.X += 1;
                        break;
                    case 1:
                        speed.X -= 1;
                        break;
                }
            }

            // Re-rolled each update, so whatever reads laserDamage sees the value from the latest
            // update.
            laserDamage = GamePlay.Random.Next(15, 25);

            UpdateBullets(Game, gameTime);
            // A volley fires on about one update in five: Next(10) must be 0 or 1, and the ship
            // must not be outside SCREEN_RECT.
            if (GamePlay.Random.Next(10) <= 1 && !IsOutOfBounds(Game1.SCREEN_RECT))
            {
                switch (GamePlay.Random.Next(2))
                {
                    case 0:
                        {
                            FireBullet1();
                            FireBullet2();
                            break;
                        }
                    case 1:
                        {
                            FireBullet3();
                            FireBullet4();
                            break;
                        }
                }
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            foreach (BossBullet1 bullet in laserArray1)
            {
                if (bullet.alive)
                {
                    bullet.Draw(gameTime, spriteBatch);
                }
            }
            // The sprite is centred by half of frameSize. The bar's width scales with Health /
            // MaxHealth: at 350 of 700 it is half the texture width, and the double cast keeps the
            // ratio fractional.
            spriteBatch.Draw(this.texture,
    this.position, null, this.color,
    this.rotation, new Vector2((this.frameSize.X / 2), (this.frameSize.Y / 2)), 1.0f, SpriteEffects.None, this.drawLayer);

            //hullBar
            spriteBatch.Draw(hullBar,
              new Rectangle(640, 60, (int)(hullBar.Width * (Health / (double)MaxHealth)), 25),
                null,
                Color.White, 0, new Vector2(hullBar.Width / 2, 0), SpriteEffects.None, 0);
            // The label's origin is status.Length / 2, i.e. 2 pixels, and the label disappears
            // once Health is zero or less.
            if (Health > 0)
            {
                string status = "BOSS";
                spriteBatch.DrawString(font, status, new Vector2(617, 60), Color.White, 0, new Vector2(status.Length / 2, 0), 1, SpriteEffects.None, 1);
            }
        }

        #endregion

        #region Gun

        void UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (BossBullet1 bullet in laserArray1)
            {
                bullet.Update(Game, gameTime);
            }
        }

        /// <summary>
        /// Claims the first bullet that is not alive and places it 20 pixels left of and 20 below
        /// the centre, falling at 5. The break limits the call to one bullet, and if none is free
        /// nothing fires.
        /// </summary>
        private void FireBullet1()
        {
            foreach (BossBullet1 bullet in laserArray1)
            {
                if (!bullet.alive)
                {
                    bullet.alive = true;

                    bullet.position = new Vector2((position.X - 20), (position.Y + 20));
                    bullet.speed = new Vector2(0, 5);
                    break;
                }
            }
        }

        private void FireBullet2()
        {
            foreach (BossBullet1 bullet in laserArray1)
            {
                if (!bullet.alive)
                {
                    bullet.alive = true;
                    bullet.position = new Vector2((position.X + 20), (position.Y + 20));
                    bullet.speed = new Vector2(0, 5);
                    break;
                }
            }
        }

        /// <summary>
        /// The outer left shot angles to -2 horizontally only when the player is left of the ship;
        /// otherwise it falls straight.
        /// </summary>
        private void FireBullet3()
        {
            foreach (BossBullet1 bullet in laserArray1)
            {
                if (!bullet.alive)
                {
                    bullet.alive = true;
                    bullet.position = new Vector2((position.X - 40), (position.Y + 20));
                    if (PlayerShip.GetPosition().X < this.position.X)
                    {
                        bullet.speed = new Vector2(-2, 5);
                    }
                    else
                    {
                        bullet.speed = new Vector2(0, 5);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The outer right shot mirrors FireBullet3, angling to +2 when the player is right of the
        /// ship.
        /// </summary>
        private void FireBullet4()
        {
            foreach (BossBullet1 bullet in laserArray1)
            {
                if (!bullet.alive)
                {
                    bullet.alive = true;
                    bullet.position = new Vector2((position.X + 40), (position.Y + 20));
                    if (PlayerShip.GetPosition().X > this.position.X)
                    {
                        bullet.speed = new Vector2(2, 5);
                    }
                    else
                    {
                        bullet.speed = new Vector2(0, 5);
                    }
                    break;
                }
            }
        }

        #endregion
    }
}
