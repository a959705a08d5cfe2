/*
 * Configures the exhaust engine for small blue particles, 3 to 10 per call, with scale 0.03 to
 * 0.05 and lifetime 0.1 to 0.3 seconds, drawn additively.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace IronCore_XBOX360
{
    public class PlayerExhuastParticleSystem : PlayerExhuastParticleEngine
    {
        public PlayerExhuastParticleSystem(Game game, int howManyEffects)
            : base(game, howManyEffects)
        {

        }

        protected override void InitializeConstants()
        {
            textureFilename = "Particles/explosionblue";
            minInitialSpeed = 50;
            maxInitialSpeed = 125;
            minAcceleration = 25;
            maxAcceleration = 125;
            minLifetime = 0.1f;
            maxLifetime = 0.3f;
            minScale = 0.03f;
            maxScale = 0.05f;
            minNumParticles = 3;
            maxNumParticles = 10;
            minRotationSpeed = -MathHelper.Pi / 4.0f;
            maxRotationSpeed = MathHelper.Pi / 4.0f;
            spriteBlendMode = BlendState.Additive;
            DrawOrder = AdditiveDrawOrder;
        }

        protected override void InitializeParticle(Particle p, Vector2 where)
        {
            base.InitializeParticle(p, where);
            // The base acceleration, drawn from 25 to 125, is overwritten with one that cancels
            // the starting velocity over the lifetime; speed 100 with lifetime 0.2 gives 500
            // opposite the motion.
            p.Acceleration = -p.Velocity / p.Lifetime;
        }
    }
}
