/*
 * Sets up a castle preset with castle beach ground, mossy field ground, yellow grass edge and
 * clear blue water. It also builds a new first background layer holding eighteen pieces. The core
 * of the layout is a row of six CastleWall pieces and a CastleGate laid out at a fixed step.
 * Barriers, trees and props are placed over the same X range. Each piece is appended in the order
 * written, so the list runs from the two leftmost pieces and the mountains through the wall to the
 * props. Only the manager passed by ref is changed.
 */
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England12
    {
        internal static void SetUpEngland12(ref BeachEnvironmentManager beachenvironment)
        {


            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);

            beachenvironment.beach = new Beach(BeachGroundType.Castle, BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece localpiece;

            // The two leftmost pieces sit at -800 and -500, well left of the wall and props, which
            // all have positive X.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
            localpiece.vLocation.X = -800;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            localpiece.vLocation.X = -500;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChinaMountains);
            localpiece.vLocation.X = -300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChinaMountainsFront);
            localpiece.vLocation.X = -200;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


            // The walls step down by 100 from 760 to 260, and the gate at 160 continues the same
            // step, giving a run of seven pieces from 160 to 760. Adding or removing a segment
            // means shifting the gate or the end wall to keep the 100 spacing.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
            localpiece.vLocation.X = 760;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
            localpiece.vLocation.X = 660;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
            localpiece.vLocation.X = 560;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
            localpiece.vLocation.X = 460;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
            localpiece.vLocation.X = 360;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
            localpiece.vLocation.X = 260;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleGate);
            localpiece.vLocation.X = 160;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // SpikeyBarrier pieces at 300 and 390 fall inside the wall run, between the segments
            // at 260 and 460.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpikeyBarrier);
            localpiece.vLocation.X = 300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);


            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpikeyBarrier);
            localpiece.vLocation.X = 390;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // SpruceTree01 is used twice, at 490 and 670, with SpruceTree02 at 620 between them.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree01);
            localpiece.vLocation.X = 490;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree02);
            localpiece.vLocation.X = 620;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree01);
            localpiece.vLocation.X = 670;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BrokenWood);
            localpiece.vLocation.X = 520;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // Catapult at 720 is the last piece added, placed near the wall end at 760.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Catapult);
            localpiece.vLocation.X = 720;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

        }
    }
}
