/*
 * Nineteen boat decorations come before Count, which is 19.
 */
namespace FendeMex.Boats
{
    internal enum DecoType
    {
        ShieldBlue,
        GreenShield,
        BrightGreenShield,
        DullYellowShield,
        Skull1,
        Skull2,
        RedWhiteShield,
        RedBlackShield,

        /// <summary>
        /// The blank line only groups members; GoldenAxe is 8, continuing straight on from
        /// RedBlackShield.
        /// </summary>
        GoldenAxe,
        BlueCrossShield,
        RedCrossShield,
        YellowBlackShield,
        YellowTrident,
        GoldenClaw,

        Harpoon,
        SnakeBanner1,
        SnakeBanner2,
        GriffinShield,
        GriffinTrident,
        Count
    }
}
