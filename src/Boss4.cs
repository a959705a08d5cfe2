/*
 * Drives a boss enemy that drops onto the screen from above, then wanders inside a box by randomly
 * jittering its speed, and fires volleys from a pool of reused bullets. Update moves the ship,
 * steers it back from the edges, rerolls its hit damage, advances every pooled bullet and then may
 * fire a pair. Draw renders live bullets, the ship and a health bar scaled by remaining health.
 * The bullet pool is a static array rebuilt by each constructor, so every Boss4 shares the one
 * created last, and only two bullets can be in flight at once.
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
    class Boss4 : EnemyShip
    {

        /// <summary>
        /// Static pool of bullets reused by the fire methods: a bullet is free when alive is false,
        /// and firing takes the first free one, so the array length caps how many shots exist at
        /// once.
        /// </summary>
        public static BossBullet1[] laserArray1;

        Texture2D hullBar;
        SpriteFont font;


        public Boss4(Game Game)
            : base(Game)
        {
            texture = Game.Content.Load<Texture2D>("BossSprites/Boss4");
            frameSize = new Point(260, 128);
            // Starting 400 above the top edge with a downward speed of 2, the ship needs 300
            // updates to reach Y = 200, where random wandering begins.
            position = new Vector2(640, -400);
            speed = new Vector2(0, 2);
            fireRate = 2;
            MaxHealth = 800;

            Score = 1000;

            font = Game.Content.Load<SpriteFont>("Fonts/regHUDFont");
            hullBar = Game.Content.Load<Texture2D>("HudMenu/HullBar");

            // Sized by fireRate, so with fireRate 2 the pool holds two bullets and one volley of
            // two uses the whole pool.
            laserArray1 = new BossBullet1[fireRate];
            for (int i = 0; i < fireRate; i++)
            {
                laserArray1[i] = new BossBullet1(Game);
            }

        }

        /// <summary>
        /// Called once per update. The steps run in order, so the edge corrections below act on the
        /// speed just randomized in this same call.
        /// </summary>
        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // Once at or below Y = 200 the speed is replaced every update; Random.Next(-3, 3)
            // excludes 3, so each component is -3 to 2.
            if (position.Y >= 200)
            {
                speed = new Vector2(GamePlay.Random.Next(-3, 3), GamePlay.Random.Next(-3, 3));// chaos at the top
            }
            // Past the right limit, X speed is cut by 1 or 2 and Y speed is nudged by one either
            // way. Because the randomization above runs first, this only biases the new speed,
            // e.g. a random X of 2 becomes 1 or 0.
            if (position.X >= 1150)
            {
                speed.X -= GamePlay.Random.Next(1, 3);
                int direction = GamePlay.Random.Next(2);
                switch (direction)
                {
                    case 0://increase speed.y remain the same
                        speed.Y += 1;
                        break;
                    case 1://decrease speed.y remain the same
                        speed.Y -= 1;
                        break;
                }
            }


            if (position.X <= 130)
            {
                speed.X += GamePlay.Random.Next(1, 3);
                int direction = GamePlay.Random.Next(2);
                switch (direction)
                {
                    case 0://increase speed.y remain the same
                        speed.Y += 1;
                        break;
                    case 1://decrease speed.y remain the same
                        speed.Y -= 1;
                        break;
                }

            }
            // Below Y = 350, which is also past 200, the random Y speed of -3 to 2 drops by 1 or 2
            // to between -5 and 1, pulling the ship back up on average.
            if (position.Y >= 350)
            {
                speed.Y -= GamePlay.Random.Next(1, 3);
                int direction = GamePlay.Random.Next(2);
                switch (direction)
                {
                    case 0://increase speed.x
                        speed.X += 1;
                        break;
                    case 1://decrease speed.x
                        speed.X -= 1;
                        break;
                }

            }

            // The speed.Y <= 0 test keeps this from triggering during the entry descent, when the
            // ship passes Y = 130 moving down at speed 2.
            if (speed.Y <= 0 && position.Y <= 130)
            {
                speed.Y += GamePlay.Random.Next(1, 3);
                int direction = GamePlay.Random.Next(2);
                switch (direction)
                {
                    case 0://increase speed.x
                        speed.X += 1;
                        break;
                    case 1://decrease speed.x
                        speed.X -= 1;
                        break;
                }

            }
            // Rerolled each update to a value from 15 through 24, since the upper bound is
            // exclusive.
            laserDamage = GamePlay.Random.Next(15, 25);


            // Bullets are advanced before any new shot, so a bullet fired in this call first moves
            // on the next update.
            UpdateBullets(Game, gameTime);
            // Random.Next(10) <= 1 passes for 0 or 1, a one-in-five chance per update, and only
            // while IsOutOfBounds reports false for the screen rectangle.
            if (GamePlay.Random.Next(10) <= 1 && !IsOutOfBounds(Game1.SCREEN_RECT))
            {
                // Picks one of two volleys with equal odds: two straight shots 20 to each side, or
                // two shots 40 to each side that may angle toward the player.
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

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            foreach (BossBullet1 b in laserArray1)
            {
                if (b.alive)
                {
                    b.Draw(gameTime, spriteBatch);
                }
            }

            spriteBatch.Draw(texture, position, null, color, rotation,
                    new Vector2(frameSize.X / 2, frameSize.Y / 2),
                    1.0f, SpriteEffects.None, drawLayer);


            // Width is the texture width times Health / MaxHealth, computed in double to avoid
            // integer division; at 400 of 800 health the bar is half width.
            spriteBatch.Draw(hullBar,
          new Rectangle(640, 60, (int)(hullBar.Width * (Health / (double)MaxHealth)), 25),
          null,
          Color.White,
          0f,
          new Vector2(hullBar.Width / 2, 0),
          SpriteEffects.None,
          0);

            if (Health > 0)
            {
                string title = "BOSS";

                spriteBatch.DrawString(font, title,
                    new Vector2(617, 60),
                    Color.White,
                    0,
                    new Vector2(title.Length / 2, 0),
                    1,
                    SpriteEffects.None,
                    1);
            }
        }
        private void UpdateBullets(Game Game, GameTime gameTime)
        {
            foreach (BossBullet1 b in laserArray1)
            {
                b.Update(Game, gameTime);
            }
        }
        /// <summary>
        /// Claims the first bullet whose alive is false and stops; if none is free, nothing fires.
        /// It runs right before FireBullet2, so with a two-bullet pool the pair needs both bullets
        /// free, otherwise only this shot spawns.
        /// </summary>
        private void FireBullet1()
        {
            foreach (BossBullet1 b in laserArray1)
            {
                if (!b.alive)
                {
                    b.alive = true;

                    b.position = new Vector2(this.position.X - 20, this.position.Y + 20);
                    b.speed = new Vector2(0, 5); //x = 0 makes it so the bullet only comes straight down

                    break; //only fires one bullet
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

                    b.position = new Vector2(this.position.X + 20, this.position.Y + 20);
                    b.speed = new Vector2(0, 5); //x = 0 makes it so the bullet only comes straight down

                    break; //only fires one bullet
                }
            }

        }
        private void FireBullet3()
        {
            foreach (BossBullet1 b in laserArray1)
            {
                if (!b.alive)
                {
                    b.alive = true;                 
                    b.position = new Vector2(this.position.X -40, this.position.Y + 20);
                    // Aims diagonally left at 2 per update when the player is left of the boss's
                    // center, otherwise falls straight down.
                    if (PlayerShip.GetPosition().X < position.X)
                    {
                        b.speed = new Vector2(-2, 5);
                    }
                    else
                    {
                        b.speed = new Vector2(0, 5); 
                    }
                    break; //only fires one bullet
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
                    b.position = new Vector2(this.position.X + 40, this.position.Y + 20);
                    // Mirror of FireBullet3: angles right only when the player is right of the
                    // boss's center.
                    if (PlayerShip.GetPosition().X > position.X)
                    {
                        b.speed = new Vector2(2, 5);
                    }
                    else
                    {
                        b.speed = new Vector2(0, 5); 
                    }


                    break; //only fires one bullet
                }
            }
        }            
    }
}
