/*
 * Sets up a preset with a sand beach, mud field ground, yellow grass edge and clear blue water. It
 * then builds a fresh first background layer of eight pieces, each placed only by X. The manager
 * is modified in place through the ref parameter. The new layer manager means pieces from an
 * earlier layout are not kept in this one.
 */
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England11
    {
        internal static void SetUpEngland11(ref BeachEnvironmentManager beachenvironment)
        {


            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);

            beachenvironment.beach = new Beach(BeachGroundType.Sand, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece localpiece;

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud03);
            localpiece.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            localpiece.vLocation.X = -550;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // ChinaMountains appears twice, at 200 and -600, which are 800 apart.
            // ChinaMountainsFront reuses X 200, so it lines up with the first of them.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChinaMountains);
            localpiece.vLocation.X = 200;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChinaMountains);
            localpiece.vLocation.X = -600;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChinaMountainsFront);
            localpiece.vLocation.X = 200;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


            // GiantTree at 50, LittleHill at 550 and TallGrass at 300 are added last, after all
            // the mountain pieces.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GiantTree);
            localpiece.vLocation.X = 50;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.LittleHill);
            localpiece.vLocation.X = 550;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TallGrass);
            localpiece.vLocation.X = 300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

        }
    }
}
