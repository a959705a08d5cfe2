using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    /// <summary>
    /// Blue small explosion with a fixed scale of 0.3.
    /// </summary>
    public class ExplosionParticleSystem : ParticleEngine
    {
        public ExplosionParticleSystem(Game game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }

        /// <summary>
        /// Set up the constants that will give this particle system its behavior and
        /// properties.
        /// </summary>
        protected override void InitializeConstants()
        {
            textureFilename = "Particles/explosionblue";

            minInitialSpeed = 20;
            maxInitialSpeed = 65;

            minAcceleration = 0.0f;
            maxAcceleration = 0.0f;

            minLifetime = 0.3f;
            maxLifetime = 0.9f;

            minScale = 0.3f;
            // Min and max scale are equal, so all particles are the same size.
            maxScale = 0.3f;

            minNumParticles = 20;
            maxNumParticles = 25;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;
            spriteBlendMode = BlendState.Additive;
            DrawOrder = AdditiveDrawOrder;
        }

        /// <summary>
        /// override the particle initialization, so that the acceleration
        /// is not apparently randomized, but is instead just a negatve percent
        /// of the final velocity, which causes quick slowdown.
        /// </summary>
        protected override void InitializeParticle(Particle p, Vector2 where)
        {
            base.InitializeParticle(p, where);
            // Velocity over lifetime stops each particle at the end of its life; a 0.3 second
            // particle at 60 units per second decelerates 200 per second squared.
            p.Acceleration = -p.Velocity / p.Lifetime;
        }
    }
}
