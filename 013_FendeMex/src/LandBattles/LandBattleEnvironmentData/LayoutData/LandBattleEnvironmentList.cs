/*
 * Holds one land-battle environment setup: an enum choice for each of sky, clouds, back, middle
 * and front layers, ground and grass, plus a gap range for clouds, the three layers and grass, a
 * tint per layer and optional vertical origin shift ranges. The constructor copies every argument
 * into a public field and does nothing else, so the object is plain data for whatever builds the
 * scene. Tints are not constructor parameters; they start as Vector3.One and change only if a
 * caller assigns them afterwards.
 */
using FendeMex.LandBattles.LandBattleEnvironmentData.Sky;
using FendeMex.LandBattles.LandBattleEnvironmentData.BackLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.MiddleLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.FrontLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.Ground;
using FendeMex.LandBattles.LandBattleEnvironmentData.Grass;
using Microsoft.Xna.Framework;


namespace FendeMex.LandBattles.LandBattleEnvironmentData.LayoutData
{
    class LandBattleEnvironmentList
    {
        public LandBattleSky SkyType;
        public LandBattleClouds CloudType;
        /// <summary>
        /// Each Min/Max gap pair is a range, and neither the fields nor the constructor check that
        /// Min is at most Max, so callers keep that order themselves.
        /// </summary>
        public int MinCloudGap, MaxCloudGap;
        public LandBattleBackLayer BackLayerType;
        public int MinBackLayerGap, MaxBackLayerGap;
        public LandBattleMiddleLayer MiddleLayerType;
        public int MinMiddleLayerGap, MaxMiddleLayerGap;
        public LandBattleFrontLayer FrontLayerType;
        public int MinFrontLayerGap, MaxFrontLayerGap;
        public LandBattleGround GroundType;
        public LandBattleGrass grasstype;
        public int MinGrassGap, MaxGrassGap;
        /// <summary>
        /// All tints start at Vector3.One (every component 1), so an environment that needs another
        /// tint must set these public fields after construction.
        /// </summary>
        public Vector3 SkyTint = Vector3.One;
        public Vector3 CloudTint = Vector3.One;
        public Vector3 BackLayerTint = Vector3.One;
        public Vector3 MiddleLayerTint = Vector3.One;
        public Vector3 FrontLayerTint = Vector3.One;
        public Vector3 grasstint = Vector3.One;
        public Vector3 groundTint = Vector3.One;


        /// <summary>
        /// Shift ranges default to 0 both here and in the constructor's optional parameters, so a
        /// setup that passes none gets a zero range for every layer; sky, ground and grass have no
        /// shift range at all.
        /// </summary>
        public int CloudsVerticalOriginShiftMin = 0;
        public int CloudsVerticalOriginShiftMax = 0;
        public int BackLayerVerticalOriginShiftMin = 0;
        public int BackLayerVerticalOriginShiftMax = 0;
        public int MiddleLayerVerticalOriginShiftMin = 0;
        public int MiddleLayerVerticalOriginShiftMax = 0;
        public int FrontLayerVerticalOriginShiftMin = 0;
        public int FrontLayerVerticalOriginShiftMax = 0;

        /// <summary>
        /// Seventeen required parameters come first, grouped per layer as type followed by its Min
        /// and Max gap. The eight optional shift values follow in Min, Max order from clouds to the
        /// front layer, so a call that gives only some of them must supply them positionally from
        /// clouds onward or use named arguments.
        /// </summary>
        public LandBattleEnvironmentList(LandBattleSky _SkyType, LandBattleClouds _CloudType, int _MinCloudGap, int _MaxCloudGap, 
            LandBattleBackLayer _backlayertype, int _MinBackLayerGap, int _MaxBackLayerGap, 
            LandBattleMiddleLayer _middlelayertype, int _MinMiddleLayerGap, int _MaxMiddleLayerGap, 
            LandBattleFrontLayer _frontlayertype, int _MinFrontLayerGap, int _MaxFrontLayerGap, 
             LandBattleGround _GroundType, LandBattleGrass _grasstype, int _MinGrassGap, int _MaxGrassGap, int _CloudsVerticalOriginShiftMin = 0,
            int _CloudsVerticalOriginShiftMax = 0, int _BackLayerVerticalOriginShiftMin = 0, int _BackLayerVerticalOriginShiftMax = 0, 
            int _MiddleLayerVerticalOriginShiftMin = 0, int _MiddleLayerVerticalOriginShiftMax = 0,
            int _FrontLayerVerticalOriginShiftMin = 0, int _FrontLayerVerticalOriginShiftMax = 0)
        {
            SkyType = _SkyType;
            CloudType = _CloudType;
            BackLayerType = _backlayertype;
            MiddleLayerType = _middlelayertype;
            FrontLayerType = _frontlayertype;
            GroundType = _GroundType;
            grasstype = _grasstype;

            MinCloudGap = _MinCloudGap;
            MaxCloudGap = _MaxCloudGap;
            MinBackLayerGap = _MinBackLayerGap;
            MaxBackLayerGap = _MaxBackLayerGap;
            MinMiddleLayerGap = _MinMiddleLayerGap;
            MaxMiddleLayerGap = _MaxMiddleLayerGap;
            MinFrontLayerGap = _MinFrontLayerGap;
            MaxFrontLayerGap = _MaxFrontLayerGap;
            MinGrassGap = _MinGrassGap;
            MaxGrassGap = _MaxGrassGap;

            CloudsVerticalOriginShiftMin = _CloudsVerticalOriginShiftMin;
            CloudsVerticalOriginShiftMax = _CloudsVerticalOriginShiftMax;
            BackLayerVerticalOriginShiftMin = _BackLayerVerticalOriginShiftMin;
            BackLayerVerticalOriginShiftMax = _BackLayerVerticalOriginShiftMax;
            MiddleLayerVerticalOriginShiftMin = _MiddleLayerVerticalOriginShiftMin;
            MiddleLayerVerticalOriginShiftMax = _MiddleLayerVerticalOriginShiftMax;
            FrontLayerVerticalOriginShiftMin = _FrontLayerVerticalOriginShiftMin;
            FrontLayerVerticalOriginShiftMax = _FrontLayerVerticalOriginShiftMax;

        }


    }
}
