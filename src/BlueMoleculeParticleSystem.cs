using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    /// <summary>
    /// Very short-lived small blue particles, used as the blue atoms.
    /// </summary>
    public class BlueMoleculeParticleSystem : ParticleEngine
    {
        public BlueMoleculeParticleSystem(Game game, int howManyEffects)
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
            maxInitialSpeed = 125;

            minAcceleration = 0.0f;
            maxAcceleration = 0.0f;

            // Lifetimes of 9 to 30 milliseconds last about one or two frames at 60 frames per
            // second.
            minLifetime = 0.009f;
            maxLifetime = 0.03f;

            minScale = 0.05f;
            maxScale = 0.2f;

            minNumParticles = 5;
            maxNumParticles = 10;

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
            // With such short lifetimes the deceleration is large: 120 over 0.03 seconds is 4000
            // per second squared.
            p.Acceleration = -p.Velocity / p.Lifetime;
        }
    }
}
