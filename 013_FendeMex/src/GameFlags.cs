/*
 * Holds process-wide static flags: a dialogue button block with its accessors, display options,
 * and switches for seasonal events, some paired with a flag recording whether their message has
 * been shown.
 */
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex
{
    // this one is for special events and day flags
    class GameFlags
    {
        static bool BlockDialogueButtons = false;
        internal static bool GetBlockDialogueButtons()
        {
            return BlockDialogueButtons;
        }
        internal static void SetBlockDialogueButtons(bool SetToThis)
        {
            BlockDialogueButtons = SetToThis;
        }



        /// <summary>
        /// Returns 3 scaled by the engine's ultra-wide screen multiplier; the result does not
        /// depend on TextBoxTextSize.
        /// </summary>
        internal static float GetNewTextSize()
        {
            AssetContainer.TextBoxTextSize = AssetContainer.TextBoxTextSize;
            return 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier;
        }

        internal static bool TapHintOnTextButtons = false;

        internal static bool UsingIdleGame = false;

        #region COUNTRIES AND CULTURES


        /// <summary>
        /// All event flags start false, and nothing in this class sets them.
        /// </summary>
        internal static bool IsSongkran = false;
        internal static bool HasShownSongkranMessage = false;

        internal static bool IsCNY = false; // CHINESE NEW-YEAR
        internal static bool IsCNYTwo = false;
        internal static bool IsValentines = false;
        internal static bool HasShownCNY = false;


        internal static bool IsEaster = false;
        internal static bool HasShownEaster = false;
        #endregion
    }
}
