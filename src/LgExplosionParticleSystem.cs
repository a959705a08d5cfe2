/*
 * Configures a ParticleEngine for large green bursts of 20 to 25 particles, scaled 0.7 to 2 and
 * living 0.8 to 1.5 seconds, drawn additively. It uses the same texture as the green molecule
 * system.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace IronCore_XBOX360
{
    public class LgExplosionParticleSystem : ParticleEngine
    {
        public LgExplosionParticleSystem(Game game, int howManyEffects)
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
            minLifetime = 0.8f;
            maxLifetime = 1.5f;
            minScale = 0.7f;
            maxScale = 2f;
            minNumParticles = 20;
            maxNumParticles = 25;
            minRotationSpeed = -MathHelper.Pi / 4.0f;
            maxRotationSpeed = MathHelper.Pi / 4.0f;
            spriteBlendMode = BlendState.Additive;
            DrawOrder = AdditiveDrawOrder;
        }

        protected override void InitializeParticle(Particle p, Vector2 where)
        {
            base.InitializeParticle(p, where);
            // Replaces the zero acceleration with one that cancels the starting velocity over the
            // lifetime; a speed of 120 over 1.2 seconds gives 100 per second squared of braking.
            p.Acceleration = -p.Velocity / p.Lifetime;
        }
    }
}
