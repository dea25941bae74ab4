/*
 * Draws the portal's background and a second sprite laid over it at the same position and scale.
 * Each update, AlphaCycle and UpdateColours drive the overlay's alpha.
 */
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine;
using SEngine.Objects;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat.VideoPortal
{
    class PortalBG : GameObject
    {
        GameObject GlowyHeart;

        Vector2 vscale;

        public PortalBG(float ParentScale)
        {
            DrawRect = new Rectangle(711, 544, 92, 92);

            // vscale holds the parent scale on both axes, and draw multiplies it by EntireWidth:
            // ParentScale 2 with a width of (0.5, 1) draws at (1, 2).
            vscale = new Vector2(ParentScale, ParentScale);
            scale = ParentScale;

            SetDrawOriginToCentre();

            GlowyHeart = new GameObject();
            GlowyHeart.DrawRect = new Rectangle(804, 544, 92, 92);
            GlowyHeart.SetDrawOriginToCentre();
        }

        public void UpdatePortalBG(float DeltaTime,Vector2 EntireThingWidth)
        {
            GlowyHeart.AlphaCycle(1.8f, 1f, 0f);
            GlowyHeart.UpdateColours(DeltaTime);
        }

        public void DrawPortalBG(SpriteBatch pointspritebatch, Vector2 Position, Vector2 EntireWidth)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Position, vscale * EntireWidth);
            // Drawn second, so the overlay sits on top of the background.
            GlowyHeart.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position, vscale * EntireWidth);
        }
    }
}
