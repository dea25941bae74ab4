/*
 * Builds the button rows shown at the bottom of popup frames and positions them. CreateButtons
 * fills a list in a fixed order for a given BUTTON_LAYOUT. Draw is called each frame with the same
 * layout and that list, and it places each button by index relative to the frame's current screen
 * edges before drawing it. Positions are recomputed on every Draw, so the buttons follow the frame
 * while it slides.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Icons;
using FendeMex.PremiumCurrency.Strings;


namespace FendeMex.PremiumCurrency.Layout
{
    class ButtonManager
    {
        /// <summary>
        /// Text buttons take a localized string by id, and icon buttons take a sprite rectangle and
        /// texture. The order of this list is the index order that Draw relies on. A layout value
        /// not listed here returns an empty list.
        /// </summary>
        public static List<UIButton> CreateButtons(BUTTON_LAYOUT layout)
        {
            List<UIButton> buttons = new List<UIButton>();
            switch (layout)
            {
                case BUTTON_LAYOUT.YES_AND_NO:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(1492)));
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(962)));
                    break;
                case BUTTON_LAYOUT.SINGLE_BACK_BUTTON:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(432)));
                    break;
                case BUTTON_LAYOUT.MERCENARIES_BUTTONS:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(432)));
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(1393)));
                    // The third slot is an icon button with no localized text, and Draw places it
                    // 160 pixels right of centre.
                    buttons.Add(new UIIconButton(IconData.GetRectange(IconData.SPRITE.BUY_HACKSILVER), IconData.GetTexture(IconData.SPRITE.BUY_HACKSILVER)));
                    break;
                case BUTTON_LAYOUT.BACK_AND_REPAIR:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(432)));
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(1394)));
                    break;
                case BUTTON_LAYOUT.BACK_AND_MERGE:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(432)));
                    // This text id is the same one used by the last button of
                    // BACK_AND_MERGE_AND_SELL, so both layouts show it on the right.
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(1) ));
                    break;
                case BUTTON_LAYOUT.BACK_AND_MERGE_AND_SELL:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(432)));
                    // Draw places this button in the middle, between the back button and the
                    // button at index 2.
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(1384)));
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(1)));
                    break;
                case BUTTON_LAYOUT.BACK_AND_SELL:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(432)));
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(1384)));
                    break;
                case BUTTON_LAYOUT.BACK_AND_YES:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(432)));
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(962)));
                    break;
                case BUTTON_LAYOUT.BACK_AND_GOLDEXCHANGE:
                    buttons.Add(new UITextButton(SEngine.Localization.Localization.GetText(432)));
                    buttons.Add(new UIIconButton(IconData.GetRectange(IconData.SPRITE.COINS), IconData.GetTexture(IconData.SPRITE.COINS)));
                    break;
            }
            return buttons;
        }

        /// <summary>
        /// Indexes buttonList directly, so the list must have at least as many entries as
        /// CreateButtons makes for the same layout. Passing a SINGLE_BACK_BUTTON list with
        /// YES_AND_NO reads index 1 and throws. X offsets are fixed pixels, while the vertical
        /// inset is scaled by ScreenRatioUpwardsMultiplier.Y. Layouts not listed draw nothing.
        /// </summary>
        public static void Draw(UITiledFramebox framebox, SpriteBatch pointspritebatch, BUTTON_LAYOUT layout, List<UIButton> buttonList)
        {
            switch (layout)
            {
                case BUTTON_LAYOUT.YES_AND_NO:
                    // Both buttons are centred on the frame's top point X and sit 115 pixels to
                    // either side of it, 40 scaled units above the bottom edge.
                    float left = framebox.GetTopScreenPos().X;
                    // Both buttons share this Y, which is recomputed on every call from the
                    // frame's current bottom; that bottom moves while the frame lerps.
                    float buttonheight = framebox.GetBottomRightScreenPos().Y - Sengine.ScreenRatioUpwardsMultiplier.Y * 40f;
                    buttonList[0].vLocation = new Vector2(left - 115, buttonheight);
                    // vLocation is set to screen coordinates, so the offset passed is zero.
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    buttonList[1].vLocation = new Vector2(left + 115, buttonheight);
                    buttonList[1].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
                case BUTTON_LAYOUT.SINGLE_BACK_BUTTON:
                    float belowbottombit = framebox.GetBottomRightScreenPos().Y;
                    float topleftedge = framebox.GetTopLeftScreenPos().X;
                    // The button sits 130 pixels in from the left edge, the same spot the back
                    // button takes in every two- and three-button layout below.
                    buttonList[0].vLocation = new Vector2(topleftedge + 130, belowbottombit - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
                case BUTTON_LAYOUT.MERCENARIES_BUTTONS:
                    // This row sits higher than the others, 120 scaled units above the bottom. The
                    // middle button is on the top point X and the outer two are 160 pixels to each
                    // side.
                    Vector2 bybuttonvec = new Vector2(framebox.GetTopScreenPos().X, framebox.GetBottomRightScreenPos().Y - (120f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[0].vLocation = bybuttonvec - new Vector2(160f, 0f);
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    buttonList[1].vLocation = bybuttonvec;
                    buttonList[1].DrawButton(pointspritebatch, Vector2.Zero);
                    buttonList[2].vLocation = bybuttonvec + new Vector2(160, 0f);
                    buttonList[2].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
                case BUTTON_LAYOUT.BACK_AND_REPAIR:
                    float LDelow = framebox.GetBottomRightScreenPos().Y;
                    float LTleft = framebox.GetTopLeftScreenPos().X;
                    // Holds the X of the bottom-right corner, i.e. the right edge, so the second
                    // button sits 140 pixels in from the right side.
                    float LTTop = framebox.GetBottomRightScreenPos().X;
                    buttonList[0].vLocation = new Vector2(LTleft + 130, LDelow - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    buttonList[1].vLocation = new Vector2(LTTop - 140, LDelow - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[1].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
                case BUTTON_LAYOUT.BACK_AND_MERGE:
                    float merD = framebox.GetBottomRightScreenPos().Y;
                    float merLT = framebox.GetTopLeftScreenPos().X;
                    float merTop = framebox.GetBottomRightScreenPos().X;
                    // Placement is the same as BACK_AND_REPAIR, using this layout's own locals.
                    buttonList[0].vLocation = new Vector2(merLT + 130, merD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    buttonList[1].vLocation = new Vector2(merTop - 140, merD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[1].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
                case BUTTON_LAYOUT.BACK_AND_MERGE_AND_SELL:
                    float mersD = framebox.GetBottomRightScreenPos().Y;
                    float mersLT = framebox.GetTopLeftScreenPos().X;
                    float mersTop = framebox.GetBottomRightScreenPos().X;
                    buttonList[0].vLocation = new Vector2(mersLT + 130, mersD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    // The middle button goes at the midpoint of the left and right edges, nudged 6
                    // pixels left. With left 100 and right 500 this gives 100 - 6 + 200 = 294,
                    // between the back button at 230 and the last button at 360.
                    buttonList[1].vLocation = new Vector2(mersLT - 6 + ((mersTop - mersLT) / 2f), mersD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[1].DrawButton(pointspritebatch, Vector2.Zero);
                    buttonList[2].vLocation = new Vector2(mersTop - 140, mersD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[2].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
                case BUTTON_LAYOUT.BACK_AND_SELL:
                    float sD = framebox.GetBottomRightScreenPos().Y;
                    float sLT = framebox.GetTopLeftScreenPos().X;
                    float sTop = framebox.GetBottomRightScreenPos().X;
                    buttonList[0].vLocation = new Vector2(sLT + 130, sD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    // Here the right button is inset 130 pixels, not the 140 used by the repair
                    // and merge layouts.
                    buttonList[1].vLocation = new Vector2(sTop - 130, sD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[1].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
                case BUTTON_LAYOUT.BACK_AND_YES:
                    float mvsD = framebox.GetBottomRightScreenPos().Y;
                    float mvsLT = framebox.GetTopLeftScreenPos().X;
                    float mvsTop = framebox.GetBottomRightScreenPos().X;
                    buttonList[0].vLocation = new Vector2(mvsLT + 130, mvsD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    buttonList[1].vLocation = new Vector2(mvsTop - 130, mvsD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[1].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
                case BUTTON_LAYOUT.BACK_AND_GOLDEXCHANGE:
                    float gebD = framebox.GetBottomRightScreenPos().Y;
                    float gebLT = framebox.GetTopLeftScreenPos().X;
                    float gebTop = framebox.GetBottomRightScreenPos().X;
                    buttonList[0].vLocation = new Vector2(gebLT + 130, gebD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[0].DrawButton(pointspritebatch, Vector2.Zero);
                    // The right-hand slot holds the coin icon button that CreateButtons makes for
                    // this layout.
                    buttonList[1].vLocation = new Vector2(gebTop - 130, gebD - (40f * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    buttonList[1].DrawButton(pointspritebatch, Vector2.Zero);
                    break;
            }
        }
    }
}
