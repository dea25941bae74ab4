/*
 * Holds the engine's shared screen-scaling state as static fields: the reference resolution,
 * aspect-ratio multipliers for landscape, portrait and split-screen layouts, world origin and
 * camera data, and counters. GameObjectNineSlice reads several of these multipliers on each draw,
 * so they need values before drawing starts.
 */
using Microsoft.Xna.Framework;
using SEngine.Lerp;

namespace SEngine
{
    public class Sengine
    {
        public static Vector2 ReferenceScreenRes = new Vector2(1024, 768);
        /// <summary>
        /// Computed once when the type initialises, giving 512×384. Later assignments to
        /// ReferenceScreenRes do not change it.
        /// </summary>
        public static Vector2 HalfReferenceScreenRes = ReferenceScreenRes * 0.5f;
        
        public static float UltraWideSreenUpwardsMultiplier = 1;
        public static float UltraWideSreenDownardsMultiplier = 1;

        public static Vector2 ScreenRatioUpwardsMultiplier;
        public static Vector2 ScreenRationReductionMultiplier;


        public static Vector2 SPLITSCREEN_UpperScreenRatioUpwardsMultiplier;
        public static Vector2 SPLITSCREEN_UpperScreenRationReductionMultiplier;
        public static Vector2 SPLITSCREEN_LowerScreenRatioUpwardsMultiplier;
        public static Vector2 SPLITSCREEN_LowerScreenRationReductionMultiplier;
        public static Vector2 X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait;

        /// <summary>
        /// GameObjectNineSlice multiplies every piece's scale by the upwards value when in
        /// portrait.
        /// </summary>
        public static float BaseUpwardsDifferentialBetweenRotations;
        public static float BaseDownwardsDifferentialBetweenRotations;

        public static float DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
        public static float DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

        /// <summary>
        /// Both ratios can be read anywhere but set only within this assembly.
        /// </summary>
        public static float GreaterAspectRatio { get; internal set; }
        public static float LesserAspectRatio { get; internal set; }

        public static Vector2 Portrait_ScreenRatioUpwardsMultiplier;
        public static Vector2 Portrait_ScreenRationReductionMultiplier;

        public static Vector3 WorldOriginandScale;
        public static Vector3 TargetWorldOriginandScale;

        public static Vector2 WorldOriginMovementThisFrame;

        internal static SEngine.Lerp.LerpHandler_Vector3 CameraLerper;
        public static Vector2 ZoomOrigin;
        public static Vector2 ZoomOriginDrawOffset;

        /// <summary>
        /// Fixed 4:3 and 3:4 targets, about 1.333 and 0.75.
        /// </summary>
        public static readonly float TargetGreaterAspectRatio = 4 / 3f;
        public static readonly float TargetLesserAspectRatio = 3 / 4f;

        public static Vector2 CamLeftRightInWorldSpace;
        public static Vector2 CamTopBottomInWorldSpace;

        public static int CurrentViewPort;
        public static int NumberOfUpdates;
    }
}
