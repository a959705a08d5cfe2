using Microsoft.Xna.Framework;

namespace IronCore_XBOX360
{
    /// <summary>
    /// A game component that creates ten particle systems, registers each one with the game's
    /// component list, and exposes them through read-only properties. The systems only exist after
    /// Initialize has run, so each property returns null before then. Each system then updates and
    /// draws through the game's component loop, not through this class.
    /// </summary>
    public class ParticleSys : GameComponent
    {
        #region GameComponents
        private ExplosionParticleSystem explosion;
        private LgExplosionParticleSystem lgExplosion;
        private SmExplosionParticleSystem smExplosion;

        private LaserTrailParticleSystem normalLaserTrail;
        private PlayerExhuastParticleSystem playerExhuast;
        private BossFireParticleSystem bossfireTrail;

        private BlueMoleculeParticleSystem blueAtoms;
        private RedMoleculeParticleSystem redAtoms;
        private GreenMoleculeParticleSystem greenAtoms;

        // MainMenu
        private MainMenuParticleSystem explosionMM;

        public ParticleSys(Game Game)
            : base(Game)
        {
        }

        public override void Initialize()
        {
            // The second argument is passed to the ParticleEngine constructor as howManyEffects
            // and differs per system, for example 35 for the small explosion and 2 for the large
            // one.
            explosion = new ExplosionParticleSystem(Game, 10);
            Game.Components.Add(explosion);
            lgExplosion = new LgExplosionParticleSystem(Game, 2);
            Game.Components.Add(lgExplosion);
            smExplosion = new SmExplosionParticleSystem(Game, 35);
            Game.Components.Add(smExplosion);

            playerExhuast = new PlayerExhuastParticleSystem(Game, 15);
            Game.Components.Add(playerExhuast);
            normalLaserTrail = new LaserTrailParticleSystem(Game, 30);
            Game.Components.Add(normalLaserTrail);
            bossfireTrail = new BossFireParticleSystem(Game, 30);
            Game.Components.Add(bossfireTrail);


            blueAtoms = new BlueMoleculeParticleSystem(Game, 15);
            Game.Components.Add(blueAtoms);
            redAtoms = new RedMoleculeParticleSystem(Game, 15);
            Game.Components.Add(redAtoms);
            greenAtoms = new GreenMoleculeParticleSystem(Game, 15);
            Game.Components.Add(greenAtoms);

            explosionMM = new MainMenuParticleSystem(Game, 6);
            Game.Components.Add(explosionMM);

            // Called after all systems are added to the component list.
            base.Initialize();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Returns null until Initialize has created the system.
        /// </summary>
        public ExplosionParticleSystem Explosion
        {
            get
            {
                return explosion;
            }
        }

        public LgExplosionParticleSystem LgExplosion
        {
            get
            {
                return lgExplosion;
            }
        }

        public SmExplosionParticleSystem SmExplosion
        {
            get
            {
                return smExplosion;
            }
        }

        public LaserTrailParticleSystem NormalLaserTrail
        {
            get
            {
                return normalLaserTrail;
            }
        }

        public PlayerExhuastParticleSystem PlayerExhuast
        {
            get
            {
                return playerExhuast;
            }
        }

        public BossFireParticleSystem BossFireTrail
        {
            get
            {
                return bossfireTrail;
            }
        }

        public BlueMoleculeParticleSystem BlueAtoms
        {
            get
            {
                return blueAtoms;
            }
        }

        public RedMoleculeParticleSystem RedAtoms
        {
            get
            {
                return redAtoms;
            }
        }

        public GreenMoleculeParticleSystem GreenAtoms
        {
            get
            {
                return greenAtoms;
            }
        }

        public MainMenuParticleSystem ExplosionMM
        {
            get
            {
                return explosionMM;
            }
        }
        #endregion
    }
}
