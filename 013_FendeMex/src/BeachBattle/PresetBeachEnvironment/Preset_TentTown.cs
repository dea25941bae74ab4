/*
 * Fills a beach environment with the tent-town preset: a sky, the ground, battlefield edge and
 * water types, and a fresh first background layer holding ten placed pieces. Pieces are appended
 * in the order written, each with an explicit X position.
 */
using FendeMex.BeachBattle.BeachEnvironment;
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.EnvironmentData;


namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_TentTown
    {

        /// <summary>
        /// Assigns fields of the passed manager. The new BGLayerOneManager replaces the existing
        /// one, so the environment no longer refers to any earlier layer-one pieces.
        /// </summary>
        internal static void SetUpTentTown(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.SandWithFishingRods, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.Grass, BeachWaterType.ClearBlue);

            //create layers.....
            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            // layeronepiece is reused as a handle. Each new assignment creates a separate piece,
            // so pieces already added keep their settings.
            BeachBGLayerOnePiece layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            layeronepiece.vLocation.X = -400f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
            layeronepiece.vLocation.X = -700f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            // Y is added to rather than set, so both mountain pieces are shifted by 17 from
            // whatever Y their constructor gives.
            layeronepiece.vLocation.Y += 17f;
            layeronepiece.vLocation.X = 150f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            layeronepiece.vLocation.Y += 17f;
            layeronepiece.vLocation.X = -200f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            // Shares X 150 with the first mountains piece; its Y is left at the constructor's
            // value.
            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GiantTree);
            layeronepiece.vLocation.X = 150f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree01);
            layeronepiece.vLocation.X = 530f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tent);
            layeronepiece.vLocation.X = 600f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpikeyBarrier);
            layeronepiece.vLocation.X = 350f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Catapult);
            layeronepiece.vLocation.X = 510f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

            // At X 800 this is the rightmost piece; the clouds at -400 and -700 are the leftmost.
            layeronepiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree02);
            layeronepiece.vLocation.X = 800f;
            beachenvironment.BeachLayerOne.layeronepieces.Add(layeronepiece);

        }
    }
}
