/*
 * Builds and runs the town's main scenery layer: ground tiles, sea strips, the campfire and its
 * glow on the grass, the floating lights, both shores, the BlackSmith, the Lumberjack and the
 * EV_ChristmasPresent. The constructor lays tiles out from fixed start points, and each update
 * advances the pieces. There are two draw paths: the normal one, and one that tints ground, sea
 * and the left shore black, draws them, then restores white.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using System.Collections.Generic;
using FendeMex.BeachBattle;
using FendeMex.TownMenu;
using FendeMex.TownMenu.VillageData;
using FendeMex.TownMenu.World;

namespace FendeMex.TownMenu.World.MainLayer
{
    class mainLayerManager
    {

        List<Ground> ground;
        /// <summary>
        /// Built by the field initializer from LayerZero's animated campfire, which runs before the
        /// constructor body.
        /// </summary>
        CampFireObject campfire = new CampFireObject(LayerZero.GetCampFire());
        CampFireGlowOnGrass campfireandtrees;
        FireflyManager fireflymanager;
        Shore shore;
        Shoreleft shoreleft;
        List<Sea> sea;
        List<Sea> sealeft;
        BlackSmith blacksmith;
        Lumberjack lumberjack;
        EV_ChristmasPresent xmaspresent;

        public mainLayerManager()
        {
            int NumberOfGround = 5;
            // Tile spacing in world units, 512 times PixelScale. Sea strips use half of it.
            float width = 512 * SceneData.PixelScale;
            float StartPoint = -(width * NumberOfGround);
            int NumOfSeasLeft = 2;
            float StartPointsea = 4600;
            float StartPointsealeft = -6090;
            // Example: with PixelScale 3, width is 1536 and the start is -7680 + 3072 = -4608. The
            // six tiles, since j runs 0..5 inclusive, then sit at -4608, -3072, -1536, 0, 1536 and
            // 3072.
            StartPoint += 3072;

            ground = new List<Ground>();
            for (int j = 0; j <= NumberOfGround; j++)
            {
                Ground gnd = new Ground();
                gnd.vLocation.X = StartPoint;
                StartPoint += width;
                ground.Add(gnd);
            }

            sea = new List<Sea>();
            // The <= bound gives three strips, stepping right from X 4600 by half a tile.
            for (int j = 0; j <= NumOfSeasLeft; j++)
            {
                // The local name shadows the sea field, hence this.sea for the list.
                Sea sea = new Sea();
                sea.vLocation.X = StartPointsea;
                StartPointsea += width / 2;
                this.sea.Add(sea);
            }

            

            sealeft = new List<Sea>();
            // Three strips stepping left from -6090 by half a tile.
            for (int j = 0; j <= NumOfSeasLeft; j++)
            {
                Sea sea = new Sea();
                sea.vLocation.X = StartPointsealeft;
                StartPointsealeft -= width / 2;
                this.sea.Add(sea);
            }


            campfireandtrees = new CampFireGlowOnGrass();
            fireflymanager = new FireflyManager();

            shore = new Shore(BeachGroundType.Sand);
            shoreleft = new Shoreleft();
            blacksmith = new BlackSmith();
            lumberjack = new Lumberjack();
            xmaspresent = new EV_ChristmasPresent();

        }
        public void UpdatemainLayerManager(float DeltaTime, Player player)
        {

            ground.ForEach(x => x.UpdateGround(DeltaTime));
            sea.ForEach(x => x.UpdateSea(DeltaTime));
            campfireandtrees.UpdateCampFireGlowOnGrass(DeltaTime);

            campfire.UpdateCampFireObject(DeltaTime);

            fireflymanager.UpdateFireflyManager(DeltaTime);
            shore.UpdateShore(DeltaTime);

            blacksmith.UpdateBlackSmith(DeltaTime);
            lumberjack.UpdateLumberjack(DeltaTime);
            shoreleft.UpdateShoreleft(DeltaTime);

            // The present is the only piece that also receives the player.
            xmaspresent.UpdateEV_ChristmasPresent(DeltaTime, player);
        }
        public void DrawmainLayerManager(SpriteBatch pointspritebatch)
        {
            // The floating lights are submitted before the ground and the rest of the layer.
            fireflymanager.DrawFireFlyManager(pointspritebatch);

            ground.ForEach(x => x.DrawGround(pointspritebatch));
            sea.ForEach(x => x.DrawSea(pointspritebatch));
            campfire.DrawCampfireObject(pointspritebatch);
            campfireandtrees.DrawCampFireGlowOnGrass(pointspritebatch);
            shore.DrawShore(pointspritebatch);
            shoreleft.DrawShoreleft(pointspritebatch);
            xmaspresent.DrawEV_ChristmasPresent(pointspritebatch);
        }
        public void DrawmainLayerManagerInBlack(SpriteBatch pointspritebatch)
        {
            // Each tint is undone right after its draw so the next normal draw shows true colours.
            // Lights, campfire and the right shore are not drawn in this pass.
            foreach(Ground yep in ground)
            {
                yep.SetAllColours(0, 0, 0);
                yep.DrawGround(pointspritebatch);
                yep.SetAllColours(1, 1, 1);
            }
            foreach (Sea yep in sea)
            {
                yep.SetAllColours(0, 0, 0);
                yep.DrawSea(pointspritebatch);
                yep.SetAllColours(1, 1, 1);
            }

            shoreleft.SetAllColours(0, 0, 0);
            shoreleft.DrawShoreleft(pointspritebatch);
            shoreleft.SetAllColours(1, 1, 1);
        }
    }
}
