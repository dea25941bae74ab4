/*
 * Variant of the resources sub-panel with a 105-high strip and a much lower anchor, 60+225 = 285
 * units (times the ratio) below the frame top. A hit on its text button returns GO_TO_BLACKHAND.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.TownMenu;

namespace FendeMex.PremiumCurrency.Layout.SubLayout;

internal class NeedMoreResourcesSubLayoutShort : BaseSubLayout
{
    private ButtonTopLabel buttonTopLabel;

    private UITextButton getMoreButton;

    private const float ADDITIONAL_FRAME_TOP_OFFSET = 225f;

    public NeedMoreResourcesSubLayoutShort(BaseLayout layout, float height = 105f)
        : base(layout, height)
    {
        getMoreButton = new UITextButton("GHOST MERCHANT", 0.5f);
        getMoreButton.vLocation.X = 0f;
        // Relative to vLocation, so with ratio 1 the button lands 335 below the frame top.
        getMoreButton.vLocation.Y = 50f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        buttonTopLabel = new ButtonTopLabel(new string[2] { "get more resources", "instantly" }, getMoreButton);
    }

    public override void Update(Player player)
    {
    }

    public override BUTTON_RESULT UpdateButtons(Player player)
    {
        // Clicks are tested at vLocation from the last Draw.
        if (getMoreButton.IsClicked(player.player.touchinput, vLocation))
        {
            return BUTTON_RESULT.GO_TO_BLACKHAND;
        }
        return BUTTON_RESULT.NONE;
    }

    public override void Draw(SpriteBatch pointspritebatch)
    {
        base.Draw(pointspritebatch);
        // Base 60 plus 225 gives 285; with a ratio of 1.2 that is 342.
        vLocation.Y += 225f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        buttonTopLabel.DrawButtonTopLabel(pointspritebatch, vLocation);
        getMoreButton.DrawButton(pointspritebatch, vLocation);
    }
}
