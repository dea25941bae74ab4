/*
 * Sub-panel holding a buy-gold icon button with a two-line label above it, drawn 60+65 = 125 units
 * (times the screen ratio) below the frame top. UpdateButtons returns GET_MORE_GOLD only when the
 * button is hit and FlagSettings.BlockConvertingCurrenyToGold is false; otherwise it returns NONE.
 * The default strip height is 190.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex;
using FendeMex.GenericUI;
using FendeMex.Icons;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.TownMenu;

namespace FendeMex.PremiumCurrency.Layout.SubLayout;

internal class NeedMoreGoldSubLayout : BaseSubLayout
{
    private ButtonTopLabel buttonTopLabel;

    private UIIconButton getMoreButton;

    private const float ADDITIONAL_FRAME_TOP_OFFSET = 65f;

    public NeedMoreGoldSubLayout(BaseLayout layout, float height = 190f)
        : base(layout, height)
    {
        getMoreButton = new UIIconButton(IconData.GetRectange(IconData.SPRITE.BUY_GOLD), IconData.GetTexture(IconData.SPRITE.BUY_GOLD));
        getMoreButton.vLocation.X = 0f;
        // This is relative to the vLocation passed to DrawButton and IsClicked, so the button ends
        // up 50*ratio below the panel position.
        getMoreButton.vLocation.Y = 50f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        getMoreButton.scaleVec.X *= 0.7f;
        buttonTopLabel = new ButtonTopLabel(new string[2] { "get more gold", "instantly" }, getMoreButton);
    }

    public void SetRequiredGold(int gold)
    {
    }

    public override void Update(Player player)
    {
    }

    public override BUTTON_RESULT UpdateButtons(Player player)
    {
        // The hit test uses vLocation as left by the last Draw, which is 125*ratio below the frame
        // top.
        if (getMoreButton.IsClicked(player.player.touchinput, vLocation) && !FlagSettings.BlockConvertingCurrenyToGold)
        {
            return BUTTON_RESULT.GET_MORE_GOLD;
        }
        return BUTTON_RESULT.NONE;
    }

    public override void Draw(SpriteBatch pointspritebatch)
    {
        base.Draw(pointspritebatch);
        // Added after base.Draw's 60, so with ratio 1 the label and button anchor is 125 below the
        // top.
        vLocation.Y += 65f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        buttonTopLabel.DrawButtonTopLabel(pointspritebatch, vLocation);
        getMoreButton.DrawButton(pointspritebatch, vLocation);
    }
}
