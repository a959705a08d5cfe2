namespace IronCore_XBOX360
{
    /// <summary>
    /// The values the bloom post-process reads, and the presets Game1 picks from.
    /// </summary>
    public class BloomSettings
    {
        // Only scene colours brighter than this (0 to 1) glow.
        public readonly float BloomThreshold;
        // How far the glow spreads, in half-resolution pixels.
        public readonly float BlurAmount;
        public readonly float BloomIntensity;
        public readonly float BaseIntensity;

        public BloomSettings(float bloomThreshold, float blurAmount, float bloomIntensity, float baseIntensity)
        {
            BloomThreshold = bloomThreshold;
            BlurAmount = blurAmount;
            BloomIntensity = bloomIntensity;
            BaseIntensity = baseIntensity;
        }

        public static BloomSettings[] PresetSettings =
        {
            new BloomSettings(0.25f, 4, 1.25f, 1),
            new BloomSettings(0, 3, 1, 1),
            new BloomSettings(0.5f, 8, 2, 1),
            new BloomSettings(0.25f, 4, 2, 1),
            new BloomSettings(0, 2, 1, 0.1f),
            new BloomSettings(0.5f, 2, 1, 1),
        };
    }
}
