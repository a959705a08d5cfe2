using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    /// <summary>
    /// Main menu explosion: many large, long-lived additive particles.
    /// </summary>
    public class MainMenuParticleSystem : ParticleEngine
    {
        public MainMenuParticleSystem(Game game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }

        /// <summary>
        /// Set up the constants that will give this particle system its behavior and
        /// properties.
        /// </summary>
        protected override void InitializeConstants()
        {
            textureFilename = "Particles/explosion";

            // Speed 20 to 175 with lifetimes up to 3 seconds makes this the widest burst of the
            // explosion systems.
            minInitialSpeed = 20;
            maxInitialSpeed = 175;

            minAcceleration = 0.0f;
            maxAcceleration = 0.0f;

            minLifetime = 0.3f;
            maxLifetime = 3f;

            minScale = 0.1f;
            maxScale = 1f;

            minNumParticles = 45;
            maxNumParticles = 75;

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
            // Deceleration equal to velocity over lifetime brings a particle to rest exactly as it
            // expires: 100 units per second over 2 seconds gives -50 per second squared. Lifetime
            // must not be zero.
            p.Acceleration = -p.Velocity / p.Lifetime;
        }
    }
}
