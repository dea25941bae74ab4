/*
 * Holds integer ids into the localisation text table, grouped into static classes by the screens
 * that use them, plus one class of literal English strings. The ids run on without overlap: 2775
 * to 2796 cover town tutorials, Odin's relic lines, a hub hotspot and the world boss timer. Weapon
 * names take 2797 to 2846, dev messages 2847 to 2849, the mercenary screens 2900 to 2935 and the
 * wave title 2936.
 */
namespace FendeMex
{
    /// <summary>
    /// Text ids of the town tutorials' lines, numbered on from the custom adverts' ids (TEXT_IDENTIFIERS ends at 2774).
    /// </summary>
    static class LocalizationTownMenu
    {
        /// <summary>
        /// Sixteen ids from 2775 to 2790 in steps of one; each heading is followed by its body
        /// lines.
        /// </summary>
        internal const int introtutorial1 = 2775, introtutorial2 = 2776,
            BuyANewBoatHeading = 2777, BuyANewBoat1 = 2778, BuyANewBoat2 = 2779, BuyANewBoat3 = 2780,
            MergeWeaponsReminderHeading = 2781, MergeWeaponsReminder1 = 2782, MergeWeaponsReminder2 = 2783,
            UnassignedWeaponsHeading = 2784, UnassignedWeapons1 = 2785, UnassignedWeapons2 = 2786,
            hasheroreadytoascendheading = 2787, hasheroreadytoascend1 = 2788, hasheroreadytoascend2 = 2789, hasheroreadytoascend3 = 2790;
    }

    static class LocalizationGeneral
    {
        /// <summary>
        /// The relic heading and its three lines, 2791 to 2794, come directly after the town
        /// tutorial ids.
        /// </summary>
        internal const int odintakesrelicheading = 2791, odintakesrelic1 = 2792, odintakesrelic2 = 2793, odintakesrelic3 = 2794;
    }

    static class LocalizationString
    {
        internal const int HUB_MENUHOTSPOT_RESPENDHS = 2795;
    }

    static class Text
    {
        /// <summary>
        /// The world boss line takes 2796, the id before the weapon names. The dev messages take
        /// 2847 to 2849, the ids right after the last weapon name, so the two parts of this class
        /// are not adjacent.
        /// </summary>
        internal const int GlobalWorldBoss_Time_Ended = 2796,
            settingsTextB1b_Dev_Message1 = 2847, settingsTextB1b_Dev_Message2 = 2848, settingsTextB1b_Dev_Message4 = 2849;
    }

    static class LocalizedTextEntries
    {
        /// <summary>
        /// This is the highest id in these classes. A new id must not reuse any value above, and
        /// 2850 to 2899 are left unused.
        /// </summary>
        internal const int WaveXTitle = 2936;
    }

    static class TextKeys
    {
        /// <summary>
        /// Text ids of the weapons' names, in the order WeaponData.GetWeaponName asks for them.
        /// </summary>
        internal static class WeaponKeys
        {
            /// <summary>
            /// Fifty ids, 2797 to 2846, one per weapon with no gaps.
            /// </summary>
            internal const int BattleAxe = 2797, Hammer = 2798, IronSword = 2799, Mace = 2800, MetalShield = 2801,
                Scimitar = 2802, ShortBow = 2803, Spear = 2804, SteelSword = 2805, WoodenShield = 2806, LongBow = 2807,
                Dagger = 2808, Zweihander = 2809, LeafSpear = 2810, Glaive = 2811, Atgeir = 2812, BlackAxe = 2813,
                Skeggox = 2814, PurpleAxe = 2815, ButterflyAxe = 2816, TornadoAxe = 2817, ArrowSword = 2818,
                SquareHiltSword = 2819, BlackWhiteSword = 2820, SilverBow = 2821, WoodenBow = 2822, DragonBow = 2823,
                CrossGoldBow = 2824, RedShield = 2825, FrostShield = 2826, KiteShield = 2827, BlueMace = 2828,
                Tenderiser = 2829, EV_RainbowSpear = 2830, EV_RubyShield = 2831, EV_BlueSpear = 2832,
                EV_DarkHammer = 2833, EV_ForkSpear = 2834, EV_GreenHammer = 2835, EV_DinoAxe = 2836,
                Gacha_GoldenLance = 2837, Gacha_AmethystBlade = 2838, Gacha_ObsidianReaver = 2839,
                Gacha_SunstoneHammer = 2840, Pincer = 2841, EV_VirgosAxe = 2842, EV_CrystalIceBlade = 2843,
                Gacha_WindRazor = 2844, Gacha_LegionGreatShield = 2845, Gacha_Thorns = 2846;
        }
    }
}

namespace SEngine.Localization
{
    /// <summary>
    /// Text ids of the mercenary screens' lines, numbered on from 2900 after the other added ids.
    /// </summary>
    static class ID
    {
        /// <summary>
        /// Thirty-six ids, 2900 to 2935, in a single run.
        /// </summary>
        internal const int BlackHandOpenButton = 2900, BlackHand_ItemSetRareAppearHeroes = 2901, BlackHand_ItemSetRareAppearWeapons = 2902,
            BlackHand_ItemSetUltraRareAppearHeroes = 2903, BlackHand_ItemSetUltraRareAppearWeapons = 2904,
            BlackHand_ItemSetVeryRareAppearHeroes = 2905, BlackHand_ItemSetVeryRareAppearWeapons = 2906,
            DaldaniaHeroFirstCleared = 2907, DaldaniaHeroOrWeaponFirstCleared = 2908, DaldaniaItemFirstCleared = 2909,
            DaldaniaPotionFirstCleared = 2910, DaldaniaResourceFirstCleared = 2911, MercChant_BarrysFreeRun = 2912,
            MercChant_DaldaniaDarkMercInfo = 2913, MercChant_DaldaniaInfo1 = 2914, MercChant_DaldaniaInfo2 = 2915,
            MercChant_DaldaniaInfo3 = 2916, MercChant_DaldaniaInfo4 = 2917, MercChant_DaldaniaPitch1 = 2918,
            MercChant_DaldaniaPitch2 = 2919, MercChant_DaldaniaPitch3 = 2920, MercChant_DaldaniaPitch4 = 2921,
            MercChant_HaroldDarkMercInfo = 2922, MercChant_HaroldInfo1 = 2923, MercChant_HaroldInfo2 = 2924,
            MercChant_HaroldInfo3 = 2925, MercChant_HaroldInfo4 = 2926, MercChant_HaroldPitch1 = 2927,
            MercChant_HaroldPitch2 = 2928, MercChant_HaroldPitch3 = 2929, MercChant_RunItBack = 2930, MercChant_TapDark = 2931,
            MercChant_TryItOut = 2932, PoitonName = 2933, ResourcesGacha = 2934, WeaponOrHero = 2935;
    }

    /// <summary>
    /// English text of the sign-in screen's titles and icons, shown as is.
    /// </summary>
    static class EnglishMessages
    {
        internal const string Connect = "Connect", Connected = "Connected", Share = "Share", Friends = "Friends", ChangeName = "Change Name",
            Leaderboards = "Leaderboards", ManageData = "Manage Data", FaceBook = "Facebook", FriendID = "Friend ID",
            GoogleLogin = "Google Login", ManageFriend = "Manage Friend";
    }
}
