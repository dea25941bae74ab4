/*
 * Assembles the battle beach from a sea, a shore strip and the land beyond it. Update advances the
 * sea and the shore; the land is only drawn. Draw order puts the shore over the other two.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.RandomizedBeachEnvironment;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World.MainLayer;
namespace FendeMex.BeachBattle.BeachEnvironment
{
    class Beach : GameObject
    {
        public SeaManager seawatermanager;
        Shore shore;
        LandAfterBeach landafterbeach;
        public Beach(BeachGroundType beachgroundtye, BattleFieldGroundType battlefielsgroundtype, BattleFieldTopEdgeType battlefieldTopedgetype, BeachWaterType beachwatertype)
        {
            scale = SceneData.PixelScale;
            shore = new Shore(beachgroundtye, true);
            seawatermanager = new SeaManager(beachwatertype);
            // Land starts at the shore's right edge pulled back 17 source pixels, so the two
            // overlap. For example, a 125-pixel shore at scale 4 gives ShorePoint + 500 − 68 =
            // ShorePoint + 432.
            landafterbeach = new LandAfterBeach(BeachBattleManager.ShorePoint + (shore.DrawRect.Width * shore.scale) - 17 * shore.scale, battlefielsgroundtype, battlefieldTopedgetype);
        }
        public void UpdateBeach(float DeltaTime)
        {
            seawatermanager.Updatebeachwater(DeltaTime);
            shore.UpdateShore(DeltaTime, true);
        }
        public void DrawBeach(SpriteBatch pointspritebatch)
        {
            // Water first, then land, then the shore drawn over both.
            seawatermanager.Drawbeachwater(pointspritebatch);
            landafterbeach.DrawLandAfterBeach(pointspritebatch);
            shore.DrawShoreForBattlefield(pointspritebatch);
        }
    }
}
