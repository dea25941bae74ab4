/*
 * Draws a button's skill icon and checks whether it was tapped. Empty slots (HEROSKILL.None) are
 * never drawn and never report a tap. SetActive switches between full colour and a 30% dim.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;

namespace FendeMex.LandBattles.SpecialAttack.SpecialButton
{
    class ButtonRendererMainIcon : GameObject
    {
        /// <summary>
        /// False only for HEROSKILL.None; it blocks both drawing and tap detection.
        /// </summary>
        bool IsASkill;

        public ButtonRendererMainIcon( HEROSKILL heroskill)
        {
            if (heroskill == HEROSKILL.None)
            {
                IsASkill = false;
            }
            else
            {
                IsASkill = true;
            }

            DrawRect = HeroSpecialsLandBattle.GetSpecialDrawRect(heroskill);
            scale = 2;
            this.SetDrawOriginToCentre();
           SetActive(false);
        }


        public void SetActive(bool IsActie)
        {
            if (IsActie)
            {
                this.SetAllColours(1, 1, 1);
            }
            else
            {
                // Not ready: the colours are scaled to 30%.
                this.SetAllColours(0.3f, 0.3f, 0.3f);
            }
        }

        public bool UpdateButtonRendererMainIcon(Player player, float DeltaTime, Vector2 Offset, bool CanBeTapped)
        {
            bool ReturneBool = false;
            if (CanBeTapped)
            {
                if (IsASkill)
                {
                    // Only the first touch slot is read, and a positive X counts as a tap being
                    // present.
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                    {
                        // The hit box is the draw rect widened by 2 in each dimension, then
                        // scaled, at the icon's position plus the offset.
                        ReturneBool = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width + 2, DrawRect.Height+2, player.player.touchinput.MultiTouchTapArray[0]);
                    }
                }
            }

            return ReturneBool;
        }

        public void DrawButtonRendererMainIcon(SpriteBatch pointspritebatrch,Vector2 Offset)
        {
            if (IsASkill)
            {
                Draw(pointspritebatrch, AssetContainer.UISheetThree, Offset);
            }
        }
    }
}
