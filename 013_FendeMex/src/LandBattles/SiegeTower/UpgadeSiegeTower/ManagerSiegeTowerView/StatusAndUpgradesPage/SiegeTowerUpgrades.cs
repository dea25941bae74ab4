/*
 * Lays out four upgrade level buttons in a two-by-two grid and polls them each frame. Update
 * returns the type of a button that reports a final purchase, with later buttons overwriting
 * earlier ones, or None; draw renders every button.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.LandBattles.LevlledButtons;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage
{
    class SiegeTowerUpgrades
    {
        List<LandBattleLevelButton> UpgradeButtons;

        public SiegeTowerUpgrades(Player player) 
        {
            UpgradeButtons = new List<LandBattleLevelButton>();

            #region buttons
            // i is the column and i2 the row, so the type index i + i2 × 2 gives 0 and 1 in the
            // top row and 2 and 3 below; for example, i = 1, i2 = 1 gives 3.
            for (int i = 0; i < 2; i++)
            {
                for (int i2 = 0; i2 < 2; i2++)
                {
                    LandBattleLevelButton lb = new LandBattleLevelButton((LevellButtonType)(i + (i2 * 2)), player);

                    // Columns sit at X 100 and 250; the top row is at 200 × the reduction ratio,
                    // and the second row is 150 × the upward ratio lower.
                    lb.vLocation = new Vector2(100 + (150 * i), (200 * Sengine.ScreenRationReductionMultiplier.Y) + (i2 * 150 * Sengine.ScreenRatioUpwardsMultiplier.Y));

                    UpgradeButtons.Add(lb);
                }
            }
            #endregion
        }

        public LevellButtonType UpdateSiegeTowerUpgrades(Player player, Vector2 Offset, float DeltaTime)
        {
            LevellButtonType ReturnValue = LevellButtonType.None;

            for (int i = 0; i < UpgradeButtons.Count; i++)
            {
                // Every button is updated each frame, even after an earlier one has returned true.
                bool IsFinalPurchaser = UpgradeButtons[i].UpdateLandBattleLevelButton(player, Offset, DeltaTime);

                if (IsFinalPurchaser)
                {
                    // A later button that also returns true overwrites this, so the highest index
                    // wins.
                    ReturnValue = UpgradeButtons[i].levelbuttontype;
                }
            }

            return ReturnValue;
        }

        public void DrawSiegeTowerUpgrades(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < UpgradeButtons.Count; i++)
            {
                UpgradeButtons[i].DrawLandBattleLevelButton(pointspritebatch, Offset);
            }
        }
    }
}
