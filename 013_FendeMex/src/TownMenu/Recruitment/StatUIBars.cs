/*
 * Builds three stat bars, for attack, evade and critical, plus number labels for one weapon on the
 * recruitment screen. The constructor first decides whether the weapon is blocked: a negative
 * weapon id or a negative reserve count blocks it, unless the menu is returning from a raid and
 * the weapon id is in the earned-but-not-transferred list. A blocked instance creates no bars or
 * text, and every other method checks Blocked before touching them. For an unblocked weapon, bar
 * fullness and label text come from the weapon's power at its current upgrade level, scaled
 * according to FlagSettings.UseNewRoundingForAttackUnits. SetUpColours then paints the bars
 * coloured or tan, and drawing goes through a static method that other callers can reuse.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.BeachBattle;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment
{
    class StatUIBars
    {

        internal static float BarLength = 10;
        internal static float HeightOffsetFromMainIcon = -29;
        UI_Bar[] uibars;
        bool HasBeenDiscovered;
        bool Blocked;
        /// <summary>
        /// These statics are overwritten by each constructor and read by StaticDrawUIBars, so every
        /// instance shares the latest values.
        /// </summary>
        internal static Vector2 OffsetForText;
        internal static Color textcolor;
        bool DrawStats;
        string[] TextStats;
        public StatUIBars(Weapon weapontype, Player player, ViewType viewtpe)
        {
            bool showwhite = true;
            textcolor = new Color(ColourData.GreyBrownTextColour.X, ColourData.GreyBrownTextColour.Y, ColourData.GreyBrownTextColour.Z);
            OffsetForText = new Vector2(-30,0);

            // A negative reserve count blocks the weapon just as a negative weapon id does.
            if ((int)weapontype < 0)
            {
                Blocked = true;
            }
            else if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontype].NumberHeldInReserve < 0)
            {
                Blocked = true;
            }

            if (Blocked == true)
            {
                // The raid exception can only clear Blocked; a weapon id listed more than once has
                // the same effect as listing it once.
                if (menuStateManager.menustate == MenuState.ReturnFromRaid)
                {
                    for (int i = 0; i < player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred.Count; i++)
                    {
                        if (player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred[i]
                                == (int)weapontype)
                        {
                            Blocked = false;
                        }
                    }

                }
            }

            if (Blocked == true)
            {
                // Returning here leaves uibars and TextStats null, which is why every other method
                // checks Blocked first.
                return;
            }
            // True when the reserve count is zero or more.
            HasBeenDiscovered = false;
            if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontype].NumberHeldInReserve < 0)
            {
                HasBeenDiscovered = false;
            }
            else
            {
                HasBeenDiscovered = true;
            }
            if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontype].NumberHeldInReserve == 0)
            {
                showwhite = false;
            }

            uibars = new UI_Bar[3];
            for (int i = 0; i < 3; i++)
            {
                // The bars sit at x 48 with y offsets -29, -11 and 7 (-29 + 18i), each BarLength
                // by 5 and drawn with the white pixel.
                uibars[i] = new UI_Bar(SceneData.PixelScale, new Vector2(BarLength, 5), Game1.WHitePixelRect, new Vector2(48, HeightOffsetFromMainIcon + i * 18), false, false);

            }
            if (Blocked == false)
            {

                BeachBattle.BattleSimulator.GenericAttackUnit powerfortharate = WeaponData.getWeaponPower(weapontype, player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontype].CurrentUpgradeLevel);

                float calibrator = 1;
                // Under the new rounding, stats are compared against ten times each maximum, so
                // fullness uses the same scale in both modes.
                if (FlagSettings.UseNewRoundingForAttackUnits)
                {
                    calibrator = 10;
                }
                // Fullness is stat * 5 / (maximum * calibrator); for example, damage 2 with a
                // maximum of 20 under the old rounding gives 2 * 5 / 20 = 0.5.
                uibars[0].SetFullness(powerfortharate.AttackDmg * 5 / (WeaponData.MaximumDamageStrengthForWeapon * calibrator), true);
                uibars[1].SetFullness(powerfortharate.Evade * 5 / (WeaponData.MaximumShieldStrengthForWeapon * calibrator), true);
                uibars[2].SetFullness(powerfortharate.Critical * 5 / (WeaponData.MaximumAccuracyStrengthForWeapon * calibrator), true);

                TextStats = new string[3];
                // This is the inverse of the bar calibrator: the old rounding shows stats times
                // 10, and the int cast truncates, so 2.37 is shown as 23.
                float textcalibrator = 10;
                if (FlagSettings.UseNewRoundingForAttackUnits)
                {
                    textcalibrator = 1;
                }
                TextStats[0] = "" + (int)(powerfortharate.AttackDmg * textcalibrator);
                TextStats[1] = "" + (int)(powerfortharate.Evade * textcalibrator);
                TextStats[2] = "" + (int)(powerfortharate.Critical * textcalibrator);
                DrawStats = true;
                SetUpColours(viewtpe, player.inventory, (int)weapontype);


            }
        }

        public void SetUpColours(ViewType viewtpe, PlayerInventory inventory, int weapontype)
        {
            if (Blocked == false)
            {
                bool showwhite = true;
                // A reserve count of zero turns the bars tan, except in the active weapons grid
                // view, which always shows red, green and orange.
                if (inventory.weaponsInventory.WeaponInventoryStatus[weapontype].NumberHeldInReserve == 0)
                {
                    showwhite = false;
                }

                if (showwhite == true || viewtpe == ViewType.ActiveWeaponsGrid)
                {
                    ColourData.SetRedBar(uibars[0]);
                    ColourData.SetGreenBar(uibars[1]);
                    ColourData.SetOrangeBar(uibars[2]);
                }
                else
                {
                    ColourData.SetTanBar(uibars[0]);
                    ColourData.SetTanBar(uibars[1]);
                    ColourData.SetTanBar(uibars[2]);
                }


            }
        }

        public void UpdateStatUIBars()
        {
            if (Blocked == false)
            {

            }
        }

        public void DrawStatUIBars(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            StaticDrawUIBars(pointspritebatch, Offset, Blocked, uibars, DrawStats, TextStats);



        }

        /// <summary>
        /// Other callers can pass their own bars and texts; when DrawStats is true, Stats needs at
        /// least three entries, matched to the bars by index.
        /// </summary>
        internal static void StaticDrawUIBars(SpriteBatch pointspritebatch, Vector2 Offset, bool Blocked, UI_Bar[] uibars, bool DrawStats, string[] Stats)
        {
            if (Blocked == false)
            {

                for (int i = 0; i < 3; i++)
                {
                    uibars[i].DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet);



                    // The label order ATK, EVA, CRT matches the order in which the constructor
                    // fills bars 0 to 2.
                    string nametogo = "ATK";
                    if (i == 1)
                    {
                        nametogo = "EVA";
                    }
                    else if (i == 2)
                    {
                        nametogo = "CRT";
                    }

                    // The label is drawn 30 pixels left of the bar, and the value is drawn at the
                    // bar's own location.
                    TextFunctions.DrawJustifiedText(nametogo, 2, uibars[i].vLocation + OffsetForText + Offset, textcolor, 1, AssetContainer.PixelFont, pointspritebatch);
                    if (DrawStats == true)
                    {
                        TextFunctions.DrawJustifiedText(Stats[i], 2, uibars[i].vLocation + Offset, textcolor, 1, AssetContainer.PixelFont, pointspritebatch);

                    }
                }
            }

        }

    }
}
