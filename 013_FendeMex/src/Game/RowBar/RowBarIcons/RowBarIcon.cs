/*
 * A single zone icon whose vertical origin depends on the zone type, so row zones draw above the
 * bar and the other zones draw below it. The icon fades out when a stroke lands in another zone
 * and returns to full alpha with each new bar.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.RowBar.Balancing;
namespace FendeMex.Game.RowBar.RowBarIcons
{
    class RowBarIcon:GameObject
    {
        RowBarIconLine rowbariconline;
        LerpHandler_Float lerper;
        bool IsOnTop;
        Texture2D TexturetodrawWith;
        public RowBarIcon(TargetZone targetzone,bool IsLandBattle)
        {
            if (IsLandBattle)
                TexturetodrawWith = AssetContainer.UISheetThree;
            else TexturetodrawWith = AssetContainer.UISheet;
            
            DrawRect =RowBarData.GetTargetZoneIconRect(targetzone);
            scale = TownMenu.SceneData.PixelScale;
            SetDrawOriginToCentre();
          
            rowbariconline = new RowBarIconLine();
            lerper = new LerpHandler_Float();
            IsOnTop = false;
            // The five row zone types are the icons drawn on top.
            if (targetzone==TargetZone.NormalRow ||
                targetzone==TargetZone.PerfectRow||
                targetzone==TargetZone.EasyRow||
                targetzone==TargetZone.UpgradedEasyRow_NowMedium ||
                targetzone==TargetZone.UpgradedNormalRow_NowPerfect)
            {
                IsOnTop = true;
            }
            
            SetDrawOriginToCentre();

            if(IsOnTop)
            {
                if (targetzone == TargetZone.UpgradedEasyRow_NowMedium || targetzone == TargetZone.UpgradedNormalRow_NowPerfect)
                {
                    // Putting the origin at the rect's bottom plus a margin lifts the icon, so its
                    // bottom edge sits that margin above the draw point. Upgraded row zones use a
                    // margin of 3 and the other row zones 5, both scaled by the screen ratio.
                    DrawOrigin.Y = DrawRect.Height;
                    DrawOrigin.Y += 3 * Sengine.ScreenRationReductionMultiplier.Y;
                }
                else
                {
                    DrawOrigin.Y = DrawRect.Height;
                    DrawOrigin.Y += 5 * Sengine.ScreenRationReductionMultiplier.Y;
                }
            }
            else
            {
                if (targetzone == TargetZone.Arrows && HeroInfo.HeroActiveSpecialsData.DrawAmmoPointerWithSkill)
                {
                    // A negative origin pushes the icon below the draw point: by 16 scaled units
                    // for Arrows with the ammo pointer skill and for the three special zones, and
                    // by 18 for any other zone.
                    DrawOrigin.Y = 0;
                    DrawOrigin.Y -= 16 * Sengine.ScreenRationReductionMultiplier.Y;
                }
                else if(targetzone==TargetZone.HeroSpecial_TeleportToNextCity ||
                    targetzone==TargetZone.heroSpecial_MerchantSUpport_Daldania__SWEEP ||
                    targetzone==TargetZone.Special_ThorLightning)
                {
                    DrawOrigin.Y = 0;
                    DrawOrigin.Y -= 16 * Sengine.ScreenRationReductionMultiplier.Y;
                }
                else
                {
                    DrawOrigin.Y = 0;
                    DrawOrigin.Y -= 18* Sengine.ScreenRationReductionMultiplier.Y;
                }
            }
        }
        public void PlayerJustFinishedRow_ThisWasTheWrongOne()
        {
            // Starts a short fade to zero when a stroke lands in another zone.
            SetAlpha(false, 0.1f, 0, 0);
        }
        public void SetUpWithNewBar()
        {
            // Sets alpha straight to 1 and restarts the icon's lerp.
            SetAlpha(false, 0, 1, 1);
            lerper.SetLerp(true, 0, 1, 3, true);
        }
        public void UpdateRowBarIcon(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
        }
        public void DrawRowBarIcon(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            Draw(pointspritebatch, TexturetodrawWith,Offset);
        }
    }
}
