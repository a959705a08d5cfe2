/*
 * Runs a pooled particle effect as a DrawableGameComponent. Initialize gets the subclass
 * constants, allocates howManyEffects times maxNumParticles particles and queues all of them as
 * free. AddParticles takes a random number of free particles and starts them at a point, and
 * Update advances active particles and returns those that just expired to the queue. Draw renders
 * active particles with fading alpha and growing scale. Subclasses set the texture name, ranges
 * and blend state, and may override InitializeParticle or PickRandomDirection.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace IronCore_XBOX360
{
    public abstract class PlayerExhuastParticleEngine : DrawableGameComponent
    {
        //What distance above zero
        public const int AlphaBlendDrawOrder = 100;

        /// <summary>
        /// DrawOrder values for subclasses; the framework draws components with a higher DrawOrder
        /// later, so additive systems at 200 draw after any at 100.
        /// </summary>
        public const int AdditiveDrawOrder = 200;

        private Game game;
        private SpriteBatch spriteBatch;
        private Texture2D texture;
        private Vector2 origin;

        private int howManyEffects;
        /// <summary>
        /// Every particle is allocated once in Initialize and then reused, and freeParticles holds
        /// the ones not in use, so no particle is created afterwards.
        /// </summary>
        private Particle[] particles;

        //This is the clean up list 
        Queue<Particle> freeParticles;

        protected int minNumParticles;
        protected int maxNumParticles;
        protected string textureFilename;
        protected float minInitialSpeed;
        protected float maxInitialSpeed;
        protected float minAcceleration;
        protected float maxAcceleration;
        protected float minRotationSpeed;
        protected float maxRotationSpeed;
        protected float minLifetime;
        protected float maxLifetime;
        protected float minScale;
        protected float maxScale;
        protected BlendState spriteBlendMode;

        protected abstract void InitializeConstants();

        public int FreeParticleCount
        {
            get { return freeParticles.Count; }
        }

        protected PlayerExhuastParticleEngine(Game game, int howManyEffects)
            : base(game)
        {
            this.game = game;
            this.howManyEffects = howManyEffects;
        }

        public override void Initialize()
        {
            // Constants come first because the pool size depends on maxNumParticles; with 10
            // effects and a maximum of 10 particles, the pool holds 100.
            InitializeConstants();
            //Limitation for the particles
            particles = new Particle[howManyEffects * maxNumParticles];
            freeParticles = new Queue<Particle>(howManyEffects * maxNumParticles);

            for (int i = 0; i < particles.Length; i++)
            {
                particles[i] = new Particle();
                freeParticles.Enqueue(particles[i]);
            }
            // base.Initialize leads the framework to call LoadContent, which needs
            // textureFilename, so InitializeConstants must have run before this point.
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(Game.GraphicsDevice);

            if (string.IsNullOrEmpty(textureFilename))
            {
                string message = "textureFilename wasn't set properly, " +
                    "so the particle system doesn't know what texture to load. " +
                    "Make sure your particle system's InitializeConstants function " +
                    "properly sets textureFilename.";
                throw new InvalidOperationException(message);
            }

            texture = game.Content.Load<Texture2D>(textureFilename);
            // Integer halves of the texture size, used as the center for rotation and scaling.
            origin.X = texture.Width / 2;
            origin.Y = texture.Height / 2;

            base.LoadContent();
        }

        public void AddParticles(Vector2 where)
        {
            int numParticles = GamePlay.Random.Next(minNumParticles, maxNumParticles);

            // Stops early when the pool is empty, so a request larger than the free count starts
            // only what is available and drops the rest.
            for (int i = 0; i < numParticles && freeParticles.Count > 0; i++)
            {
                Particle p = freeParticles.Dequeue();
                InitializeParticle(p, where);
            }
        }

        protected virtual void InitializeParticle(Particle p, Vector2 where)
        {
            //Pick a random direction for velocity/acceleration for the particle
            Vector2 velocity = PickRandomDirection();
            float speed = GamePlay.RandomBetween(minInitialSpeed, maxInitialSpeed);
            float acceleration = GamePlay.RandomBetween(minAcceleration, maxAcceleration);
            float lifetime = GamePlay.RandomBetween(minLifetime, maxLifetime);
            float scale = GamePlay.RandomBetween(minScale, maxScale);
            float rotationSpeed = GamePlay.RandomBetween(minRotationSpeed, maxRotationSpeed);

            // Velocity and acceleration both point along the same unit direction, each scaled by
            // its own random magnitude.
            p.Initialize(where, speed * velocity, acceleration * velocity, lifetime, scale, rotationSpeed);
        }

        //This method is very hardcoded and modified for a line shoot vs a blast or cone
        protected virtual Vector2 PickRandomDirection()
        {
            // Both bounds are PiOver2, so the range is a single angle and the direction is about
            // (0, 1), straight down in screen coordinates.
            float angle = GamePlay.RandomBetween(MathHelper.PiOver2, MathHelper.PiOver2);
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }

        public override void Update(GameTime gameTime)
        {
            float elapsedSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

            foreach (Particle p in particles)
            {
                // Only particles that were active before this update are checked, so each particle
                // is enqueued once, on the frame it expires.
                if (p.Active)
                {
                    p.Update(elapsedSeconds);
                    if (!p.Active)
                        freeParticles.Enqueue(p);
                }
            }

            base.Update(gameTime);
        }

        //This wont have a Z Layer like the drawable components has
        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin(SpriteSortMode.FrontToBack, spriteBlendMode);

            foreach (Particle p in particles)
            {
                if (p.Active)
                {
                    float normalizedLifetime = p.TimeSinceStart / p.Lifetime;
                    // The alpha curve 4t(1 - t) is 0 at birth and at the end of life and peaks at
                    // 1 halfway; at t = 0.25 it is 0.75.
                    float alpha = 4 * normalizedLifetime * (1 - normalizedLifetime);
                    Color color = new Color(new Vector4(1, 1, 1, alpha));

                    //This is the scale at which the particle is going to burst
                    float scale = p.Scale * (.75f + 0.25f * normalizedLifetime);
                    // Scale grows from 75 percent to full size over the lifetime; a base of 0.04
                    // at t = 0.5 draws at 0.035. Every particle uses layer depth 0.
                    spriteBatch.Draw(texture, p.Position, null, color, p.Rotation, origin, scale, SpriteEffects.None, 0.0f);                    
                }
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
