/*
 * Marks a lost relic with a small sprite. Only the sinking-ship status gets a source rectangle
 * from SpriteSheet2; the other statuses leave DrawRect as it was. The sprite sits 30 right and 30
 * up from the icon, with the upward part scaled by the screen ratio, and is drawn with a 0.8 grey
 * tint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    internal class LostIconManager : GameObject
    {
        public LostIconManager(RelicStatus relicstatus)
        {
            switch (relicstatus.Thisrelicstatus)
            {
                case RELICSTATUS.DESTROYEDBYOHERPLAYERINRAID:
                case RELICSTATUS.DESTROYEDBYOTHERPLAYERBYROWINGFURTHER:
                    break;
                case RELICSTATUS.DESTROYEDBYPLAYERSINKINGSHIP:
                    DrawRect = new Rectangle(415, 157, 33, 40);
                    break;
            }

            SetDrawOriginToCentre();
            scale = 1f;
            vLocation = new Vector2(30f, -30f);
            vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        public void UpdateLostIconManager()
        {
        }

        public void DrawLostIconManager(SpriteBatch pointspritebatch, Vector2 Offste)
        {
            // The tint is reapplied every draw, so any colour changed in between is overridden.
            SetAllColours(0.8f, 0.8f, 0.8f);
            Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offste);
        }
    }
}
