/*
 * Draws one currency row: a tinted strip, an orange text label, a number, and the currency icon at
 * the right. The strip uses the same colour values as the sub-layout strips. UpdateCurrencyDisplay
 * sets the number. DrawCurrencyDisplay draws every part at vLocation plus the caller's offset, in
 * the order background, label, number, icon.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex;
using FendeMex.GenericUI;
using FendeMex.Icons;
using FendeMex.TownMenu;

namespace FendeMex.PremiumCurrency.Layout.equipment;

internal class CurrencyDisplay : GameObject
{
    private GameObject background;

    private Vector2 backgroundScale;

    private BaseLayout layoutRef;

    private UIIconAndLabel numberDisplay;

    private GameObject icon;

    private IconData.SPRITE iconType;

    private string label;

    private Vector2 TEXTOFFSET = new Vector2(0f, 17f);

    private Vector2 ICONOFFSET = new Vector2(215f, 26f);

    private int currencyAmount = 0;

    private string currencyType = "";

    public CurrencyDisplay(IconData.SPRITE _iconType, BaseLayout _layoutRef, string _label = "")
    {
        // An empty argument falls back to localized text 1569; any other string is used as given.
        label = ((!(_label != "")) ? Localization.GetText(1569) : _label);
        scale = SceneData.PixelScale;
        iconType = _iconType;
        icon = IconData.MakeIcon(iconType);
        icon.scale = scale;
        layoutRef = _layoutRef;
        background = new GameObject();
        background.DrawRect = Game1.WHitePixelRect;
        background.DrawOrigin.X = background.DrawRect.Width / 2f;
        background.DrawOrigin.Y = 0f;
        background.SetAllColours(50f / 255f, 3f / 17f, 12f / 85f);
        // Width is taken from the host frame at construction (total width minus 98), so a later
        // frame resize is not reflected. Height is 50 times the ratio.
        backgroundScale = new Vector2(layoutRef.frameBox.GetTotalWidth() - 98f, 50f * Sengine.ScreenRatioUpwardsMultiplier.Y);
        numberDisplay = new UIIconAndLabel(IconData.SPRITE.NONE);
        numberDisplay.vLocation.X = 60f;
        numberDisplay.vLocation.Y = 7f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        // Both offsets are per-instance fields and are scaled only here, so the scaling does not
        // build up across instances.
        TEXTOFFSET.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
        ICONOFFSET.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
    }

    public void UpdateCurrencyDisplay(int amt)
    {
        currencyAmount = amt;
        // The label text changes only through this call; until then the number shows no value.
        numberDisplay.label = currencyAmount.ToString();
    }

    public void DrawCurrencyDisplay(SpriteBatch pointspritenbatch, Vector2 offset)
    {
        background.Draw(pointspritenbatch, AssetContainer.SpriteSheet, vLocation + offset, backgroundScale);
        TextFunctions.DrawTextWithDropShadow(label, scale, vLocation + offset + TEXTOFFSET, CommonData.FrameTextOrangeColor, 1f, CommonData.FrameTextFont, pointspritenbatch);
        numberDisplay.DrawIconAndLabel(pointspritenbatch, vLocation + offset);
        // The icon sits 215 to the right and 26*ratio down from the row origin.
        icon.Draw(pointspritenbatch, IconData.GetTexture(iconType), vLocation + offset + ICONOFFSET);
    }
}
