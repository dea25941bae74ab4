/*
 * Shorter variant of the buy-gold sub-panel: its strip defaults to 100 high, and its anchor sits
 * 60+75 = 135 units (times the ratio) below the frame top. The button returns GET_MORE_GOLD when
 * hit, unless FlagSettings.BlockConvertingCurrenyToGold is set.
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

internal class NeedMoreGoldSubLayoutShort : BaseSubLayout
{
    private ButtonTopLabel buttonTopLabel;

    private UIIconButton getMoreButton;

    private const float ADDITIONAL_FRAME_TOP_OFFSET = 75f;

    public NeedMoreGoldSubLayoutShort(BaseLayout layout, float height = 100f)
        : base(layout, height)
    {
        getMoreButton = new UIIconButton(IconData.GetRectange(IconData.SPRITE.BUY_GOLD), IconData.GetTexture(IconData.SPRITE.BUY_GOLD));
        getMoreButton.vLocation.X = 0f;
        // Relative to vLocation; with ratio 1 the button is drawn 135+50 = 185 below the frame
        // top.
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
        // The hit test uses vLocation from the last Draw, so clicks match the drawn position only
        // after at least one Draw.
        if (getMoreButton.IsClicked(player.player.touchinput, vLocation) && !FlagSettings.BlockConvertingCurrenyToGold)
        {
            return BUTTON_RESULT.GET_MORE_GOLD;
        }
        return BUTTON_RESULT.NONE;
    }

    public override void Draw(SpriteBatch pointspritebatch)
    {
        base.Draw(pointspritebatch);
        // Adds 75 to the base 60; with a ratio of 1.2 the anchor is (60+75)*1.2 = 162 below the
        // top.
        vLocation.Y += ADDITIONAL_FRAME_TOP_OFFSET * Sengine.ScreenRatioUpwardsMultiplier.Y;
        buttonTopLabel.DrawButtonTopLabel(pointspritebatch, vLocation);
        getMoreButton.DrawButton(pointspritebatch, vLocation);
    }
}
