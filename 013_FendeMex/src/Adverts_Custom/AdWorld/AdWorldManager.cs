/*
 * Builds the custom advert screen's backdrop from one AdInfo and draws it back to front: sky, the
 * RandomBits layer, an optional extra floor strip, then the main floor, which is painted last over
 * the others.
 */
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.Adverts_Custom.AdWorld
{
    class AdWorldManager
    {
        Advert_Floor advertfloor;
        AdvertSky advertSky;
        RandomBits randombits;
        Advert_Floor Grass;

        bool HasGrass;

        public AdWorldManager(FendeMex.Adverts_Custom.AdData.AdInfo adinfo)
        {
            advertfloor = new Advert_Floor(adinfo.floor, false);

            HasGrass = false;

            if (adinfo.HasGrass)
            {
                HasGrass = true;
                // Built as Water with IsGrass set, so Advert_Floor swaps in its own source
                // rectangle.
                Grass = new Advert_Floor(AD_WORLD_FLOOR.Water, true);
            }
                advertSky = new AdvertSky(adinfo.Sky);
            randombits = new RandomBits(adinfo.bits);
        }

        public void DrawAdWorldManager(SpriteBatch pointspritebatch)
        {
            advertSky.DrawAdvertSky(pointspritebatch);
            randombits.DrawRandomBits(pointspritebatch);

            if (HasGrass)
            {
                Grass.DrawAdvert_Floor(pointspritebatch);
            }
            advertfloor.DrawAdvert_Floor(pointspritebatch);
        }
    }
}
