using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    public class LaserTrailParticleSystem : ParticleEngine
    {
        public LaserTrailParticleSystem(Game game, int howManyEffects) : base(game, howManyEffects)
            {
            }

        /// <summary>        
        /// Helper to set the config for a laser trail        
        /// </summary>        
        protected override void InitializeConstants()
        {
            // Settings related to the particle system
            textureFilename = "Particles/explosionblue";  
            // Additive blending brightens overlapping particles, so dense clusters glow, and the
            // bloom picks them up.
            spriteBlendMode = BlendState.Additive;
            DrawOrder = AdditiveDrawOrder;

            // Settings related to individual particles                  
            minInitialSpeed = 20.0f;
            maxInitialSpeed = 125.0f;            
            // These zero acceleration limits have no lasting effect, because InitializeParticle
            // overwrites Acceleration.
            minAcceleration = 0.0f;
            maxAcceleration = 0.0f;
            minLifetime = 0.07f;
            maxLifetime = 0.1f;
            minScale = 0.03f;
            maxScale = 0.05f;        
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
