/*
 * A static lookup that maps each logical gamer slot to a controller PlayerIndex, starting as One
 * to Four in order and changeable at run time.
 */
using Microsoft.Xna.Framework;

namespace IronCore_XBOX360
{
    public static class LogicalGamer
    {
        private static readonly PlayerIndex[] playerIndices = new PlayerIndex[] {
            PlayerIndex.One, PlayerIndex.Two, PlayerIndex.Three, PlayerIndex.Four };

        public static PlayerIndex GetPlayerIndex(LogicalGamerIndex index)
        {
            // The enum value is used directly as the array position, so only values 0 to 3 are
            // valid.
            return playerIndices[(int)index];
        }

        public static void SetPlayerIndex(LogicalGamerIndex gamerIndex, PlayerIndex playerIndex)
        {
            // The array reference is readonly but its contents are not, so this reassignment is
            // visible to every later lookup.
            playerIndices[(int)gamerIndex] = playerIndex;
        }
    }
}
