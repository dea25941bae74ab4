/*
 * Draws the panel that summarizes the player's weapon power: a background sprite, a cream filler
 * drawn behind it in the pre-draw pass, and a set of attack-panel bars. The bars start from the
 * boat army after the army is validated. NewWeaponAssigned replaces them with bars built from a
 * fresh army whose primary unit is the player's weapon strength. Bar positions live in a static
 * field computed from the floor line and shared by every instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons
{
    class PowerSummary : GameObject
    {
        CremeHoleFiller holefiller;

        PowerSummaryUIBars powerUiBars;

        internal static Vector2 HeightForPowerBars;
        public  PowerSummary(float ParentScale, Player player)
        {
            SetUpPowerBarPositions();

            // Shifting the location down by the sprite height and setting the origin to the bottom
            // puts the sprite's bottom edge at (0, 61 + 176) before scaling, so the panel extends
            // upward from there.
            vLocation = new Vector2(0, 61);
            DrawRect = new Rectangle(863, 778, 73, 176);
            vLocation.Y += DrawRect.Height;
            vLocation *= ParentScale;
            
            DrawOrigin.Y = DrawRect.Height;
                
            scale = ParentScale;

            holefiller = new CremeHoleFiller(ParentScale);

            player.playerarmy.VallidateArmy(player);
            powerUiBars = new PowerSummaryUIBars(player.playerarmy.armyinBoat);
        }

        /// <summary>
        /// Places the bars 41 scaled units in and 157 scaled units above the floor line.
        /// </summary>
        internal static void SetUpPowerBarPositions()
        {
            HeightForPowerBars.Y = Sengine.ReferenceScreenRes.Y - SceneData.PixelScale * SceneData.FloorHeight;

            HeightForPowerBars.Y -= 157 * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;

            HeightForPowerBars.X = 41 * SceneData.PixelScale;
        }

        public void NewWeaponAssigned(Player player)
        {
            powerUiBars.NewWeaponAssignemntMade(player);
        }

        public void UpdatePowerSummary(float DeltaTime)
        {
            powerUiBars.UpdatePowerSummaryUIBars();

        }

        public void PreDrawPowerSummary(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            holefiller.DrawCremeHoleFiller(pointspritebatch, vLocation + Offset);
        }
        public void DrawPowerSummary(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            
            // The vertical scale also applies both screen-ratio multipliers, the same factors used
            // to place the bars and icons.
            Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2(scale, scale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier), fAlpha);
            // The bars use the static HeightForPowerBars plus the caller's offset, independent of
            // this panel's vLocation.
            powerUiBars.DrawPowerSummaryUIBars(pointspritebatch, Offset + HeightForPowerBars);
        }
    }

    class PowerSummaryUIBars
    {
        AttackPanelBars attacpanelbars;
        public PowerSummaryUIBars(BeachBattle.BattleSimulator.Army army)
        {
            attacpanelbars = new AttackPanelBars(army, false, -1, false, true, false, false);
        }

        public void NewWeaponAssignemntMade(Player player)
        {
            // A new bars object replaces the old one each time, built from an army that carries
            // only the primary unit.
            BeachBattle.BattleSimulator.Army army = new BeachBattle.BattleSimulator.Army();
            army.PrimaryUnit = player.playerarmy.GetWeaponStength(player);
            attacpanelbars = new AttackPanelBars(army, false, -1, false, true, false, false);
        }

        public void UpdatePowerSummaryUIBars()
        {
            attacpanelbars.UpdateAttackPanelBars();
        }
        public void DrawPowerSummaryUIBars(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            attacpanelbars.DrawAttackPanelManager(pointspritebatch, Offset);
        }
    }

}
