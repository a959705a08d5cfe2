/*
 * Player one's ship reads the first logical gamer's gamepad to steer with momentum inside a fixed
 * play area, and it fires four kinds of pooled bullets whose motion and particle trails it drives.
 * Each weapon owns a fixed array of P1Bullet objects and a queue of the ones free to fire; firing
 * takes from the queue, and UpdateBullets puts dead ones back. Update must run each frame before
 * Draw. It clamps the shared GamePlay shield and hull points, publishes the ship position through
 * a static, handles input, advances bullets and rerolls damage. Draw renders the refracting shield
 * only while GamePlay.ShieldAlive is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace IronCore_XBOX360
{
    public class PlayerShip : GameObject
    {
        float rotation;
        float drawLayer; //used for layerDepth in draw method
        /// <summary>
        /// Static, so GetPosition returns the value from whichever PlayerShip instance updated
        /// last.
        /// </summary>
        static Vector2 getPosition;
        public static string gameTag;
        Texture2D shield; //shield image
        /// <summary>
        /// Also sizes the normal laser pool, so at most 20 of these lasers can be in flight at
        /// once.
        /// </summary>
        public int fireRate = 20; //rate of fire for normal lasers

        Texture2D waterfallTexture; //texture for used for the shield diffraction effect
        Effect refractionEffect; //mod texture effect for the shield diffraction effect

        #region weapons
        //Bullet arrays and queues
        public int laserDamage; //normal lasers
        /// <summary>
        /// The array holds every normal laser for updating and drawing; the queue holds only those
        /// available to fire.
        /// </summary>
        public P1Bullet[] laserArray;
        public Queue<P1Bullet> freeP1Lasers;

        public int blueFireRate = 20; //blue lasers (5 bullets)
        public int blueDamage;
        public P1Bullet[] blueArray;
        public Queue<P1Bullet> freeBlue;

        /// <summary>
        /// Must stay at least 5, because UpdateBullets indexes redArray[0] through redArray[4]
        /// directly.
        /// </summary>
        public int redFireRate = 5; //red lasers (5 bullets)
        public int redDamage;
        public P1Bullet[] redArray;
        public Queue<P1Bullet> freeRed;

        /// <summary>
        /// The green pool holds four bullets, so at most four green shots can be in flight.
        /// </summary>
        public int greenFireRate = 4; //bullets (not lasers)
        public P1Bullet[] greenArray;
        public Queue<P1Bullet> freeGreen;
        #endregion

        #region Input
        GamePadState currentGamePadState;
        GamePadState previousGamePadState;
        #endregion

        #region angles and speed for bullets
        /// <summary>
        /// Orbit angles in radians for red bullets 1 to 4; each grows by its matching speed every
        /// frame and is never wrapped.
        /// </summary>
        float Angle1;
        float Angle2;
        float Angle3;
        float Angle4;

        float Speed1 = 0.2f;
        float Speed2 = 0.25f;
        float Speed3 = 0.3f;
        float Speed4 = 0.35f;

        /// <summary>
        /// Orbit radius in pixels of red bullets 1 to 4 around red bullet 0.
        /// </summary>
        float distance = 60;
        #endregion

        public PlayerShip(Game Game)
        {
            texture = Game.Content.Load<Texture2D>("PlayerSprites/P1");
            position = new Vector2(640, 550);
            speed = Vector2.Zero;
            frameSize = new Point(43, 60);
            rotation = 0;
            drawLayer = 1;
            // Seeds the static so GetPosition has a value before the first Update.
            getPosition = position;

            //normal lasers
            laserArray = new P1Bullet[fireRate];
            freeP1Lasers = new Queue<P1Bullet>(fireRate);
            // Every pool starts fully free: each bullet is created here and enqueued once, so the
            // queue and the array hold the same objects.
            for (int i = 0; i < laserArray.Length; i++)
            {
                laserArray[i] = new P1Bullet(Game);
                freeP1Lasers.Enqueue(laserArray[i]);
            }

            //blue lasers
            blueArray = new P1Bullet[blueFireRate];
            freeBlue = new Queue<P1Bullet>(blueFireRate);
            for (int i = 0; i < blueArray.Length; i++)
            {
                blueArray[i] = new P1Bullet(Game);
                freeBlue.Enqueue(blueArray[i]);
            }

            //red lasers
            redArray = new P1Bullet[redFireRate];
            freeRed = new Queue<P1Bullet>(redFireRate);
            for (int i = 0; i < redArray.Length; i++)
            {
                redArray[i] = new P1Bullet(Game);
                freeRed.Enqueue(redArray[i]);
            }

            //bullets (not lasers)
            greenArray = new P1Bullet[greenFireRate];
            freeGreen = new Queue<P1Bullet>(greenFireRate);
            for (int i = 0; i < greenArray.Length; i++)
            {
                greenArray[i] = new P1Bullet(Game);
                freeGreen.Enqueue(greenArray[i]);
            }

            shield = Game.Content.Load<Texture2D>("PlayerSprites/shield");
            waterfallTexture = Game.Content.Load<Texture2D>("Effects/waterfall");
            refractionEffect = Game.Content.Load<Effect>("Effects/refraction");

        }//PlayerShip constructor

        public void Update(Game Game, GameTime gameTime)
        {
            // Negative points are clamped before ShieldAlive and PlayerAlive are derived below; a
            // hull below zero sets GameOver, while a hull of exactly zero only clears PlayerAlive.
            if (GamePlay.CurrentShieldPts < 0)
                GamePlay.CurrentShieldPts = 0;

            if (GamePlay.CurrentHullPts < 0)
            {
                GamePlay.CurrentHullPts = 0;
                GamePlay.GameOver = true;
            }

            // Copied before UpdateInput moves the ship, so GetPosition this frame reports where
            // the ship ended the previous frame.
            getPosition = position; 
            UpdateInput();
            UpdateBullets(Game, gameTime);
            // Rerolled every frame, so the damage values change from frame to frame rather than
            // per shot.
            UpdateLaserDamage();

            //would rather have a bool named shieldAlive than to rely on Current Shields
            if (GamePlay.CurrentShieldPts > 0) { GamePlay.ShieldAlive = true; }
            else { GamePlay.ShieldAlive = false; }

            if (GamePlay.CurrentHullPts > 0) { GamePlay.PlayerAlive = true; }
            else { GamePlay.PlayerAlive = false; }
        }//Update

        public void Draw(Game Game, GameTime gameTime, SpriteBatch spriteBatch)
        {
            //diffraction effect for the shield
            if (GamePlay.ShieldAlive)
            {
                // The refraction pass gets its own batch because Apply sets shader state that a
                // default Begin would undo. Immediate mode draws with the pass applied after
                // Begin; a sorted batch would set its own shader at End. Texture slot 1 holds the
                // displacement map and slot 0 is left to the sprite.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                Game.GraphicsDevice.Textures[1] = waterfallTexture;
                // The displacement scroll offset comes from GamePlay.MoveInCircle over game time,
                // so the distortion drifts each frame.
                refractionEffect.Parameters["DisplacementScroll"].SetValue(GamePlay.MoveInCircle(gameTime, 1f));
                refractionEffect.CurrentTechnique.Passes[0].Apply();
                // Layer depths here and below do not change ordering: Immediate and default
                // batches draw in call order, so the shield is drawn before the ship and the ship
                // lands on top.
                spriteBatch.Draw(shield, position, null, color, rotation, new Vector2(shield.Width / 2, shield.Height / 2), 1, SpriteEffects.None, 0.9f);
                spriteBatch.End();

                //additional shield2 without any special effects drawn directly after above
                spriteBatch.Begin();
                spriteBatch.Draw(shield, position, null, color, rotation, new Vector2(shield.Width / 2, shield.Height / 2), 1, SpriteEffects.None, 0.8f);
                spriteBatch.End();
            }

            // The ship is drawn first and the bullets after it, so bullets overlap the ship.
            spriteBatch.Begin();
            spriteBatch.Draw(texture, position, null, color, rotation, new Vector2(frameSize.X / 2, frameSize.Y / 2), 1, SpriteEffects.None, drawLayer);
            // Bullets are drawn straight from the arrays; the queues only track which ones are
            // free.
            foreach (P1Bullet b in laserArray)
            {
                if (b.alive)
                    b.Draw(gameTime, spriteBatch);
            }
            foreach (P1Bullet b in blueArray)
            {
                if (b.alive)
                    b.Draw(gameTime, spriteBatch);
            }
            foreach (P1Bullet b in redArray)
            {
                if (b.alive)
                    b.Draw(gameTime, spriteBatch);
            }
            foreach (P1Bullet b in greenArray)
            {
                if (b.alive)
                    b.Draw(gameTime, spriteBatch);
            }
            spriteBatch.End();
        }//Draw

        public static Vector2 GetPosition()
        {
            return getPosition;
        }//GetPosition

        private void UpdateInput()
        {
            currentGamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            // Thumbstick Y is positive when pushed up while screen Y grows downward, so Y is
            // negated.
            Vector2 directionFlip = new Vector2(1, -1);
            // Each frame adds 0.75 times the stick, moves, then keeps 90% of the speed. Held full
            // right, the damped speed settles where s = 0.9(s + 0.75), giving s = 6.75, so the
            // ship moves 7.5 pixels per frame.
            speed += ((currentGamePadState.ThumbSticks.Left * directionFlip) * 0.75f);
            position += speed;
            speed *= 0.9f;

            //keep the ship inside the play area
            if (position.X < 150)
            {
                position.X = 150;
            }
            if (position.Y < 360)
            {
                position.Y = 360;
            }
            if (position.X > 1130)
            {
                position.X = 1130;
            }
            if (position.Y > 550)
            {
                position.Y = 550;
            }

            //fires normal lasers
            if (currentGamePadState.IsButtonDown(Buttons.RightTrigger) && previousGamePadState.IsButtonUp(Buttons.RightTrigger))
            {
                FireBullet();
                GamePlay.CurrentShotsFired++;
                GameControl.laserEffect.Play();
                
            }

            //fires 5 blue lasers
            if (currentGamePadState.IsButtonDown(Buttons.X) && previousGamePadState.IsButtonUp(Buttons.X))
            {
                // One blue point buys a five-bullet fan: every bullet moves up 10 per frame, with
                // horizontal spreads of 0, ±2 and ±5. The shots are counted and the point spent
                // even when the pool has fewer than five free bullets.
                if (GamePlay.CurrentBluePts >= 1)
                {
                    FireBlueBullets(new Vector2(0, -10));
                    FireBlueBullets(new Vector2(-2, -10));
                    FireBlueBullets(new Vector2(2, -10));
                    FireBlueBullets(new Vector2(-5, -10));
                    FireBlueBullets(new Vector2(5, -10));
                    GamePlay.CurrentShotsFired+=5;
                    GamePlay.CurrentBluePts--;
                    GameControl.laserBlue.Play();
                }
            }

            //fires 5 red lasers
            if (currentGamePadState.IsButtonDown(Buttons.B) && previousGamePadState.IsButtonUp(Buttons.B))
            {
                // One red point launches five bullets at (0, -6); UpdateBullets then pins bullets
                // 1 to 4 onto circles around bullet 0, forming the rotating cluster.
                if (GamePlay.CurrentRedPts >= 1)
                {
                    FireRedBullets(new Vector2(0, -6));
                    FireRedBullets(new Vector2(0, -6));
                    FireRedBullets(new Vector2(0, -6));
                    FireRedBullets(new Vector2(0, -6));
                    FireRedBullets(new Vector2(0, -6));
                    GamePlay.CurrentShotsFired += 5;
                    GamePlay.CurrentRedPts--;
                    GameControl.laserRed.Play();
                }
            }

            //fires a green bullet
            if (currentGamePadState.IsButtonDown(Buttons.A) && previousGamePadState.IsButtonUp(Buttons.A))
            {
                if (GamePlay.CurrentGreenPts >= 1)
                {
                    FireGreenBullets(new Vector2(0, -4));
                    GamePlay.CurrentShotsFired++;
                    GamePlay.CurrentGreenPts--;
                    GameControl.laserGreen.Play();
                }
            }
            // Stored after all buttons are checked, so the next frame compares against this
            // frame's state.
            previousGamePadState = currentGamePadState;

        }//UpdateInput

        #region FireBullets
        /// <summary>
        /// Dequeues candidates until it finds a dead one, arms it 13 pixels above the ship centre
        /// moving up 10 per frame, and stops. A dequeued bullet that is still alive leaves the
        /// queue; UpdateBullets re-enqueues it once it dies. With an empty queue nothing fires.
        /// </summary>
        private void FireBullet()
        {
            for (int i = 0; i < fireRate && freeP1Lasers.Count > 0; i++)
            {
                P1Bullet b = freeP1Lasers.Dequeue();
                if (b.alive == false)
                {
                    b.alive = true;
                    b.position = new Vector2(position.X, (position.Y - 13));
                    b.speed = new Vector2(0, -10);
                    break;
                }
            }
        }//FireBullet

        /// <summary>
        /// Uses the same pooling as FireBullet with the caller's velocity; each call launches at
        /// most one bullet, so a five-bullet volley needs five free entries.
        /// </summary>
        private void FireBlueBullets(Vector2 speed)
        {
            for (int i = 0; i < blueFireRate && freeBlue.Count > 0; i++)
            {
                P1Bullet b = freeBlue.Dequeue();
                if (b.alive == false)
                {
                    b.alive = true;
                    b.position = new Vector2(position.X, (position.Y - 13));
                    b.speed = speed;
                    break;
                }
            }
        }//FireBlueBullets

        private void FireRedBullets(Vector2 speed)
        {
            for (int i = 0; i < redFireRate && freeRed.Count > 0; i++)
            {
                P1Bullet b = freeRed.Dequeue();
                if (b.alive == false)
                {
                    b.alive = true;
                    b.position = new Vector2(position.X, (position.Y - 13));
                    b.speed = speed;
                    break;
                }
            }
        }//FireRedBullets

        private void FireGreenBullets(Vector2 speed)
        {
            for (int i = 0; i < greenFireRate && freeGreen.Count > 0; i++)
            {
                P1Bullet b = freeGreen.Dequeue();
                if (b.alive == false)
                {
                    b.alive = true;
                    b.position = new Vector2(position.X, (position.Y - 13));
                    b.speed = speed;
                    break;
                }
            }
        }//FireGreenBullets
        #endregion

        private void UpdateBullets(Game Game, GameTime gameTime)
        {
            #region normalLaser
            // A live bullet moves and leaves a trail particle at its new position. A dead one
            // returns to the free queue, and the Contains check keeps it from being queued twice
            // across frames.
            foreach (P1Bullet b in laserArray)
            {
                if (b.alive)
                {
                    b.Update(Game, gameTime);
                    GameControl.particleSys.NormalLaserTrail.AddParticles(b.position);
                }
                else if (!b.alive && !freeP1Lasers.Contains(b))
                    freeP1Lasers.Enqueue(b);

            }
            #endregion

            #region BlueLaser
            foreach (P1Bullet b in blueArray)
            {
                if (b.alive)
                {
                    b.Update(Game, gameTime);
                    GameControl.particleSys.BlueAtoms.AddParticles(b.position);
                }
                else if (!b.alive && !freeBlue.Contains(b))
                    freeBlue.Enqueue(b);
            }
            #endregion

            #region RedLaser (with cool rotation of bullets around point)
            foreach (P1Bullet b in redArray)
            {
                if (b.alive)
                {
                    b.Update(Game, gameTime);
                    GameControl.particleSys.RedAtoms.AddParticles(b.position);
                    GameControl.particleSys.BossFireTrail.AddParticles(b.position);
                }
                    
                else if (!b.alive && !freeRed.Contains(b))
                    freeRed.Enqueue(b);
            }

            //controls the bullets rotation around their respective points
            Angle1 += Speed1;
            Angle2 += Speed2;
            Angle3 += Speed3;
            Angle4 += Speed4;

            // 1st bullet in the array is the main point
            redArray[1].position = redArray[0].position + new Vector2((float)(Math.Cos(Angle1) * distance), (float)(Math.Sin(Angle1) * distance));
            redArray[2].position = redArray[0].position + new Vector2((float)(Math.Cos(Angle2) * distance), (float)(Math.Sin(Angle2) * distance));
            redArray[3].position = redArray[0].position + new Vector2((float)(Math.Cos(Angle3) * distance), (float)(Math.Sin(Angle3) * distance));
            redArray[4].position = redArray[0].position + new Vector2((float)(Math.Cos(Angle4) * distance), (float)(Math.Sin(Angle4) * distance));

            // Spin of each orbiting sprite about its own centre, in radians per frame.
            redArray[1].rotation += 0.1f;
            redArray[2].rotation += 0.15f;
            redArray[3].rotation += 0.2f;
            redArray[4].rotation += 0.25f;
            #endregion
            
            #region GreenBullet
            foreach (P1Bullet b in greenArray)
            {
                if (b.alive)
                {
                    b.Update(Game, gameTime);
                    GameControl.particleSys.GreenAtoms.AddParticles(b.position);
                    // Green bullets spin 0.25 radians per frame as they fly.
                    b.rotation += 0.25f;
                }
                    
                else if (!b.alive && !freeGreen.Contains(b))
                    freeGreen.Enqueue(b);
            }
            #endregion

        }//UpdateBullets

        private void UpdateLaserDamage()
        {
            //for scaling damage based on current rank
            laserDamage = GamePlay.Random.Next(3, 10) + GamePlay.CurrentRank;
            blueDamage = GamePlay.Random.Next(10, 15) + GamePlay.CurrentRank;
            redDamage = GamePlay.Random.Next(10, 25) + GamePlay.CurrentRank;
            
        }//UpdateLaserDamage
    }//PlayerShip
}//namespace
