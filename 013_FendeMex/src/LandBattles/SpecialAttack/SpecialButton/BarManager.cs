/*
 * Keeps the special-attack mana bar: chains fill it, attacks drain it, and failed taps flash the
 * missing cost. Fullness runs from 0 to a capacity of 100, and the drawn bar shows fullness
 * divided by capacity. A second flasher bar, timed by FlashingFullNessController, shows a cost or
 * blinks the bar during the mana-bar tutorial.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.LandBattles.SpecialAttack.SpecialButton
{
    class BarManager
    {
        UI_Bar uibar;
        UI_Bar uibarFlasher;

        /// <summary>
        /// With a capacity of 100, fullness doubles as a percentage.
        /// </summary>
        float BarCapacity;
        public float BarFullness;

        FlashingFullNessController flasher;

        /// <summary>
        /// Horizontal shift added to the offset on every draw.
        /// </summary>
        float BarX_The_Rocking_M = 25;

        /// <summary>
        /// Raised by any chain and never cleared here.
        /// </summary>
        internal static bool HasAddedChain_UsedForTutorial = false;

        TapReminder tapreminder;
        public BarManager()
        {
            BarCapacity = 100;
            BarFullness = 0;
           
            float BarHeight = 9;
            float BarWidth = 40;
            uibar = new UI_Bar(3, new Vector2((int)BarWidth, (int)BarHeight), Game1.WHitePixelRect, new Vector2(0, 0), true, false);

            ColourData.SetGreenBar(uibar);

            uibarFlasher = new UI_Bar(3, new Vector2((int)BarWidth, (int)BarHeight), Game1.WHitePixelRect, new Vector2(0, 0), true, false);
            ColourData.SetBlueBar(uibarFlasher);
            flasher = new FlashingFullNessController();
        }

        public void AddChain()
        {
            HasAddedChain_UsedForTutorial = true;
            // Each chain adds 30, clamped to capacity; for example 80 + 30 = 110 is stored as 100.
            BarFullness += 30;
            if (BarFullness > BarCapacity)
            {
                BarFullness = BarCapacity;
            }
            uibar.SetFullness(BarFullness / BarCapacity, true);
        }

        public void DoAttack(int Cost)
        {
            // Fullness never drops below zero; for example 20 - 30 ends as 0.
            BarFullness -= Cost;
            if (BarFullness <0)
            {
                BarFullness = 0;
            }
            uibar.SetFullness(BarFullness / BarCapacity, true);

        }

        public void DoFlash(int Cost)
        {
            // The flasher shows the cost as a fraction; a cost of 40 fills 0.4 of it.
            uibarFlasher.SetFullness((Cost) / BarCapacity, true);
            flasher.StartNewFlash();
        }


        public void UseAttack(float AttckCost)
        {
            // This subtracts without the zero clamp that DoAttack applies.
            BarFullness -= AttckCost;
            uibar.SetFullness(BarFullness / BarCapacity, true);
        }

        public void UpdateBarManager(float DeltaTime)
        {
            if (DeltaTime == 0)
            {
            }
            flasher.UpdateFlashingFullNessController(DeltaTime);
            // While the tutorial flag is set, the tap reminder is created lazily and animated.
            // IsTutorial remembers the mode so the flashing bar can be switched off once when the
            // flag clears.
            if (landBattkleTutorialManager.ShowFlashingManaBar)
            {
                if (tapreminder == null)
                {
                    tapreminder = new TapReminder(false, false, true);
                }
                IsTutorial = true;
                tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, Vector2.Zero);
            }
            else if (IsTutorial)
            {
                IsTutorial = false;
                flasher.DrawFlashingBar = false;
            }
        }

        bool IsTutorial;

        public void DrawBarManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Offset.X += BarX_The_Rocking_M;
            // In the tutorial path the flasher is resized to the current fullness and drawn over
            // the green bar. Outside the tutorial the cost flasher is drawn under the main bar and
            // again over it, that last call passing 0.4f.
            if (flasher.DrawFlashingBar)
            {
                if (landBattkleTutorialManager.ShowFlashingManaBar || IsTutorial) {
                    uibar.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, false);
                    // This overwrites the cost fraction that DoFlash set.
                    uibarFlasher.SetFullness(BarFullness / BarCapacity, true);
                    uibarFlasher.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, false);
                }
                else 
                if (!IsTutorial)
                {
                    uibarFlasher.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, false);
                    uibar.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, true);
                    uibarFlasher.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, true, 0.4f);
                }
            }
            else
            {
                uibar.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, false);
            }

            if (landBattkleTutorialManager.ShowFlashingManaBar)
            {
                if (tapreminder != null)
                {
                    // The reminder is placed 80 above the shifted bar position.
                    tapreminder.Position = new Vector2(Offset.X, Offset.Y - 80);
                    tapreminder.DrawTapReminder(pointspritebatch);
                }
            }
        }
    }
}
