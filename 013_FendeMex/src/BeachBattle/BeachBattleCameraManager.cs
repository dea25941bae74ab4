/*
 * Static camera moves for the beach battle, each given as a target X, Y and scale plus a lerp rate
 * for CameraManager.
 */
using Microsoft.Xna.Framework;
using FendeMex.TownMenu.World;
using FendeMex.TownMenu;
using SEngine;

namespace FendeMex.BeachBattle
{
    class BeachBattleCameraManager
    {
        internal static void SetCameraAtStartOfBoatArrival()
        {
            Vector2 origin = ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier);

            // Starts left of the pier origin at scale 0.75, then glides to X 0 at scale 1.
            CameraManager.HardSetCameraPosition(new Vector3(-200f, origin.Y, 0.75f));
            CameraManager.SetCameraPositionWithLerp(new Vector3(0f, origin.Y, 1f), .1f);
            MenuCameraManager.SetZoomOriginForMenu();
        }

        internal static void ZoomInToShowNewHero()
        {

            // Raises the scale to 1.4 at the current target origin. ZoomOutFromShowingNewHero
            // brings it back to 1.
            CameraManager.SetCameraPositionWithLerp(new Vector3(SEngine.Sengine.TargetWorldOriginandScale.X, SEngine.Sengine.TargetWorldOriginandScale.Y, 1.4f), 1f);
        }
        internal static void ZoomOutFromShowingNewHero()
        {

            CameraManager.SetCameraPositionWithLerp(new Vector3(SEngine.Sengine.TargetWorldOriginandScale.X, SEngine.Sengine.TargetWorldOriginandScale.Y, 1f), 1f);
        }

        internal static void BeginPanOverBattleField(bool BarricadeIsActive)
        {
            float PanLerpSpeed = 0.2f;
            // An active barricade pans four times faster.
            if(BarricadeIsActive)
            {
                PanLerpSpeed = 0.8f;
            }
            CameraManager.SetCameraPositionWithLerp(new Vector3(400f, SEngine.Sengine.TargetWorldOriginandScale.Y, SEngine.Sengine.TargetWorldOriginandScale.Z), PanLerpSpeed);
        }

        internal static void BeginPanBAckToBoat()
        {
            // BeachBattleManager lets the boat exit only once the world origin X has dropped below
            // 20 along this pan.
            CameraManager.SetCameraPositionWithLerp(new Vector3(-100f, SEngine.Sengine.TargetWorldOriginandScale.Y, SEngine.Sengine.TargetWorldOriginandScale.Z), 0.2f);
        }
    }
}
