/*
 * Applies one fixed preset to the manager passed in. It sets a new sky and a new beach built from
 * four enum values: sand ground, mossy field ground, yellow grass edge and clear blue water. It
 * then builds a fresh first background layer and adds eight placed pieces to it. Everything it
 * sets lives on the caller's manager.
 */
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England06
    {
        /// <summary>
        /// The manager is passed by ref, so these field assignments reach the caller's variable
        /// even if the manager type is a value type.
        /// </summary>
        internal static void SetUpEngland06(ref BeachEnvironmentManager beachenvironment)
        {


            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);

            beachenvironment.beach = new Beach(BeachGroundType.Sand, BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            // A new layer manager is created here, so the pieces below go into it rather than
            // being appended to whatever layer the field held before.
            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece localpiece;

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            localpiece.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            // Three FurtherPlateau pieces at X -900, -100 and 300 sit 800 and then 400 apart. Only
            // X is set, so Y stays at whatever the piece constructor gives it.
            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.FurtherPlateau);
            localpiece.vLocation.X = -900;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.FurtherPlateau);
            localpiece.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.FurtherPlateau);
            localpiece.vLocation.X = 300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Orangebuilding);
            localpiece.vLocation.X = -250;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Boats);
            localpiece.vLocation.X = -500;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.LittleHill);
            localpiece.vLocation.X = 380;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);

            localpiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TallGrass);
            localpiece.vLocation.X = 330;
            beachenvironment.BeachLayerOne.layeronepieces.Add(localpiece);
        }
    }
}
