using Microsoft.Xna.Framework.Input;

namespace IronCore_XBOX360
{
    /// <summary>
    /// denotes what platform or input controls a player is using
    /// </summary>
    public enum LogicalGamerIndex
    {
        /// <summary>
        /// parameter index of one
        /// </summary>
        One = 0,
        /// <summary>
        /// parameter index of two
        /// </summary>
        Two = 1,
        /// <summary>
        /// parameter index of three
        /// </summary>
        Three = 2,
        /// <summary>
        /// parameter index of four
        /// </summary>
        Four = 3
    }//LogicalGamerIndex
}
