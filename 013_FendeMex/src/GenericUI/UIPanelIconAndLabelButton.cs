/*
 * Purchase button made of a panel sprite, an icon in its middle, two centred text lines above and
 * a cost string below. The constructor chooses the panel texture, panel rectangle and icon
 * rectangle. For the hacksilver icon family, while either CNY flag is set, it swaps in art from
 * the second UI sheet. The cost and purchasedAmount setters push their values into the drawn
 * labels. DrawButton renders everything around vLocation and dims it when the button is inactive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using static FendeMex.Icons.IconData;
using static FendeMex.PremiumCurrency.Layout.CommonData;
using static FendeMex.TownMenu.SceneData;
using FendeMex.Utility;
using Localization = SEngine.Localization;

namespace FendeMex.GenericUI
{
    class UIPanelIconAndLabelButton : UIButton
    {
        GameObject icon;
        GameObject drawer;
        Texture2D iconTexture;
        Vector2 panelDrawOrigin;
        Texture2D PanelTexture;

        /// <summary>
        /// The default panel source rectangle; it still sets the origin, Width and the button's
        /// DrawRect when other panel art is chosen.
        /// </summary>
        Rectangle PANEL_RECT = new Rectangle(146,125,47,59);
        Vector2 TOP_LABEL_OFFSET = new Vector2(0,-20);
        Vector2 BOTTOM_LABEL_OFFSET = new Vector2(0, 16);
        Vector2 ICON_OFFSET = new Vector2(0, 4);

        public string topLabel = "BUY XX";
        public string topLabel2 = "HACKSILVER";
        /// <summary>
        /// The cost setter overwrites the text of this string's first token.
        /// </summary>
        public SpecialString bottomLabel = new SpecialString(" ", "center", FrameTextOrangeColor);

        string _cost = "";
        string _purchasedAmount = "";

        public UIPanelIconAndLabelButton(SPRITE icontype, int ThisButtonIndex)
        {
            PanelTexture = AssetContainer.UISheet;

            panelDrawOrigin = new Vector2(PANEL_RECT.Width * .5f, PANEL_RECT.Height * .5f);

            drawer = new GameObject();
            drawer.DrawRect = PANEL_RECT;


            icon = new GameObject();
            icon.DrawRect = GetRectange(icontype);

            if (icontype == SPRITE.HACKSILVER || icontype == SPRITE.HACKSILVER_NUMEROUS ||
                    icontype == SPRITE.HACKSILVER_BIG_BAG || icontype == SPRITE.HACKSILVER_SMALL)
            {
                if (GameFlags.IsCNY || GameFlags.IsCNYTwo)
                {
                    PanelTexture = AssetContainer.UISheetTwo;
                    drawer.DrawRect = new Rectangle(733, 949, 49, 75);
                    // The origin stays derived from PANEL_RECT and is moved down 6 pixels for the
                    // taller alternate panel.
                    panelDrawOrigin.Y += 6;

                    switch (icontype)
                    {
                        case SPRITE.HACKSILVER: icon.DrawRect = new Rectangle(156, 581, 16, 15); break;
                        case SPRITE.HACKSILVER_SMALL: icon.DrawRect = new Rectangle(156, 581, 16, 15); break;
                        case SPRITE.HACKSILVER_BIG_BAG: icon.DrawRect = new Rectangle(117, 991, 22, 18); break;
                        case SPRITE.HACKSILVER_NUMEROUS:
                            {
                                icon.DrawRect = new Rectangle(108, 715, 21, 18);
                                // Button index 2 gets a larger icon rectangle for this sprite.
                                if (ThisButtonIndex == 2)
                                {
                                    icon.DrawRect = new Rectangle(82, 991, 34, 24);
                                }
                            }
                            
                            break;
                    }

                    // Indexes 0 to 4 each pick a panel rectangle; any other index keeps the one
                    // set before the icon switch.
                    switch (ThisButtonIndex)
                    {
                        case 0: drawer.DrawRect = new Rectangle(739, 873, 49, 75); break;
                        case 1: drawer.DrawRect = new Rectangle(689, 873, 49, 75); break;
                        case 2: drawer.DrawRect = new Rectangle(733, 949, 49, 75); break;
                        case 3: drawer.DrawRect = new Rectangle(458, 650, 49, 75); break;
                        case 4: drawer.DrawRect = new Rectangle(415, 180, 49, 75); break;
                    }
                    icon.SetDrawOriginToCentre();
                }
            }

            // The texture still comes from the sprite type, whichever rectangle was chosen above.
            iconTexture = GetTexture(icontype);
            icon.SetDrawOriginToCentre();
            icon.scale = scale;

            // These offsets are scaled once, with the scale in effect at construction.
            TOP_LABEL_OFFSET *= scale;
            BOTTOM_LABEL_OFFSET *= scale;
            ICON_OFFSET *= scale;

            DrawRect = PANEL_RECT;
        }

        public float Width
        {
            get { return PANEL_RECT.Width*scale; }
        }
        public string cost
        {
            get { return _cost; }
            // The new cost shows on the next draw because it replaces the bottom label's first
            // token text.
            set {_cost = value;
                 bottomLabel.GetTokenByIndex(0).stringObj =  _cost; }
        }
        public string purchasedAmount
        {
            get { return _purchasedAmount; }
            // Rebuilds topLabel as localized text 430 followed by the amount, replacing anything
            // assigned to topLabel directly.
            set {_purchasedAmount = value;
                 topLabel = SEngine.Localization.Localization.GetText(430)+_purchasedAmount; }
        }

        public override void DrawButton(SpriteBatch pointspritebatch, Vector2 offset, float Alpha=1)
        {
            // A local alpha of 1 when active or 0.25 when inactive is applied to the panel, the
            // icon and all labels.
            float fAlpha = 1;
            if (!bActive)
            {
                fAlpha = .25f;
            }

            drawer.Draw(pointspritebatch, PanelTexture, vLocation, scale, 0, true, drawer.DrawRect, fAlpha, Color.White, panelDrawOrigin);
            // Each position is vLocation plus an offset whose Y is stretched by
            // ScreenRatioUpwardsMultiplier.Y.
            icon.vLocation = vLocation + ICON_OFFSET* Sengine.ScreenRatioUpwardsMultiplier.Y;
            icon.fAlpha = fAlpha;
            icon.Draw(pointspritebatch, iconTexture);
           
            TextFunctions.DrawJustifiedText(topLabel, scale, vLocation + TOP_LABEL_OFFSET * Sengine.ScreenRatioUpwardsMultiplier.Y,
                    FrameTextColor, fAlpha, FrameTextFont, pointspritebatch, false, false);
            // The second line sits 22 unscaled units below the first; at scale 2 the first is at Y
            // -40 and the second at -18, before the ratio stretch.
            TextFunctions.DrawJustifiedText(topLabel2, scale, vLocation + (TOP_LABEL_OFFSET+new Vector2(0,22)) * Sengine.ScreenRatioUpwardsMultiplier.Y,
                    FrameTextColor, fAlpha, FrameTextFont, pointspritebatch, false, false);

            bottomLabel.Alpha = fAlpha;
            bottomLabel.DrawString(pointspritebatch, vLocation+BOTTOM_LABEL_OFFSET * Sengine.ScreenRatioUpwardsMultiplier.Y);
        }
    }
}
