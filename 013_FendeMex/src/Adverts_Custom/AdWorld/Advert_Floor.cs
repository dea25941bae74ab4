/*
 * Draws one floor strip tiled across the screen at the advert world's floor height, with a black
 * block filling the space below it. The constructor picks the source rectangle from the floor type
 * and reads AdverScale and FloorHeightForAdvertWorld. Advert_CustomManager must therefore set the
 * floor height before any floor is built.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace FendeMex.Adverts_Custom.AdWorld
{
    class Advert_Floor : SEngine.GameObject
    {
        SEngine.GameObject floorblock;
        Vector2 Size;
        public Advert_Floor( AD_WORLD_FLOOR adworldfloor, bool IsGrass)
        {
            DrawRect = GetFloorRect(adworldfloor);
            scale = Advert_CustomManager.AdverScale;

            vLocation.Y = Advert_CustomManager.FloorHeightForAdvertWorld;

            // A black one-pixel block that DrawAdvert_Floor stretches by Size so it covers the
            // area under the floor line.
            floorblock = new SEngine.GameObject();
            floorblock.DrawRect = Game1.WHitePixelRect;
            floorblock.SetAllColours(0, 0, 0);

            Size = new Vector2(1024, SEngine.Sengine.ReferenceScreenRes.Y - Advert_CustomManager.FloorHeightForAdvertWorld);

            floorblock.vLocation = new Vector2(0, Advert_CustomManager.FloorHeightForAdvertWorld + 1);

         

            if (adworldfloor == AD_WORLD_FLOOR.PortSide)
            {
                if (!IsGrass)
                {
                    // The PortSide strip is 54 source pixels tall, 34 more than the other floors,
                    // so its origin is moved down by that difference.
                    DrawOrigin.Y = 34;
                }

            }

            if (IsGrass)
            {
                DrawRect = new Rectangle(231, 35, 112, 11);
                DrawRect.Y = 3;
            }


        }

        public void DrawAdvert_Floor(SpriteBatch pointspritebatch)
        {
            floorblock.Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, Size);

            float line = 0;

            while (line < SEngine.Sengine.ReferenceScreenRes.X)
            {
                Draw(pointspritebatch, AssetContainer.AdvertSheet, new Vector2(line, 0));
                // Each tile advances by its scaled width less half a pixel, so neighbours overlap
                // and leave no gap. A Beach strip (80 wide) at scale 4 steps 319.5, giving tiles
                // at 0, 319.5, 639 and 958.5 on a 1024-wide reference.
                line += DrawRect.Width * scale;
                line -= 0.5f;
            }

        }

        private Rectangle GetFloorRect(AD_WORLD_FLOOR floortype)
        {
            // Water and any type without a case fall back to this rectangle.
            Rectangle Floor = new Rectangle(1, 0, 143, 20);

            switch(floortype)
            {
                case AD_WORLD_FLOOR.Beach:
                    Floor = new Rectangle(146, 0, 80, 20);
                    break;
                case AD_WORLD_FLOOR.Decking:
                    Floor = new Rectangle(390, 0, 80, 20);
                    break;
                case AD_WORLD_FLOOR.SandyDirt:
                    Floor = new Rectangle(228, 0, 64, 20);
                    break;
                case AD_WORLD_FLOOR.Soil:
                    Floor = new Rectangle(294, 0, 64, 20);
                    break;
                case AD_WORLD_FLOOR.PortSide:
                    Floor = new Rectangle(245, 54, 349, 54);
                    break;

                case AD_WORLD_FLOOR.Water:
                    break;


            }


            return Floor;
        }


    }
}
