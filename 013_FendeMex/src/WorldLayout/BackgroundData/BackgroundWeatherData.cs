/*
 * Supplies the weather table for a wave, in the same BackgroundTypePair form as the terrain
 * tables, with a Constants.Weather value as the int. Tables are cached in internal static fields
 * after the first build.
 */
using FendeMex.Game.World.Data;

namespace FendeMex.WorldLayout.BackgroundData
{
    class BackgroundWeatherData
    {
        internal static BackgroundTypePair[] RoutePair01;
        internal static BackgroundTypePair[] RoutePair02;
        internal static BackgroundTypePair[] RoutePair03;

        internal static BackgroundTypePair[] GetRouteData(int Wave)
        {
            // Selection is by parity, unlike the terrain tables. Even waves, including 2, get the
            // single Sunny entry. Odd waves get the alternating table, including negative odd
            // waves, whose remainder is -1.
            int numberDown = Wave % 2;
            switch (numberDown)
            {

                case 0:
                    if (RoutePair01 == null)
                    {
                        var sunny = (int)Constants.Weather.Sunny;

                        RoutePair01 = new BackgroundTypePair[]{
                        new BackgroundTypePair(sunny, 205000)};
                    }
                    return RoutePair01;

                default:
                    if (RoutePair02 == null)
                    {
                        var sunny = (int)Constants.Weather.Sunny;
                        var cloudy = (int)Constants.Weather.Cloudy;

                        // Sunny and Cloudy alternate, each ending at a
                        // WorldLayoutData.GetTownLocation result that is evaluated once when the
                        // table is built.
                        RoutePair02 = new BackgroundTypePair[]{
                        new BackgroundTypePair(sunny, WorldLayoutData.GetTownLocation(2)),
                        new BackgroundTypePair(cloudy, WorldLayoutData.GetTownLocation(3)),
                        new BackgroundTypePair(sunny, WorldLayoutData.GetTownLocation(14)),
                        new BackgroundTypePair(cloudy, WorldLayoutData.GetTownLocation(15)),
                        new BackgroundTypePair(sunny, WorldLayoutData.GetTownLocation(20))};
                    }
                    return RoutePair02;


            }
        }
    }
}
