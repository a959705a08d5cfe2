using System;
using Microsoft.Xna.Framework;

namespace IronCore_XBOX360
{
    /// <summary>
    /// The general pooled emitter: the same as PlayerExhuastParticleEngine, except that each
    /// particle heads in a random direction over the whole circle, so bursts spread outwards.
    /// </summary>
    public abstract class ParticleEngine : PlayerExhuastParticleEngine
    {
        protected ParticleEngine(Game game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }

        protected override Vector2 PickRandomDirection()
        {
            float angle = GamePlay.RandomBetween(0, MathHelper.TwoPi);
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }
    }
}
