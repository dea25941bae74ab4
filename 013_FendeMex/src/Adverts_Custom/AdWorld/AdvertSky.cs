/*
 * Draws a full-screen sky by stretching a single column of the advert sheet, one pixel wide and
 * 512 high, with the column chosen by sky type.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


using SEngine;

namespace FendeMex.Adverts_Custom.AdWorld
{
    class AdvertSky : SEngine.GameObject
    {
        public AdvertSky(ADVERT_SKYTYPE skytype)
        {
            DrawRect = GetSky(skytype);
            // Width 1 times the reference width spans the screen; the height factor stretches the
            // 512-pixel column to the reference height.
            SkySCale = new Vector2(SEngine.Sengine.ReferenceScreenRes.X, SEngine.Sengine.ReferenceScreenRes.Y / DrawRect.Height);
        }

        Vector2 SkySCale;
        public void DrawAdvertSky(SpriteBatch pointspritebatch)
        {

            Draw(pointspritebatch, AssetContainer.AdvertSheet, Vector2.Zero, SkySCale);
        }

        private Rectangle GetSky(ADVERT_SKYTYPE _skytype)
        {
            // Sky types with no case below keep column 1022; each listed type steps 3 columns
            // further left, so NMSky reads column 1013.
            Rectangle Sky = new Rectangle(1022, 1, 1, 512);

            switch(_skytype)
            {

                case ADVERT_SKYTYPE.OutRn:
                    Sky.X -= 3;
                    break;
                case ADVERT_SKYTYPE.ABurner:
                    Sky.X -= 6;
                    break;
                case ADVERT_SKYTYPE.NMSky:
                    Sky.X -= 9;
                    break;

            }


            return Sky;
        }
    }
}
