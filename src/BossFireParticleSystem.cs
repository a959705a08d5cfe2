using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    public class BossFireParticleSystem : ParticleEngine
    {
        public BossFireParticleSystem(Game game, int howManyEffects) : base(game, howManyEffects)
            {
            }

        /// <summary>        
        /// Helper to set the config for boss fire        
        /// </summary>        
        protected override void InitializeConstants()
        {
            // Settings related to the particle system
            textureFilename = "Particles/explosion";
            // Additive blending means overlapping flames add up in brightness.
            spriteBlendMode = BlendState.Additive;
            DrawOrder = AdditiveDrawOrder;

            // Settings related to individual particles                  
            minInitialSpeed = 20.0f;
            maxInitialSpeed = 125.0f;            
            // These zero acceleration limits are overridden below.
            minAcceleration = 0.0f;
            maxAcceleration = 0.0f;
            minLifetime = 0.05f;
            maxLifetime = 0.5f;
            minScale = 0.01f;
            maxScale = 0.1f;        
            // generates a random number of particles within this range for each effect            
            minNumParticles = 5;
            maxNumParticles = 10;
            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;
        }

        protected override void InitializeParticle(Particle p, Vector2 where)
        {
            base.InitializeParticle(p, where);
            // the acceleration should always be mostly towards the origin.            
            p.Acceleration = -p.Velocity / p.Lifetime;
        }
    }
}
