/*
 * Sets up another fixed preset on the passed-in manager. It uses a new sky and a pebble beach with
 * mossy field ground, yellow grass edge and clear blue water. It then fills a fresh first
 * background layer with thirteen pieces. Each piece is created, given an X position and appended
 * in turn, so the layer's list ends up in exactly the order written here. Only X varies between
 * pieces; Y keeps the value each piece starts with.
 */
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England07
    {
        internal static void SetUpEngland07(ref BeachEnvironmentManager beachenvironment)
        {


            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);

            beachenvironment.beach = new Beach(BeachGroundType.pebbles, BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            // One local variable is reused for every piece. Each assignment makes a new piece, so
            // later changes through the variable do not alter pieces already added to the list.
            BeachBGLayerOnePiece localpiece;

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            localpiece.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.FurtherPlateau);
            localpiece.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.FurtherPlateau);
            localpiece.vLocation.X = 300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Boats);
            localpiece.vLocation.X = -450;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TallGrass);
            localpiece.vLocation.X = 330;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // The three Logfence pieces at 530, 650 and 770 are evenly spaced 120 apart. Moving
            // one without the others breaks that spacing.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Logfence);
            localpiece.vLocation.X = 530;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Logfence);
            localpiece.vLocation.X = 650;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Logfence);
            localpiece.vLocation.X = 770;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // Windmill, Catapult, Crates and the two hay pieces sit between X 360 and 620,
            // overlapping the fence run that starts at 530.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Windmill);
            localpiece.vLocation.X = 550;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Catapult);
            localpiece.vLocation.X = 360;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Crates);
            localpiece.vLocation.X = 620;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay01);
            localpiece.vLocation.X = 490;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay02);
            localpiece.vLocation.X = 450;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


        }
    }
}
