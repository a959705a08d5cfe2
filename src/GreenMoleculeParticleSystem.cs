/*
 * Configures a ParticleEngine for short green bursts of 5 to 10 small particles that live 0.009 to
 * 0.03 seconds and are drawn additively. After the base class picks each particle's velocity and
 * lifetime, it gives the particle a braking acceleration.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace IronCore_XBOX360
{
    public class GreenMoleculeParticleSystem : ParticleEngine
    {
        public GreenMoleculeParticleSystem(Game game, int howManyEffects)
            : base(game, howManyEffects)
        {

        }

        protected override void InitializeConstants()
        {
            textureFilename = "Particles/explosiongreen";
            minInitialSpeed = 20;
            maxInitialSpeed = 125;
            minAcceleration = 0;
            maxAcceleration = 0;
            minLifetime = 0.009f;
            maxLifetime = 0.03f;
            minScale = 0.05f;
            maxScale = 0.2f;
            minNumParticles = 5;
            maxNumParticles = 10;
            minRotationSpeed = -MathHelper.Pi / 4.0f;
            maxRotationSpeed = MathHelper.Pi / 4.0f;
            spriteBlendMode = BlendState.Additive;
            DrawOrder = AdditiveDrawOrder;
        }

        protected override void InitializeParticle(Particle p, Vector2 where)
        {
            base.InitializeParticle(p, where);
            // An acceleration opposite the velocity and scaled by 1/Lifetime cancels the starting
            // velocity over one lifetime; a velocity of 100 with lifetime 0.02 gives -5000.
            p.Acceleration = -p.Velocity / p.Lifetime;
        }
    }
}
