/*
 * Runs a boss that enters from above the screen, then wanders inside a box by re-rolling its
 * velocity and pushing back from the edges, and fires pairs of bullets from a small pool. The
 * constructor loads textures and fills the pool. Update moves the ship, advances every pooled
 * bullet through UpdateBullets and may call two FireBullet methods. Draw renders live bullets, the
 * ship and a centred hull bar. Bullets are reused rather than created: each FireBullet method
 * claims the first slot whose alive flag is false, so the pool size caps how many are in flight.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace IronCore_XBOX360
{
    class Boss5 : EnemyShip
    {
        #region Variable Declaration

        /// <summary>
        /// Static, so one pool belongs to the type: each new Boss5 replaces it with a fresh array
        /// of fireRate bullets.
        /// </summary>
        public static BossBullet1[] laserArray1;

        private Texture2D hullBar;

        private SpriteFont font;

        #endregion 

        #region Constructor
        public Boss5(Game Game) : base(Game)
        {
            texture = Game.Content.Load<Texture2D>("BossSprites/Boss5");
            frameSize = new Point(260, 128);
            // Starting 300 pixels above the top edge at speed (0, 2), the ship needs 250 updates
            // to reach Y = 200, where Update starts re-rolling its velocity.
            position = new Vector2(640, -300);
            speed = new Vector2(0, 2);
            fireRate = 2;
            MaxHealth = 1000;
            Score = 1000;
            font = Game.Content.Load<SpriteFont>("Fonts/regHUDFont");

            hullBar = Game.Content.Load<Texture2D>("HudMenu/HullBar");

            // fireRate also sets the pool size, so with a value of 2 no more than two boss bullets
            // are alive at once.
            laserArray1 = new BossBullet1[fireRate];
            for (int i = 0; i < fireRate; i++)
            {
                laserArray1[i] = new BossBullet1(Game);
            }
        }
        #endregion

        #region Update and Draw

        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // At or below Y = 200 the velocity is replaced on every update, and Next's upper bound
            // is exclusive, so each component is a whole number from -3 to 2. The edge checks that
            // follow only adjust this fresh value for the same frame.
            if (position.Y >= 200)
            {
                speed = new Vector2(GamePlay.Random.Next(-3, 3), GamePlay.Random.Next(-3, 3));
            }
            // Past the right edge the X speed drops by 1 or 2 and the Y speed moves by 1 either
            // way; the left-edge block mirrors this.
            if (position.X >= 1150)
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
            // Below Y = 350 the ship is pushed up. The top check at 130 acts only while the ship
            // is not already moving down, so it does not keep adding downward speed.
            if (position.Y >= 350)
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

            // laserDamage takes a new value from 15 to 24 on every update.
            laserDamage = GamePlay.Random.Next(15, 25);
            UpdateBullets(Game, gameTime);

            // Next(10) returning 0 or 1 gives a 20% chance per update of firing one pair: the
            // straight pair at ±20 or the aimed pair at ±40. Each call takes one free slot, so if
            // one bullet is still alive the second call of the pair finds none and does nothing.
            if (GamePlay.Random.Next(10) <= 1)
            {
                if (!IsOutOfBounds(Game1.SCREEN_RECT))
                {
                    switch (GamePlay.Random.Next(2))
                    {
                        case 0:
                            FireBullet1();
                            FireBullet2();
                            break;
                        case 1:
                            FireBullet3();
                            FireBullet4();
                            break;
                    }
                }
            }

        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            foreach (BossBullet1 laser in laserArray1)
            {
                if (laser.alive == true)
                {
                    laser.Draw(gameTime, spriteBatch);
                }
            }

                    spriteBatch.Draw(texture, position, null, color, rotation, new Vector2(frameSize.X / 2, frameSize.Y / 2), 1.0f, SpriteEffects.None, drawLayer);
               
            // The bar is scaled against MaxHealth and anchored at its horizontal centre, so it
            // stays centred on x = 640 as it shrinks: at 500 of 1000 health it is half the texture
            // width. The double cast keeps the ratio from truncating to 0.
            spriteBatch.Draw(hullBar, new Rectangle(640, 60, (int)(hullBar.Width * (Health / (double)MaxHealth)), 25), null, Color.White, 0, new Vector2(hullBar.Width / 2, 0), SpriteEffects.None, 0);

            #region HP Text
            string message;
            if (Health > 0)
            {
                message = "BOSS";
                spriteBatch.DrawString(font, message, new Vector2(617, 60), Color.White, 0, new Vector2(message.Length / 2, 0), 1.0f, SpriteEffects.None, 1);
            }
            #endregion

        }
        #endregion

        #region Bullet Stuffs

        void UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (BossBullet1 b in laserArray1)
            {
                b.Update(Game, gameTime);
            }
        }

        /// <summary>
        /// Places the bullet 20 pixels left of and below the ship's position and sends it straight
        /// down at 5 per update; FireBullet2 does the same on the right.
        /// </summary>
        private void FireBullet1()
        {
            foreach (BossBullet1 b in laserArray1)
            {
                if (!b.alive)
                {
                    b.alive = true;
                    b.position = new Vector2(position.X - 20, position.Y + 20);
                    b.speed = new Vector2(0, 5);

                    break;
                }
            }
        }
        private void FireBullet2()
        {
            foreach (BossBullet1 b in laserArray1)
            {
                if (!b.alive)
                {
                    b.alive = true;
                    b.position = new Vector2(position.X + 20, position.Y + 20);
                    b.speed = new Vector2(0, 5);

                    break;
                }
            }
        }

        /// <summary>
        /// Spawns 40 pixels to the left and angles the bullet left by 2 only when the player is
        /// left of the boss, otherwise fires straight down; FireBullet4 mirrors this on the right.
        /// </summary>
        private void FireBullet3()
        {
            foreach (BossBullet1 b in laserArray1)
            {
                if (!b.alive)
                {
                    b.alive = true;
                    b.position = new Vector2(position.X - 40, position.Y + 20);

                    if (PlayerShip.GetPosition().X < position.X)
                    {
                        b.speed = new Vector2(-2, 5);
                    }
                    else
                    {
                        b.speed = new Vector2(0, 5);
                    }
                    break;
                }
            }
        }

        private void FireBullet4()
        {

            foreach (BossBullet1 b in laserArray1)
            {
                if (!b.alive)
                {
                    b.alive = true;
                    b.position = new Vector2(position.X + 40, position.Y + 20);

                    if (PlayerShip.GetPosition().X > position.X)
                    {
                        b.speed = new Vector2(2, 5);
                    }
                    else
                    {
                        b.speed = new Vector2(0, 5);
                    }

                    break;
                }
            }
        }
        #endregion
    }
}
