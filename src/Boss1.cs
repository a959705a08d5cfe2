/*
 * A boss enemy that enters from above the screen, then wanders inside a box by nudging its speed
 * at the edges, and fires paired shots from a two-slot bullet pool. Update moves the ship, rerolls
 * laser damage, advances every pooled bullet and then maybe fires; Draw paints live bullets, the
 * ship, a hull bar scaled by remaining health and a label. The pool is a static array, so all
 * Boss1 instances share it and each new Boss1 replaces it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace IronCore_XBOX360
{
    class Boss1 : EnemyShip
    {
        /// <summary>
        /// Static bullet pool, sized by fireRate in the constructor; a slot is reused once its
        /// alive flag goes false.
        /// </summary>
        public static BossBullet1[] laserArray1;

        // Hull Info, etc

        private Texture2D hullBar;
        private SpriteFont font;

        public Boss1(Game Game) : base(Game)
        {
            this.texture = Game.Content.Load<Texture2D>("BossSprites/Boss1");
            this.frameSize = new Point(100, 192);
            // Starts 400 units above the top edge and moves down at 2 per update until the
            // wandering logic takes over at Y 200.
            this.position = new Vector2(640, -400);
            this.speed = new Vector2(0, 2);
            this.fireRate = 2;
            MaxHealth = 500;
            Score = 1000;

            font = Game.Content.Load<SpriteFont>("Fonts/regHUDFont");
            hullBar = Game.Content.Load<Texture2D>("HudMenu/HullBar");


            // With fireRate 2 the pool holds two bullets, so one volley of two shots uses the
            // whole pool and later volleys find no free slot until a bullet dies.
            laserArray1 = new BossBullet1[fireRate];

            for (int i = 0; i < fireRate; i++)
            {
                laserArray1[i] = new BossBullet1(Game);
            }

        }
        public void Update(Game Game, GameTime gameTime)
        {
            position += speed;

            // Once at Y 200 or lower the speed is replaced with a fresh random vector on every
            // update, so the edge corrections below only adjust this frame's random speed rather
            // than building up over time.
            if (position.Y >= 200)
            {
                // Move around the screen randomly
                speed = new Vector2(GamePlay.Random.Next(-3, 3), GamePlay.Random.Next(-3, 3));
            }
            // Right edge: push speed leftward and randomly nudge the vertical speed up or down by
            // one to make a zig-zag.
            if (position.X >= 1150)
            {
                speed.X -= GamePlay.Random.Next(1, 3);

                // Zig Zag
                int choice = GamePlay.Random.Next(2);
                switch (choice)
                {
                    case 0:
                        speed.Y += 1;
                        break;
                    case 1:
                        speed.Y -= 1;
                        break;
                    default:
                        break;
                }
            }
            // Left edge mirror of the check above, pushing speed rightward.
            if (position.X <= 130)
            {
                speed.X += GamePlay.Random.Next(1, 3);

                // Zig Zag
                int choice = GamePlay.Random.Next(2);
                switch (choice)
                {
                    case 0:
                        speed.Y += 1;
                        break;
                    case 1:
                        speed.Y -= 1;
                        break;
                    default:
                        break;
                }
            }
            // Lower bound of the wander box: steer upward and nudge sideways.
            if (position.Y >= 350)
            {
                speed.Y -= GamePlay.Random.Next(1, 3);

                int choice = GamePlay.Random.Next(2);
                switch (choice)
                {
                    case 0:
                        speed.X += 1;
                        break;
                    case 1:
                        speed.X -= 1;
                        break;
                    default:
                        break;
                }
            }
            // Upper bound applies only while moving up or holding still, so the boss can still
            // come down from its start above the screen.
            if (speed.Y <= 0 && position.Y <= 130)
            {
                speed.Y += GamePlay.Random.Next(1, 3);

                int choice = GamePlay.Random.Next(2);
                switch (choice)
                {
                    case 0:
                        speed.X += 1;
                        break;
                    case 1:
                        speed.X -= 1;
                        break;
                    default:
                        break;
                }
            }

            // Damage is rerolled on every update, so whatever reads laserDamage sees the value
            // from the most recent frame.
            laserDamage = GamePlay.Random.Next(10, 15);
            UpdateBullets(Game, gameTime);

            // Fires only while on screen; the random draw makes a volley happen on a fraction of
            // frames rather than every frame.
            if (GamePlay.Random.Next(10) <= 1 && !IsOutOfBounds(Game1.SCREEN_RECT))
            {
                int choice = GamePlay.Random.Next(2);
                switch (choice)
                {
                    case 0:
                        // Each call claims the first dead slot in the pool, so the second call
                        // gets the other slot only if it is also free.
                        FireBullet1(); FireBullet2();
                        break;
                    case 1:
                        FireBullet3(); FireBullet4();
                        break;
                    default:
                        break;
                }
            }
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Only live bullets are drawn; dead slots stay in the array for reuse.
            foreach (BossBullet1 laser in laserArray1)
            {
                if (laser.alive)
                {
                    laser.Draw(gameTime, spriteBatch);
                }
            }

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

            // Bar width is scaled by Health / MaxHealth, with the double cast forcing
            // floating-point division; for example Health 250 of 500 draws half the texture width.
            spriteBatch.Draw(
                this.hullBar,
                new Rectangle(640, 60, (int)(this.hullBar.Width * (Health / (double)MaxHealth)), 25),
                null,
                Color.White,
                0.0f,
                new Vector2(hullBar.Width / 2, 0.0f),
                SpriteEffects.None,
                0.0f);

            // The label disappears once health reaches zero, while the bar shrinks to zero width.
            if (this.Health > 0)
            {
                String str = "BOSS";
                spriteBatch.DrawString(
                    this.font,
                    str,
                    new Vector2(617, 60),
                    Color.White,
                    0.0f,
                    new Vector2(str.Length / 2, 0.0f),
                    1.0f,
                    SpriteEffects.None,
                    1.0f);
            }
        }
        private void UpdateBullets(Game Game, GameTime gameTime)
        {
            // Every slot is updated, dead or alive; each bullet decides for itself whether to
            // move.
            foreach (BossBullet1 laser in laserArray1)
            {
                laser.Update(Game, gameTime);
            }
        }
        private void FireBullet1()
        {
            // Straight down shot from 20 units left of centre; claims at most one free slot
            // because of the break.
            foreach (BossBullet1 laser in laserArray1)
            {
                if (!laser.alive)
                {
                    //Checks to make sure that the laser object is not currently active. 

                    laser.alive = true;
                    laser.position = new Vector2(this.position.X - 20, this.position.Y + 20);

                    laser.speed = new Vector2(0, 5);

                    break; // Breaks out of for loop
                }
            }
        }
        private void FireBullet2()
        {
            foreach (BossBullet1 laser in laserArray1)
            {
                if (!laser.alive)
                {
                    //Checks to make sure that the laser object is not currently active. 

                    laser.alive = true;
                    laser.position = new Vector2(this.position.X + 20, this.position.Y + 20);

                    laser.speed = new Vector2(0, 5);

                    break; // Breaks out of for loop
                }
            }
        }
        private void FireBullet3()
        {
            foreach (BossBullet1 laser in laserArray1)
            {
                if (!laser.alive)
                {
                    //Checks to make sure that the laser object is not currently active. 

                    laser.alive = true;
                    laser.position = new Vector2(this.position.X - 40, this.position.Y + 20);
                    // Aimed variant: drifts left at 2 per update only when the player is to the
                    // boss's left, otherwise falls straight.
                    if(PlayerShip.GetPosition().X < position.X)
                        laser.speed = new Vector2(-2, 5);
                    else
                        laser.speed = new Vector2(0, 5);

                    break; // Breaks out of for loop
                }
            }
        }
        private void FireBullet4()
        {
            foreach (BossBullet1 laser in laserArray1)
            {
                if (!laser.alive)
                {
                    //Checks to make sure that the laser object is not currently active. 

                    laser.alive = true;
                    laser.position = new Vector2(this.position.X + 40, this.position.Y + 20);
                    // Mirror of FireBullet3, drifting right when the player is to the right.
                    if (PlayerShip.GetPosition().X > position.X)
                        laser.speed = new Vector2(2, 5);
                    else
                        laser.speed = new Vector2(0, 5);

                    break; // Breaks out of for loop
                }
            }
        }
    }
}
