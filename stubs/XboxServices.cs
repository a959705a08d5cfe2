// Stand-in for the Xbox Live services of XNA 4.0 that MonoGame does not have
// (Microsoft.Xna.Framework.GamerServices and Microsoft.Xna.Framework.Storage).
// Sign-in and marketplace are not rebuilt: nobody is signed in, and the marketplace
// answers unpaid, so the game always runs as a trial.
using Microsoft.Xna.Framework;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public static class Guide
    {
        // Unpaid: the game is a trial. Only a test's own call may set it.
        public static bool IsTrialMode { get; internal set; } = true;

        // There is no system overlay to pause for.
        public static bool IsVisible
        {
            get { return false; }
        }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();

        public string Gamertag { get; protected set; }
    }

    public class SignedInGamer : Gamer
    {
    }

    // Nobody is signed in, so every slot is empty.
    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }
}

namespace Microsoft.Xna.Framework.Storage
{
}
