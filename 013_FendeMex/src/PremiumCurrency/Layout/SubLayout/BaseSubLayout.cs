/*
 * Base class for panels drawn inside a host layout's frame. It shares the host's frameBox and a
 * flat tinted strip whose height is scaled by the screen ratio. Draw sets vLocation to 60*ratio
 * below the frame top; subclasses call base.Draw first and then move further down. Subclass
 * UpdateButtons tests clicks against that vLocation, so hit areas follow the position from the
 * last Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.PremiumCurrency.Layout.SubLayout;

internal class BaseSubLayout
{
    protected GameObject greyBg;

    protected UITiledFramebox framebox;

    protected Vector2 vLocation;

    private const float FRAME_TOP_OFFSET = 60f;

    protected float greyBgHeight = 0f;

    public BaseSubLayout(BaseLayout layout, float height)
    {
        framebox = layout.frameBox;
        // The height is scaled once here, so later ratio changes are not picked up.
        greyBgHeight = height * Sengine.ScreenRatioUpwardsMultiplier.Y;
        greyBg = new GameObject();
        greyBg.DrawRect = Game1.WHitePixelRect;
        // Top-centre origin, so the strip hangs down from vLocation and stays centred on it
        // horizontally.
        greyBg.DrawOrigin.X = greyBg.DrawRect.Width / 2f;
        greyBg.DrawOrigin.Y = 0f;
        greyBg.SetAllColours(50f / 255f, 3f / 17f, 12f / 85f);
    }

    protected void DrawGreyBackground(SpriteBatch pointspritebatch)
    {
        Vector2 topScreenPos = framebox.GetTopScreenPos();
        // Width is the frame width minus 98; the strip uses vLocation from the most recent Draw.
        float bgWidth = framebox.GetTotalWidth() - 98f;
        greyBg.Draw(pointspritebatch, AssetContainer.SpriteSheet, vLocation, new Vector2(bgWidth, greyBgHeight));
    }

    public virtual void Update(Player player)
    {
    }

    public virtual BUTTON_RESULT UpdateButtons(Player player)
    {
        return BUTTON_RESULT.NONE;
    }

    public virtual void Draw(SpriteBatch pointspritebatch)
    {
        vLocation = framebox.GetTopScreenPos();
        vLocation.Y += 60f * Sengine.ScreenRatioUpwardsMultiplier.Y;
    }
}
