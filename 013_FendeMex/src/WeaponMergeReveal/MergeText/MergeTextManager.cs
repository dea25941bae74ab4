/*
 * Shows the result of a weapon merge as text: a title line and a detail line taken from localized
 * strings according to whether the merge succeeded, plus old and new stat bars side by side. The
 * weapon comes from PremiumCurrency.LayoutSharedData.weaponRef and the outcome from
 * WeaponMergeRevealManager.WeaponMergeWasSuccess, so both must be set before construction.
 * Updating only advances the stat display's lerp, and drawing puts the two text lines down before
 * the stat columns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;

using FendeMex.GenericUI;
using FendeMex.Weapons;

using FendeMex.TownMenu.Recruitment;
using CurrentWeapons = FendeMex.TownMenu.Recruitment.CurrentWeapons;

namespace FendeMex.WeaponMergeReveal.MergeText
{
    class MergeTextManager
    {
        string  S1;
        string  S2;
        Color   S1CLR;

        StatChangeDisplay statchangedisplay;

        public MergeTextManager(Player player)
        {
            // The weapon is also cast to int to index the player's WeaponInventoryStatus, so the
            // level shown comes from the player's inventory entry for this weapon.
            Weapon temp = PremiumCurrency.LayoutSharedData.weaponRef;

            statchangedisplay = new StatChangeDisplay(
                                                      temp,
                                                      player,
                                                      WeaponMergeRevealManager.WeaponMergeWasSuccess,
                                                      player.inventory.weaponsInventory.WeaponInventoryStatus[(int)temp].CurrentUpgradeLevel
                                                      );


            if (WeaponMergeRevealManager.WeaponMergeWasSuccess == true)
            {
                this.S1 = Localization.GetText(1291);
                // The gold colour is rebuilt from the X, Y and Z parts of
                // ColourData.GoldTextColour.
                this.S1CLR = new Color(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
                
                string s = WeaponData.GetWeaponName(temp);
                
                // The format string receives the weapon name as its first argument and the current
                // upgrade level as its second.
                this.S2 = string.Format(Localization.GetText(2615), s, player.inventory.weaponsInventory.WeaponInventoryStatus[(int)temp].CurrentUpgradeLevel);
            }
            else
            {
                this.S1 = Localization.GetText(2617);
                this.S1CLR = Color.Red;

                this.S2 = Localization.GetText(2618);
            }
        }

        public void UpdateMergeTextManager(Player player, float DeltaTime)
        {
            statchangedisplay.UpdateStatChangeDisplay(DeltaTime);
        }

        public void DrawMergeTextManager(SpriteBatch pointspritebatch)
        {
            // Both lines use the title colour S1CLR, so after a failed merge the detail line is
            // red as well.
            TextFunctions.DrawJustifiedText(this.S1, 8f, new Vector2(512f, 100f), S1CLR, 1f, AssetContainer.PixelFont, pointspritebatch, false, false);
            TextFunctions.DrawJustifiedText(this.S2, 4f, new Vector2(512f, 250f), S1CLR, 1f, AssetContainer.PixelFont, pointspritebatch, false, false);

            statchangedisplay.DrawStatChangeDisplay(pointspritebatch);
        }
    }

    /// <summary>
    /// Holds two stat bar sets for the merged weapon, one at the current level and one a level
    /// lower, and updates and draws them only when the merge succeeded.
    /// </summary>
    class StatChangeDisplay
    {
        StatUIBars_Wpn statbars;
        StatUIBars_Wpn statbarsOld;
        
        bool Active;

        SEngine.LerpHandler_Float lerper;

        public StatChangeDisplay(Weapon weapon, Player player, bool MergeWasSuccess, int CurrentUpgradeLevel)
        {
            this.Active = MergeWasSuccess;

            // Bars are built only for a level above zero, because the old column shows
            // CurrentUpgradeLevel - 1.
            if (this.Active == true && CurrentUpgradeLevel > 0)
            {            
                statbars = new StatUIBars_Wpn(weapon, player, CurrentWeapons.ViewType.Forge, CurrentUpgradeLevel, 2f);
                statbarsOld = new StatUIBars_Wpn(weapon, player, CurrentWeapons.ViewType.Forge, CurrentUpgradeLevel - 1, 2f);

                this.lerper = new SEngine.LerpHandler_Float();
                // The lerper's Value is read in the draw pass to set the positions of both
                // columns.
                this.lerper.SetLerp(true, 512f, 0f, 3f, true);
                
                // SetDiff hands the new bars the old set to compare against.
                statbars.SetDiff(this.statbarsOld);
            }
        }

        public void UpdateStatChangeDisplay(float DeltaTime)
        {
            if (this.Active == true)
            {
                this.lerper.UpdateLerpHandler(DeltaTime);
            }
        }

        public void DrawStatChangeDisplay(SpriteBatch pointspritebatch)
        {
            if (this.Active == true)
            {
                //new
                float X = 512f + 312 + this.lerper.Value;
                // Despite its name, Y is the old column's horizontal position; Value pushes the
                // two columns apart by the same amount, so at Value 0 the new column sits at X 824
                // and the old at 200, and at 512 they sit at 1336 and -312.
                float Y = 512f - 312 - this.lerper.Value;
                float Y2 = 390;
                float Y3 = 460;

                TextFunctions.DrawJustifiedText(Localization.GetText(2613), AssetContainer.TextScaleFour, new Vector2(X, Y2), Color.YellowGreen, 1f, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
                // Each bar set is drawn 30 units left of its heading and at Y 460, below the
                // heading at Y 390.
                this.statbars.DrawStatUIBars(pointspritebatch, new Vector2(X - 30, Y3));

                //old
                TextFunctions.DrawJustifiedText(Localization.GetText(2614), AssetContainer.TextScaleFour, new Vector2(Y, Y2), StatUIBars_Wpn.textcolor, 1f, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
                this.statbarsOld.DrawStatUIBars(pointspritebatch, new Vector2(Y - 30,  Y3));
            }
        }
    }
}
