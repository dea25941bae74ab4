/*
 * Draws a green-tinted badge with "EX" text over it. The text's transparency comes from a helper
 * GameObject, EXText, whose colour and alpha are cycled each update. Only EXText's alpha reaches
 * the screen, because the text itself is always drawn white.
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
    class Exc : GameObject
    {
        /// <summary>
        /// Used only as an animation state holder; it is never drawn itself.
        /// </summary>
        GameObject EXText;
        public Exc()
        {
            DrawRect = new Rectangle(57 + 72, 80 + 80, 11, 11);
            this.SetAllColours(0.2f, 0.6f, 0.2f);
            this.SetAlpha(0.8f);
            scale = 3;
            // Set from the screen ratio so the badge sits up and to the left of an icon's centre.
            vLocation = new Vector2(-52, -52 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            EXText = new GameObject();
        }

        public void UpdateExc(float DeltaTime)
        {
            // Only fAlpha from this cycle is read by DreawExc, so the colour cycle has no visible
            // effect on the white text.
            EXText.ColourCycle(0.4f, 1, 1, 1, 70/255.0f, 247/255.0f, 61 / 255.0f);
            EXText.AlphaCycle(0.2f, 1, 0.6f);
            EXText.UpdateColours(DeltaTime);
        }
        public void DreawExc(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet,
                Offset);


            // The text sits at (-48, -48 times the upward ratio) from the offset, 4 units inward
            // from the badge's own vLocation. Its alpha follows EXText's cycle between 1 and 0.6.
            TextFunctions.DrawTextWithDropShadow("EX", AssetContainer.TextBoxTextSize, Offset + new Vector2(-48, -48 * Sengine.ScreenRatioUpwardsMultiplier.Y), Color.White, EXText.fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }
    }
    /// <summary>
    /// Adds nothing to GameObject; the constructor is empty.
    /// </summary>
    class Ex_ic : GameObject
    {
        public Ex_ic()
        {
        }
    }
}
