/*
 * Builds a preset with a grit beach, dull sandy field ground, dull grass edge and clear blue
 * water. It then fills a new first background layer with seven pieces positioned only along X. The
 * manager arrives by ref and is changed in place, and nothing is returned.
 */
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England08
    {
        internal static void SetUpEngland08(ref BeachEnvironmentManager beachenvironment)
        {


            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);

            beachenvironment.beach = new Beach(BeachGroundType.Grit, BattleFieldGroundType.DullSandyGround, BattleFieldTopEdgeType.DullGrass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece localpiece;

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            localpiece.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


            // BrownTreesHill and BrokenShip both use X 200, so they sit at the same horizontal
            // spot. Move both together to keep them aligned.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BrownTreesHill);
            localpiece.vLocation.X = 200;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree01);
            localpiece.vLocation.X = 680;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree02);
            localpiece.vLocation.X = 630;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BrokenShip);
            localpiece.vLocation.X = 200;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


            // The rightmost pieces, BrickRuins at 820 and BrokenWood at 730, are added after the
            // spruce trees at 630 and 680, so list order does not follow X order.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BrickRuins);
            localpiece.vLocation.X = 820;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BrokenWood);
            localpiece.vLocation.X = 730;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

        }
    }
}
