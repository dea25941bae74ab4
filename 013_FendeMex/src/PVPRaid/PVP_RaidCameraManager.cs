/*
 * Static camera helpers built on the Pier screen origin's Y. The raid opens with the camera
 * hard-set at X -700 over the ocean, and a non-nemesis battle start lerps it to X 600.
 */
using System;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World;
using SEngine;

namespace FendeMex.PVPRaid
{
    class PVP_RaidCameraManager
    {
        internal static void SetCameraForStartOfPVPOnOcean()
        {
            Vector2 ScreenOrigin = ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier);

            CameraManager.HardSetCameraPosition(new Vector3(-700, ScreenOrigin.Y, 1f), false);

            MenuCameraManager.SetZoomOriginForMenu();
        }

        /// <summary>
        /// A nemesis battle leaves the camera where it is.
        /// </summary>
        internal static void SetCameraForStartOfBattle(Boolean IsNemesisBattle)
        {
            if (IsNemesisBattle == false)
            {
                Vector2 ScreenOrigin = ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier);

                MenuCameraManager.SetZoomOriginForMenu();


                StartLerpForCamearAfterSignInAndBoatGoesToPier();
            }

        }

        internal static void StartLerpForCamearAfterSignInAndBoatGoesToPier()
        {
            Vector2 ScreenOrigin = ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier);

            CameraManager.SetCameraPositionWithLerp(new Vector3(600, ScreenOrigin.Y, 1f), 0.1f, true);
        }

    }
}
