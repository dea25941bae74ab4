/*
 * Builds and runs the scrolling backdrop of a land battle as a stack of WorldLayerManager layers,
 * one per scenery kind. The constructor first creates one set of static data getters that every
 * instance shares. It then asks each getter in turn for gap, tint and behaviour values for the
 * stage and wave, and hands these to its layer together with the current battle data held by
 * LandBattleLocationManager. After construction, the per-frame update and draw calls are forwarded
 * to the layers in a fixed order: sky, back, middle, front, ground, grass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleEnvironmentData.BackLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.FrontLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.Grass;
using FendeMex.LandBattles.LandBattleEnvironmentData.Ground;
using FendeMex.LandBattles.LandBattleEnvironmentData.MiddleLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.Sky;
using LayoutData = FendeMex.LandBattles.LandBattleEnvironmentData.LayoutData;

namespace FendeMex.LandBattles.LandBattleWorld
{
    /// <summary>
    /// Owns one layer manager per scenery kind and passes each frame's update and draw calls to
    /// them in back-to-front order.
    /// </summary>
    class LandBattleWorldManager
    {
        /// <summary>
        /// Per-instance layers: each battle gets fresh piece pools and spawn positions.
        /// </summary>
        WorldLayerManager layer_LandBattleBackLayer;
        WorldLayerManager layer_LandBattleClouds;
        WorldLayerManager layer_LandBattleFrontLayer;
        WorldLayerManager layer_LandBattleGrass;
        WorldLayerManager layer_LandBattleGround;
        WorldLayerManager layer_LandBattleMiddleLayer;
        WorldLayerManager layer_LandBattleSky;

        /// <summary>
        /// Static getters are shared by every LandBattleWorldManager and are built only once per
        /// process, so later battles reuse them.
        /// </summary>
        static LandBattleBackLayerGetter Data_backlayer;
        static LandBattleCloudGetter Data_Clouds;
        static LandBattleFrontLayerGetter Data_FrontLayer;
        static LandBattleGrasseGetter Data_Grass;
        static LandBattleGroundGetter Data_Ground;
        static LandBattleMiddleLayerGetter Data_MiddleLayer;
        static LandBattleSkyGetter Data_Sky;


        /// <summary>
        /// Stage and Wave select the gaps, tint and behaviour that each getter returns.
        /// HorizonHeight is passed to every layer as the vertical anchor for its pieces.
        /// </summary>
        public LandBattleWorldManager(int Stage, int Wave, float HorizonHeight)
        {
            // All seven getters are assigned together, so testing one of them for null is enough
            // to tell whether the shared set already exists.
            if (Data_backlayer == null)
            {
                Data_Sky = new LandBattleSkyGetter();
                Data_backlayer = new LandBattleBackLayerGetter();
                Data_MiddleLayer = new LandBattleMiddleLayerGetter();
                Data_Clouds = new LandBattleCloudGetter();
                Data_FrontLayer = new LandBattleFrontLayerGetter();
                Data_Ground = new LandBattleGroundGetter();
                Data_Grass = new LandBattleGrasseGetter();
            }

            // The sky starts with an empty pool and without forced screen cover. It is meant to
            // receive its single stretched piece from SetNewType rather than spawn pieces from a
            // pool.
            layer_LandBattleSky = new WorldLayerManager(0, TownMenu.SceneData.PixelScale, HorizonHeight, false);
            // Every other layer pre-allocates 50 reusable pieces and places its first spawn point
            // off the left edge, scaled by its depth, so the screen is already covered on the
            // first frame.
            layer_LandBattleBackLayer = new WorldLayerManager(50, TownMenu.SceneData.PixelScale, HorizonHeight, true);
            layer_LandBattleMiddleLayer = new WorldLayerManager(50, TownMenu.SceneData.PixelScale, HorizonHeight, true);
            layer_LandBattleFrontLayer = new WorldLayerManager(50, TownMenu.SceneData.PixelScale, HorizonHeight, true);
            layer_LandBattleGround = new WorldLayerManager(50, TownMenu.SceneData.PixelScale, HorizonHeight, true);
            layer_LandBattleClouds = new WorldLayerManager(50, TownMenu.SceneData.PixelScale, HorizonHeight, true);
            layer_LandBattleGrass = new WorldLayerManager(50, TownMenu.SceneData.PixelScale, HorizonHeight, true);

            // The same three variables go by ref to each getter in turn. Any value a getter leaves
            // unassigned keeps what the previous layer's getter wrote.
            int gaps = 0;
            Vector3 vTint = Vector3.One;
            WorldLayerBehaviourType behaviourtype = WorldLayerBehaviourType.NoDistanceDraw;

            // Fills gaps, tint and behaviour for the sky; that behaviour decides whether the sky
            // layer builds a single stretched piece.
            Data_Sky.GetGapsAndTint(Stage, Wave, ref gaps, ref vTint, ref behaviourtype);
            // A layer is active only when its type in the battle data is not None. The sky passes
            // 0 for both gap bounds and uses the cloud vertical shift range for its piece.
            layer_LandBattleSky.SetNewType(Data_Sky, (int)LandBattleLocationManager.Currentlandbattledata.SkyType, LandBattleLocationManager.Currentlandbattledata.SkyType == LandBattleSky.None ? false : true, LayoutData.LandBattleZDepths.LandBattleSkyMin, LayoutData.LandBattleZDepths.LandBattleSkyMax, vTint, gaps, behaviourtype, 0, 0, LandBattleLocationManager.Currentlandbattledata.CloudsVerticalOriginShiftMin, LandBattleLocationManager.Currentlandbattledata.CloudsVerticalOriginShiftMax);

            Data_backlayer.GetGapsAndTint(Stage, Wave, ref gaps, ref vTint, ref behaviourtype);
            // The back, middle and front layers pass their own min/max gap and vertical origin
            // shift ranges from the battle data.
            layer_LandBattleBackLayer.SetNewType(Data_backlayer, (int)LandBattleLocationManager.Currentlandbattledata.BackLayerType, LandBattleLocationManager.Currentlandbattledata.BackLayerType == LandBattleBackLayer.None ? false : true, LayoutData.LandBattleZDepths.LandBattleBackLayerMin, LayoutData.LandBattleZDepths.LandBattleBackLayerMax, vTint, gaps, behaviourtype, LandBattleLocationManager.Currentlandbattledata.MinBackLayerGap, LandBattleLocationManager.Currentlandbattledata.MaxBackLayerGap, LandBattleLocationManager.Currentlandbattledata.BackLayerVerticalOriginShiftMin, LandBattleLocationManager.Currentlandbattledata.BackLayerVerticalOriginShiftMax);

            Data_MiddleLayer.GetGapsAndTint(Stage, Wave, ref gaps, ref vTint, ref behaviourtype);
            layer_LandBattleMiddleLayer.SetNewType(Data_MiddleLayer, (int)LandBattleLocationManager.Currentlandbattledata.MiddleLayerType, LandBattleLocationManager.Currentlandbattledata.MiddleLayerType == LandBattleMiddleLayer.None ? false : true, LayoutData.LandBattleZDepths.LandBattleMiddleLayerMin, LayoutData.LandBattleZDepths.LandBattleMiddleLayerMax, vTint, gaps, behaviourtype, LandBattleLocationManager.Currentlandbattledata.MinMiddleLayerGap, LandBattleLocationManager.Currentlandbattledata.MaxMiddleLayerGap, LandBattleLocationManager.Currentlandbattledata.MiddleLayerVerticalOriginShiftMin, LandBattleLocationManager.Currentlandbattledata.MiddleLayerVerticalOriginShiftMax);

            Data_FrontLayer.GetGapsAndTint(Stage, Wave, ref gaps, ref vTint, ref behaviourtype);
            layer_LandBattleFrontLayer.SetNewType(Data_FrontLayer, (int)LandBattleLocationManager.Currentlandbattledata.FrontLayerType, LandBattleLocationManager.Currentlandbattledata.FrontLayerType == LandBattleFrontLayer.None ? false : true, LayoutData.LandBattleZDepths.LandBattleFrontLayerMin, LayoutData.LandBattleZDepths.LandBattleFrontLayerMax, vTint, gaps, behaviourtype, LandBattleLocationManager.Currentlandbattledata.MinFrontLayerGap, LandBattleLocationManager.Currentlandbattledata.MaxFrontLayerGap, LandBattleLocationManager.Currentlandbattledata.FrontLayerVerticalOriginShiftMin, LandBattleLocationManager.Currentlandbattledata.FrontLayerVerticalOriginShiftMax);

            Data_Ground.GetGapsAndTint(Stage, Wave, ref gaps, ref vTint, ref behaviourtype);
            // The ground passes zeros for every gap and shift bound, because with tiled behaviour
            // it is drawn as a single piece pinned at the world origin.
            layer_LandBattleGround.SetNewType(Data_Ground, (int)LandBattleLocationManager.Currentlandbattledata.GroundType, LandBattleLocationManager.Currentlandbattledata.GroundType == LandBattleGround.None ? false : true, LayoutData.LandBattleZDepths.LandBattleGroundMin, LayoutData.LandBattleZDepths.LandBattleGroundMax, vTint, gaps, behaviourtype, 0, 0, 0, 0);

            Data_Grass.GetGapsAndTint(Stage, Wave, ref gaps, ref vTint, ref behaviourtype);
            // Grass uses the gap range from the battle data but no vertical shift.
            layer_LandBattleGrass.SetNewType(Data_Grass, (int)LandBattleLocationManager.Currentlandbattledata.grasstype, LandBattleLocationManager.Currentlandbattledata.grasstype == LandBattleGrass.None ? false : true, LayoutData.LandBattleZDepths.LandBattleGrassMin, LayoutData.LandBattleZDepths.LandBattleGrassMax, vTint, gaps, behaviourtype, LandBattleLocationManager.Currentlandbattledata.MinGrassGap, LandBattleLocationManager.Currentlandbattledata.MaxGrassGap, 0, 0);
        }


        /// <summary>
        /// DeltaTime goes to each layer in the same order used for drawing. Inactive layers return
        /// without doing anything.
        /// </summary>
        public void UpdateLandBattleWorldManager(float DeltaTime)
        {
            layer_LandBattleSky.UpdateLayerManager(DeltaTime);
            layer_LandBattleBackLayer.UpdateLayerManager(DeltaTime);
            layer_LandBattleMiddleLayer.UpdateLayerManager(DeltaTime);
            layer_LandBattleFrontLayer.UpdateLayerManager(DeltaTime);
            layer_LandBattleGround.UpdateLayerManager(DeltaTime);
            layer_LandBattleGrass.UpdateLayerManager(DeltaTime);
        }

        /// <summary>
        /// The layers are drawn in this call order, sky first and grass last. Unless the batch
        /// sorts by depth, each later layer appears over the earlier ones.
        /// </summary>
        public void DrawLandBattleWorldManager(SpriteBatch pointspritebatch)
        {
            layer_LandBattleSky.DrawLayerManager(pointspritebatch);
            layer_LandBattleBackLayer.DrawLayerManager(pointspritebatch);
            layer_LandBattleMiddleLayer.DrawLayerManager(pointspritebatch);
            layer_LandBattleFrontLayer.DrawLayerManager(pointspritebatch);
            layer_LandBattleGround.DrawLayerManager(pointspritebatch);
            layer_LandBattleGrass.DrawLayerManager(pointspritebatch);
        }

        /// <summary>
        /// Has no body, so calling it draws nothing.
        /// </summary>
        public void PostDrawLandBattleWorldManager(SpriteBatch pointspritebatch)
        {

        }
    }
}
