/*
 * Sub-panel with a text button labelled to get more resources, drawn 125 units (times the ratio)
 * below the frame top. A hit returns GO_TO_BLACKHAND, with no flag check, unlike the gold panels.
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

internal class NeedMoreResourcesSubLayout : BaseSubLayout
{
    private ButtonTopLabel buttonTopLabel;

    private UITextButton getMoreButton;

    private const float ADDITIONAL_FRAME_TOP_OFFSET = 65f;

    public NeedMoreResourcesSubLayout(BaseLayout layout, float height = 190f)
        : base(layout, height)
    {
        getMoreButton = new UITextButton("GHOST MERCHANT", 0.5f);
        getMoreButton.vLocation.X = 0f;
        // Offset from vLocation, so the button sits 50*ratio below the panel anchor.
        getMoreButton.vLocation.Y = 50f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        buttonTopLabel = new ButtonTopLabel(new string[2] { "get more resources", "instantly" }, getMoreButton);
    }

    public override void Update(Player player)
    {
    }

    public override BUTTON_RESULT UpdateButtons(Player player)
    {
        // The hit test uses the vLocation computed during the last Draw.
        if (getMoreButton.IsClicked(player.player.touchinput, vLocation))
        {
            return BUTTON_RESULT.GO_TO_BLACKHAND;
        }
        return BUTTON_RESULT.NONE;
    }

    public override void Draw(SpriteBatch pointspritebatch)
    {
        base.Draw(pointspritebatch);
        // Base 60 plus 65 gives 125 below the frame top when the ratio is 1.
        vLocation.Y += 65f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        buttonTopLabel.DrawButtonTopLabel(pointspritebatch, vLocation);
        getMoreButton.DrawButton(pointspritebatch, vLocation);
    }
}
