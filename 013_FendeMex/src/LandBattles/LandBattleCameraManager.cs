/*
 * Moves the land-battle camera between its default framing and a raised framing that leaves room
 * for the button list at the bottom of the screen. The blend is driven by a 0..1 lerp value. The
 * constructor hard-sets the camera and precomputes the default camera Y and zoom origin, plus how
 * far each must move for the raised framing. PlayerStartedRun chooses how the lerp is set up for
 * the current stage. UpdateCameraManager runs every frame and writes default + difference × lerp
 * value into the engine's world origin and the zoom origin.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World;

namespace FendeMex.LandBattles
{
    class LandBattleCameraManager
    {


        LerpHandler_Float LerperForZoom;

        float XPosition;


        float WorldScaleZ;


        LerpHandler_Float lerper;



        Vector2 StandardZoomOrigin;
        Vector2 ZoomOriginDiffForSHowingButtons;


        float DefaultCameraY;
        float CameraYDiffForShowingButtons;



        /// <summary>
        /// Makes the next UpdateCameraManager call apply the camera values even when the lerp has
        /// already reached its target.
        /// </summary>
        bool ForceUpdateToCamera;

        public LandBattleCameraManager()
        {

            ForceUpdateToCamera = false;
            XPosition = 0f;



            CameraManager.HardSetCameraPosition(new Vector3(XPosition, ScreenOriginData.DefaultY, 1),false);

            float MenuListHeight = 64;

            // Negative half the reference screen height, plus the 64-unit menu list scaled by the
            // pixel scale.
            float ButtonsAreaHeightFromBottomOfScreenToTopOfList = -Sengine.ReferenceScreenRes.Y * 0.5f + (MenuListHeight) * SceneData.PixelScale;


            DefaultCameraY = ScreenOriginData.DefaultY;
            // Stored as an offset from the default Y, so a lerp value of 0 gives the default
            // framing and 1 gives the framing with buttons shown.
            CameraYDiffForShowingButtons = ButtonsAreaHeightFromBottomOfScreenToTopOfList - DefaultCameraY;


            StandardZoomOrigin = new Vector2(512, Sengine.ReferenceScreenRes.Y - SceneData.FloorHeight * SceneData.PixelScale);
            Vector2 CenterWithoutMenu = Vector2.Zero;



            // 3 × 256 − 64 × 3 = 768 − 192 = 576, so the raised zoom origin is (512, 576).
            float ListTop = 3 * 256 - MenuListHeight * 3;

            CenterWithoutMenu.Y = ListTop;
            CenterWithoutMenu.X = 512;



            // X is 512 in both origins, so only the Y part of this difference is non-zero.
            ZoomOriginDiffForSHowingButtons = CenterWithoutMenu - StandardZoomOrigin;


            MenuCameraManager.SetZoomOriginForMenu();



            LerperForZoom = new LerpHandler_Float();




            WorldScaleZ = 1f;


            lerper = new LerpHandler_Float();





        }


        public void PlayerStartedRun(Player player)
        {

            if (player.stats.LandBattlesWon == 0)
            {
                // For a player with no land-battle wins, stage 1 gets one lerp setup and later
                // stages get another; stage 0 sets nothing here.
                if (LandBattleLocationManager.CurrentStageInLandBattle == 1)
                {
                    lerper.SetLerp(true, 0, 1, 1, false);
                }

                else if (LandBattleLocationManager.CurrentStageInLandBattle > 1)
                {
                    // Later stages force an update, so the camera values are written even if the
                    // lerp starts already at its target.
                    ForceUpdateToCamera = true;
                    lerper.SetLerp(true, 1, 1, 3, false);
                }


            }
            else
            {




                // For a player with at least one win, stage 0 gets the first setup and every other
                // stage the forced one.
                if (LandBattleLocationManager.CurrentStageInLandBattle == 0)
                {
                    lerper.SetLerp(true, 0, 1, 1, false);
                }
                else
                {
                    ForceUpdateToCamera = true;
                    lerper.SetLerp(true, 1, 1, 3, false);
                }



            }
        


        }









        public void UpdateCameraManager(float DeltaTIme)
        {

            // Once the lerp is settled and no update is forced, the camera is left untouched. This
            // lets other code move the camera freely.
            if(lerper.Value != lerper.TargetValue || ForceUpdateToCamera)
            {

                ForceUpdateToCamera = false;

                // Elapsed time is scaled by 0.1 before it reaches the lerp.
                lerper.UpdateLerpHandler(DeltaTIme * 0.1f);



                // Both the current and target world origin Y are set, so the engine has nothing
                // left to ease toward. For example, a lerp value of 0.5 places the camera halfway
                // between the default and raised Y.
                Sengine.WorldOriginandScale.Y = DefaultCameraY + CameraYDiffForShowingButtons * lerper.Value;
                Sengine.TargetWorldOriginandScale.Y = DefaultCameraY + CameraYDiffForShowingButtons * lerper.Value;

                CameraManager.SetZoomOriginToExactLocation(StandardZoomOrigin + ZoomOriginDiffForSHowingButtons * lerper.Value);

            }





        }
    }
}
