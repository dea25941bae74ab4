/*
 * Sets up a stilts preset: stilts beach and field ground, no top edge and clear blue water. It
 * also builds a new first background layer with seven pieces. Unlike the others, three of these
 * pieces also have their Y position shifted by a fixed amount.
 */
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England09
    {
        internal static void SetUpEngland09(ref BeachEnvironmentManager beachenvironment)
        {


            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);

            beachenvironment.beach = new Beach(BeachGroundType.Stilts, BattleFieldGroundType.StiltsGround, BattleFieldTopEdgeType.None, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece localpiece;

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            localpiece.vLocation.X = -500;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // Y is changed with += rather than =, so 17 is an offset added to the piece's starting
            // Y. A starting Y of 100 would become 117. The next two pieces get offsets of 15 and
            // 47 the same way.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            localpiece.vLocation.Y += 17;
            localpiece.vLocation.X = -300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BrownTreesHill);
            localpiece.vLocation.Y += 15;
            localpiece.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.StrawHuts);
            localpiece.vLocation.Y += 47;
            localpiece.vLocation.X = -25;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BarrelwithSack);
            localpiece.vLocation.X = 530;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // The two Barrel pieces at 750 and 810 sit 60 apart, to the right of BarrelwithSack at
            // 530. These last three pieces keep their starting Y.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Barrel);
            localpiece.vLocation.X = 750;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Barrel);
            localpiece.vLocation.X = 810;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


        }
    }
}
