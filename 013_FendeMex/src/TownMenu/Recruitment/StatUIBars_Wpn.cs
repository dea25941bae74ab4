/*
 * Builds the three stat bars (attack, evade, critical) for one weapon, fills them from the
 * weapon's stats at a chosen upgrade level, and draws them with a label and a number beside each.
 * The constructor first decides whether the weapon is blocked. A negative weapon index or a
 * negative reserve count blocks it, unless the menu is returning from a raid and the weapon is in
 * the earned-but-not-transferred list. A blocked instance returns before any bars are made and
 * draws nothing. After construction, SetDiff can turn bars green when they beat another instance's
 * bars, and drawing goes through a static method that takes the bars and texts as arguments.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment
{
    internal class StatUIBars_Wpn
    {
        /// <summary>
        /// Scales the bar size, the vertical spacing between bars, the label offset and the text
        /// size; it comes from the constructor argument.
        /// </summary>
        private float ScaleMultiplier;

        /// <summary>
        /// Base bar width before ScaleMultiplier is applied; the height is a fixed 5 times the same
        /// multiplier.
        /// </summary>
        internal static float BarLength = 10f;
        /// <summary>
        /// Y position of the first bar relative to the icon; unlike the 18-unit step between bars,
        /// it is not multiplied by ScaleMultiplier.
        /// </summary>
        internal static float HeightOffsetFromMainIcon = -29f;
        public UI_Bar[] uibars;
        private bool HasBeenDiscovered;
        private bool Blocked;

        /// <summary>
        /// Shared by every instance and overwritten by each constructor, so all bars draw their
        /// labels with the offset of the most recently built instance.
        /// </summary>
        internal static Vector2 OffsetForText;
        internal static Color textcolor;
        private bool DrawStats;
        private string[] TextStats;
        public StatUIBars_Wpn(Weapon weapontype, Player player, CurrentWeapons.ViewType viewtpe, int LevelOverride = -1, float _ScaleMultiplier = 1f)
        {
            ScaleMultiplier = _ScaleMultiplier;
            bool CountCanBeReduced = true;
            textcolor = new Color(ColourData.GreyBrownTextColour.X, ColourData.GreyBrownTextColour.Y, ColourData.GreyBrownTextColour.Z);
            // For example, _ScaleMultiplier 2 puts the labels 60 units to the left of each bar.
            OffsetForText = new Vector2(-30f, 0f) *_ScaleMultiplier;
            

            if ((int)weapontype < 0)
            {
                Blocked = true;
            }
            else if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontype].NumberHeldInReserve < 0)
            {
                Blocked = true;
            }

            // Items earned on a raid but not yet moved into the inventory still have a negative
            // reserve count, so on return from a raid they are unblocked if their index is in the
            // pending list.
            if (Blocked == true && menuStateManager.menustate == MenuState.ReturnFromRaid)
            {
                for(int i=0;i< player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred.Count; i++)
                {
                    if(player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred[i] == (int)weapontype)
                    {
                        Blocked = false;
                    }
                }
            }

            // Returning here leaves uibars and TextStats null; StaticDrawUIBars and SetUpColours
            // rely on Blocked to avoid touching them.
            if (Blocked)
            {

                return;
            }


            HasBeenDiscovered = false;
            if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontype].NumberHeldInReserve >= 0)
            {
                HasBeenDiscovered = true;
            }

            // A reserve count of zero is what SetUpColours later turns into tan bars.
            if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontype].NumberHeldInReserve == 0)
                CountCanBeReduced = false;

            uibars = new UI_Bar[3];

            // With ScaleMultiplier 1, the three bars sit at Y -29, -11 and 7, all at X 48.
            for (int i = 0; i < 3; i++)
            {
                uibars[i] = new UI_Bar(
                    SceneData.PixelScale,
                    new Vector2(BarLength * this.ScaleMultiplier,
                         5f * this.ScaleMultiplier),
                    Game1.WHitePixelRect,
                    new Vector2(48f, HeightOffsetFromMainIcon + i * 18 * ScaleMultiplier));

            }


            if (Blocked == false)
            {
                // Passing -1 means "use the weapon's current upgrade level"; any other value shows
                // the stats for that level instead, for example to preview an upgrade.
                if (LevelOverride == -1)
                {
                    LevelOverride = player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontype].CurrentUpgradeLevel;
                }
                FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit weaponStats = WeaponData.getWeaponPower(weapontype, LevelOverride);
                float multiplierForDamage = 1;
                // Under the new rounding, the bar divisor grows by 10 while the text multiplier
                // below drops from 10 to 1, so the two settings scale the bars and the numbers in
                // opposite directions.
                if (FlagSettings.UseNewRoundingForAttackUnits == true)
                    multiplierForDamage = 10;
                // Fullness is stat × 5 / (maximum × multiplier). For example, AttackDmg 4 with a
                // maximum of 40 and the new rounding gives 4 × 5 / 400 = 0.05. Evade is divided by
                // the shield maximum and Critical by the accuracy maximum.
                this.uibars[0].SetFullness(weaponStats.AttackDmg * 5f / (WeaponData.MaximumDamageStrengthForWeapon * multiplierForDamage), true);
                this.uibars[1].SetFullness(weaponStats.Evade * 5f / (WeaponData.MaximumShieldStrengthForWeapon * multiplierForDamage), true);
                this.uibars[2].SetFullness(weaponStats.Critical * 5f / (WeaponData.MaximumAccuracyStrengthForWeapon * multiplierForDamage), true);

                this.TextStats = new string[3];
                float multiplierForText = 10;
                if (FlagSettings.UseNewRoundingForAttackUnits == true)
                    multiplierForText = 1;
                // The int cast truncates toward zero. For example, AttackDmg 1.25 shows as 12
                // under the old rounding and as 1 under the new one.
                this.TextStats[0] = ((int)(weaponStats.AttackDmg * multiplierForText)).ToString() ?? "";
                this.TextStats[1] = ((int)(weaponStats.Evade * multiplierForText)).ToString() ?? "";
                this.TextStats[2] = ((int)(weaponStats.Critical * multiplierForText)).ToString() ?? "";
                this.DrawStats = true;
                // Must run after the bars are created above, because it recolours uibars[0..2]
                // directly.
                SetUpColours(viewtpe, player.inventory, (int)weapontype);



            }

        }
        /// <summary>
        /// Colours green each bar of this instance whose fullness is strictly greater than the
        /// matching bar in LowerBars, overriding the colours set by SetUpColours; equal or lower
        /// bars keep their colour. This instance's uibars must be non-null and at least as long as
        /// LowerBars.uibars, so it should not be a blocked instance when LowerBars has bars.
        /// </summary>
        public void SetDiff(StatUIBars_Wpn LowerBars)
        {
            if (LowerBars.uibars != null)
            {
                for (int i = 0; i < LowerBars.uibars.Length; i++)
                {
                    if (LowerBars.uibars[i] != null)
                    {
                        if (LowerBars.uibars[i].Fullness < this.uibars[i].Fullness)
                        {
                            ColourData.SetGreenBar(this.uibars[i]);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Bars get the stat colours (red attack, green evade, orange critical) unless the weapon
        /// has exactly zero in reserve and the view is not the active weapons grid, in which case
        /// all three turn tan. A negative reserve count does not count as zero here.
        /// </summary>
        public void SetUpColours(CurrentWeapons.ViewType viewtpe,PlayerInventory inventory, int weapontype)
        {
            if (Blocked == false)
            {
                bool CountCanBeReduced = true;
                if (inventory.weaponsInventory.WeaponInventoryStatus[weapontype].NumberHeldInReserve == 0)
                {


                    CountCanBeReduced = false;
                }
                if (CountCanBeReduced || viewtpe == CurrentWeapons.ViewType.ActiveWeaponsGrid)
                {
                    ColourData.SetRedBar(this.uibars[0]);
                    ColourData.SetGreenBar(this.uibars[1]);
                    ColourData.SetOrangeBar(this.uibars[2]);
                }
                else
                {
                    ColourData.SetTanBar(this.uibars[0]);
                    ColourData.SetTanBar(this.uibars[1]);
                    ColourData.SetTanBar(this.uibars[2]);
                }
            }

        }
        public void UpdateStatUIBars()
        {

            if (Blocked)
            {
                return;
            }

        }



        public void DrawStatUIBars(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            StaticDrawUIBars(pointspritebatch, Offset, Blocked, this.uibars, this.DrawStats, this.TextStats, this.ScaleMultiplier);
        }
        /// <summary>
        /// Static so that callers can draw bars from their own arrays with the same layout. uibars
        /// must hold at least three bars, and Stats is only read when DrawStats is true.
        /// </summary>
        internal static void StaticDrawUIBars(SpriteBatch pointspritebatch, Vector2 Offset, bool Blocked, UI_Bar[] uibars, bool DrawStats, string[] Stats, float _ScaleMultiplier = 1f)//2022/09/30 static version for normal drawing
        {

            if (Blocked)
            {
                return;
            }

            for (int i = 0; i < 3; i++)
            {
                uibars[i].DrawUI_Bar(
                    pointspritebatch,
                    Offset,
                    AssetContainer.SpriteSheet,
                    false);
                // Label order ATK, EVA, CRT matches bar indices 0, 1 and 2 as filled in the
                // constructor.
                string propertyName = "ATK";
                if (i == 1)
                {
                    propertyName = "EVA";
                }
                else if (i == 2)
                {
                    propertyName = "CRT";
                }
                // The label sits at the bar position shifted by the shared OffsetForText, while
                // the value text below is drawn at the bar position itself.
                TextFunctions.DrawJustifiedText(propertyName, 2f * _ScaleMultiplier, uibars[i].vLocation + OffsetForText + Offset, textcolor, 1f, AssetContainer.PixelFont, pointspritebatch, false);
                if (DrawStats)
                {
                    TextFunctions.DrawJustifiedText(Stats[i], 2f * _ScaleMultiplier, uibars[i].vLocation + Offset, textcolor, 1f, AssetContainer.PixelFont, pointspritebatch, false);
                }
            }
        }
    }
}
