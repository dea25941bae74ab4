/*
 * Shows a framed count of the barricade's remaining lives above the barricade. The count is loaded
 * from saved wave and town progress and drops by one on each HitBarricade, which also shakes the
 * camera and starts a colour change on the frame. The static BarricadeHealth shares the value with
 * BarricadeHealthBar.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.World.Data;

namespace FendeMex.BeachBattle.Barricade
{
    class BarricadeLifeRemainingCounter : GameObject
    {
        public int NumberOfLivesLeftOnBarricade;
        GameObject Frame;

        /// <summary>
        /// Shared with BarricadeHealthBar, which also writes it.
        /// </summary>
        internal static int BarricadeHealth;

        public BarricadeLifeRemainingCounter(Player player, TownName townname, int Wave)
        {
            Frame = new GameObject();
            Frame.DrawRect = new Rectangle(385, 173, 29, 29);
            Frame.scale = 3f;

            Frame.SetDrawOriginToCentre();

            SetAllColours(GenericUI.ColourData.GoldTextColour);

            vLocation = new Vector2(BarricadeObject.Xpos, -400f);
            NumberOfLivesLeftOnBarricade = player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].relicstatuses[(int)townname].BarricadeHealthRemaining;
            BarricadeHealth = NumberOfLivesLeftOnBarricade;

            Frame.SetAlpha(0.5f);
        }


        /// <summary>
        /// In tap mode BarricadeHealthBar keeps BarricadeHealth up to date, so only the local count
        /// drops here.
        /// </summary>
        public void HitBarricade()
        {
            NumberOfLivesLeftOnBarricade--;

            if (FlagSettings.UsenewTapBarricadeMode == false)
            {
                BarricadeHealth = NumberOfLivesLeftOnBarricade;
            }

            CameraShake.BeginCameraShake(Game1.Rnd, 0.5f, 0.5f, true, true, 1f);
            Frame.SetColours(false, 0.5f, 1f, 0f, 0, 1f, 1f, 1f);
        }


        /// <summary>
        /// Advances the frame colour change that HitBarricade starts.
        /// </summary>
        public void UpdateNumerOfLivesLeftOnBarricade(float DeltaTime)
        {
            Frame.UpdateColours(DeltaTime);
        }

        /// <summary>
        /// Draws nothing once the count reaches 0. The number uses this object's own colour and
        /// alpha and sits at the same world point as the health bar.
        /// </summary>
        public void DrawNumerOfLivesLeftOnBarricade(SpriteBatch pointspritebatch)
        {
            if (NumberOfLivesLeftOnBarricade > 0)
            {

                Frame.scale = 3f;

                vLocation = new Vector2(BarricadeObject.Xpos - 100f, -300f);
                Vector2 ScreenLoc = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                Frame.Draw(pointspritebatch, AssetContainer.UISheet, ScreenLoc);

                TextFunctions.DrawJustifiedText(NumberOfLivesLeftOnBarricade.ToString(), AssetContainer.TextScaleSix, ScreenLoc, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, true, false);

            }
        }
    }
}
