/*
 * Shows one hero slot in the gacha grid: the icon, an optional EX badge and a green highlight
 * square. SetActive and UpdateDuringRoll switch the highlight on and fade it while the roll passes
 * over the slot. UpdateHeroWeaponIcon reports a tap on the slot once the grid's X offset is zero.
 * All instances share one Exc badge. A static flag makes only the first icon updated each frame
 * advance the badge, and every draw clears the flag again. So updates for a frame must run before
 * that frame's draws, or the badge animation runs more than once per frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using SEngine;
using SEngine.Localization;
using FendeMex;
using SEngine.Text;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.Icon
{
    class HeroWeaponIcon : GameObject
    {
        HeroVersion heroicon;
        /// <summary>
        /// Set by the first UpdateHeroWeaponIcon call of a frame and cleared in DrawHeroWeaponIcon;
        /// this keeps the shared badge at one update per frame.
        /// </summary>
        static bool ExUpdated;
        /// <summary>
        /// Created by the first constructor that finds it null and reused by every later instance.
        /// </summary>
        static Exc ex;
        public Vector2 Location;
        public bool IsHero;
        public HEROTYPE herotype;
        public int Rank;
        GameObject Highlight;
        bool isShowingHighlight;
        bool Ex;
        HeroSelectedStatus heroselectedstatus;
        public HeroWeaponIcon(bool _IsHero, HEROTYPE _herotype, int _Rank, bool _Ex)
        {
            Ex = _Ex;
            isShowingHighlight = false;
            Highlight = new GameObject();
            Highlight.DrawRect = Game1.WHitePixelRect;
            // A white pixel scaled by 110 gives a 110 by 110 square, centred on the icon by the
            // origin set below.
            Highlight.scale = 110;
            Highlight.SetAllColours(ColourData.MainGreen);
            Highlight.SetDrawOriginToCentre();
            Rank = _Rank;
            if (ex == null)
            {
                ex = new Exc();
            }
            herotype = _herotype;
            IsHero = _IsHero;
            heroicon = new HeroVersion(herotype, Rank, Ex);
        }
        public void GachaCompleteResetAlpha()
        {
            isShowingHighlight = false;
        }
        /// <summary>
        /// Non-final activations set a fade on this object's alpha that UpdateDuringRoll advances
        /// to 0 and then hides the highlight. A final activation holds alpha at 1, so the highlight
        /// stays until GachaCompleteResetAlpha.
        /// </summary>
        public void SetActive(bool IsFinal)
        {
            isShowingHighlight = true;
            if (!IsFinal)
            {
                this.SetAlpha(false, 0.09f, 1f, 0f);
            }
            else
            {
                this.SetAlpha(1f);
            }
        }
        public void UpdateDuringRoll(float DeltaTime)
        {
            if (isShowingHighlight)
            {
                this.UpdateColours(DeltaTime);
                // Exact comparison: the highlight hides only when the fade reaches 0.
                if (fAlpha == 0)
                {
                    isShowingHighlight = false;
                }
            }
            Highlight.SetDrawOriginToCentre();
        }
        public bool UpdateHeroWeaponIcon(float DeltaTime, Player player, Vector2 Offset)
        {
            bool ReturnBool = false;
            if (!ExUpdated)
            {
                ExUpdated = true;
                ex.UpdateExc(DeltaTime);
            }
            // Taps are tested only while the horizontal offset is exactly 0, meaning the grid is
            // not displaced sideways.
            if (Offset.X == 0)
            {
                // A negative X in the first tap slot is treated as no tap this frame.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    // Hit-tests the tap against a 100 by 100 area at vLocation. The offset is not
                    // added, so this holds only when the offset is zero, as checked above.
                    ReturnBool = MathStuff.CheckPointCollision(true, vLocation, 1,
                        100, 100, player.player.touchinput.MultiTouchTapArray[0]);
                }
            }

            return ReturnBool;
        }
        public void DrawHeroWeaponIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The first highlight pass draws under the icon with its own alpha. The second pass,
            // after the portrait, overlays it at a quarter of that alpha.
            if (isShowingHighlight)
            {
                Highlight.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation);
            }

            // Cleared here so the next frame's first update advances the shared badge again.
            ExUpdated = false;
            heroicon.DrawHeroVersion(vLocation + Offset, pointspritebatch);
            if (Ex)
            {
                // Placed between the frame and the stars or portrait, so the badge sits under the
                // portrait.
                ex.DreawExc(pointspritebatch, Offset + vLocation);
            }
            heroicon.PostDrawHeroVersion(vLocation + Offset, pointspritebatch);
            if (isShowingHighlight)
            {
                Highlight.Draw(pointspritebatch, AssetContainer.SpriteSheet, 
                    Offset + vLocation,
                    Highlight.scale,
                    0,
                    true,
                    Highlight.DrawRect,
                    Highlight.fAlpha * 0.25f,
                    Highlight.GetColour());
            }
        }

    }
}
