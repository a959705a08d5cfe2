using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace IronCore_XBOX360
{
    /// <summary>
    /// Small blue burst: 10 to 15 particles each, living 0.1 to 0.5 s.
    /// </summary>
    public class SmExplosionParticleSystem : ParticleEngine
    {
        public SmExplosionParticleSystem(Game game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }
        protected override void InitializeConstants()
        {
            textureFilename = "Particles/explosionblue";
            minInitialSpeed = 20f;
            maxInitialSpeed = 125;
            minAcceleration = 0f;
            maxAcceleration = 0f;
            minLifetime = .1f;
            maxLifetime = .5f;
            minScale = .08f;
            maxScale = .17f;
            minNumParticles = 10;
            maxNumParticles = 15;
            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;
            // additive blending is very good at creating fiery effects.
            spriteBlendMode = BlendState.Additive;
            // Draws after components with a lower DrawOrder so the burst appears on top.
            DrawOrder = AdditiveDrawOrder;
        }
        protected override void InitializeParticle(Particle p, Vector2 where)
        {
            // let the base class do most of the initialization.
            base.InitializeParticle(p, where);

            // slow each particle down so that it comes to rest at the end of its life:
            // the acceleration is set to -velocity/lifetime
            p.Acceleration = -p.Velocity / p.Lifetime;
        }
    }
}
