/*
 * Owns the boat moored at the pier and moves it along X. The boat stays still until SailAway
 * starts an accelerating departure to the right. While it is sailing, ReturnToPort brings it back
 * to its starting X with an eased glide. CheckTaps tests whether a release tap hit the boat's
 * screen box, and only counts taps once the camera's X origin has reached its target. Each frame
 * the movement step runs first, then the boat and its water splash update, and they are drawn in
 * that same order.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using FendeMex.VikingCharacters.CharacterManager;
using SEngine;
using SEngine.Input;
using SEngine.Text;
using FendeMex.TownMenu;
using FendeMex.Game.GameBoat;
using FendeMex.Boats;
using FendeMex.Game.GameBoat.WaterSplash;
using FendeMex.TownMenu.ShortCuts;

namespace FendeMex.TownMenu.Pier
{
    class PierBoatManager
    {
        public FendeMex.Boats.Boat boat;

        /// <summary>
        /// Departure speed in world units per second, eased towards 200 while the boat is leaving.
        /// </summary>
        float Speed;
        bool IsSailing;
        WaterSplashManager waterSplashManager;
        Player playerr;

        /// <summary>
        /// Set by ReturnToPort, but it only has an effect while IsSailing is true. Reaching the
        /// start point clears both flags.
        /// </summary>
        bool ReturningToPort;
        float BoatStartX;

        /// <summary>
        /// ReverseTimer ramps the return speed factor from 0 to 1 over half a second. HasTeleported
        /// lets the off-screen snap happen only once per return.
        /// </summary>
        float ReverseTimer;
        bool HasTeleported;


        public PierBoatManager(Player player )
        {
            playerr = player;
            IsSailing = false;

            PlayerBoatData playboatdata = player.GetMostRecentlySelectedBoatData();
            boat = new Boat(playboatdata);
            // Other code treats BoatPosition.X minus FullBoatLength as the boat's left end. The
            // moored boat therefore sits its full length plus 100 to the right of the pier origin,
            // at Y 40.
            boat.BoatPosition = TownMenu.World.ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier);
            boat.BoatPosition.Y = 40;
            boat.BoatPosition.X += boat.FullBoatLength;
            boat.BoatPosition.X += 100;
            ReturningToPort = false;


            waterSplashManager = new WaterSplashManager(boat, true);
            // While moored, the splash is forced into its stagnant loop.
            waterSplashManager.ForceAnimation(WaterSplashManager.ANIM_TYPE.STAGNANT_LOOP);

            // Remembered as the mooring point that the return journey eases back to.
            BoatStartX = boat.BoatPosition.X;
        }

        public void ZoomOutToShowStartOfRaid()
        {
            MenuCameraManager.ZoomOutForBoatLeavingForRaid(boat);
        }
        public void SailAway()
        {
            IsSailing = true;
            ReturningToPort = false;
        }
        public void ReturnToPort()
        {
            ReturningToPort = true;
            HasTeleported = false;
            ReverseTimer = 0;
            MenuCameraManager.GoToState(MenuState.Pier); 
        }
        public bool CheckTaps(TouchInput touchinput)
        {
            bool DidTap = false;

            if (Sengine.WorldOriginandScale.X == Sengine.TargetWorldOriginandScale.X)//no tapping while zooming/sailing away
            {
                // While the daily check-in shortcut is forcing a submenu, the boat counts as
                // tapped even without a touch, as long as the camera has settled.
                if (TownShortcut_OverrideManager.ForceOpenThisSubMenu == SHOPTYPE.DailyCheckIn)
                {
                    DidTap = true;
                }


                // A negative X in the first release-tap slot means no tap this frame.
                if (touchinput.ReleaseTapArray[0].X >= 0)
                {

                    Vector2 boatscreenpos = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(boat.BoatPosition);

                    // The hit box passed to the collision test is offset from the translated
                    // position by half the boat length and half its height. For a boat 400 long, X
                    // moves left by 200.
                    boatscreenpos.X -= boat.FullBoatLength * 0.5f;

                    // Height comes from the sail frame when the boat has one, otherwise from the
                    // first hull piece. It is then multiplied by the first hull piece's scale, so
                    // a 60 pixel sail at scale 4 gives 240.
                    int boatheight;
                    if (boat.sail != null)
                    {
                        boatheight = boat.sail.DrawRect.Height;
                    }
                    else
                    {
                        boatheight = boat.boatpieces[0].DrawRect.Height;
                    }
                    boatheight = (int)(boatheight * boat.boatpieces[0].scale);
                    boatscreenpos.Y -= boatheight * 0.5f;

                    DidTap = MathStuff.CheckPointCollision(true, boatscreenpos, 1, boat.FullBoatLength, boatheight, touchinput.ReleaseTapArray[0]);
                }
            }

            return DidTap;
        }

        public void UpdateBoatManager(float DeltaTime)
        {
            if (IsSailing)
            {
                if (ReturningToPort)
                {


                    // If the return overshoots to the left of the start, the boat is clamped back
                    // to the start.
                    if (boat.BoatPosition.X < BoatStartX)
                    {
                        boat.BoatPosition.X = BoatStartX;
                    }
                    else
                    {
                        // The ramp climbs at twice the frame time, so it reaches its cap of 1
                        // after half a second.
                        ReverseTimer += DeltaTime * 2;
                         
                        if (ReverseTimer > 1)
                        {
                            ReverseTimer = 1;
                        }
                        // Each frame removes distance × DeltaTime × ReverseTimer, so the boat
                        // slows as it nears the start. At full ramp and 60 fps, a boat 600 past
                        // the start moves 10 units.
                        boat.BoatPosition.X -= (boat.BoatPosition.X - BoatStartX) * DeltaTime * 1 *ReverseTimer;
                    }

                    if (!HasTeleported)
                    {
                        // Waits until the Z component of the world origin-and-scale has reached
                        // its target before the one-off snap.
                        if (Sengine.WorldOriginandScale.Z == Sengine.TargetWorldOriginandScale.Z)
                        {
                            Vector2 boatscreenpos = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(boat.BoatPosition - new Vector2(boat.FullBoatLength, 0));

                            // If the boat's left end is right of screen X 1024, the boat is moved
                            // left by that screen-space excess, so it comes back into view sooner.
                            if (boatscreenpos.X > 1024)
                            {
                                boat.BoatPosition.X -= (boatscreenpos.X - 1024);
                            }
                            HasTeleported = true;

                        }
                        
                    }
                    

                    // Within 3 units the boat snaps to the start and both sailing flags clear,
                    // returning it to the idle moored state.
                    if (Math.Abs(boat.BoatPosition.X - BoatStartX) < 3)
                    {
                        boat.BoatPosition.X = BoatStartX;
                        ReturningToPort = false;
                        IsSailing = false;
                    }
                }
                else
                {

                    // Limit scales movement down to zero between world X 4900 and 5100. At X 5000
                    // it is 0.5, and beyond 5100 the boat stops.
                    float Limit = 1;
                    float TransitionBegins = 196 * 25;
                    if (boat.BoatPosition.X > TransitionBegins)
                    {
                        float i = 200;
                        float AmountExtra = boat.BoatPosition.X - TransitionBegins;
                        if (AmountExtra > i)
                        {
                            Limit = 0;
                        }
                        else
                        {
                            Limit = 1 - AmountExtra / i;
                        }
                    }

                    float i2 = 200;
                    // Acceleration stops once Limit is 0. Otherwise the factor (200 - Speed) / 10
                    // is capped at 1, so Speed gains 20 per second up to 190, then gains in
                    // proportion to the remaining gap.
                    if (Limit > 0)
                    {
                        Speed += 20 * DeltaTime * Math.Min(1, (i2 - Speed) / 10);
                    }

                    boat.BoatPosition.X += Speed * DeltaTime * Limit;

                }
            }




            // Runs every frame, even while moored, so the boat's own animation and the splash keep
            // playing.
            boat.UpdateBoat(DeltaTime);

            waterSplashManager.UpdateWaterSplashManager(DeltaTime);
        }
        public void DrawBoatManager(SpriteBatch pointspritebatch )
        {
            boat.DrawBoat(pointspritebatch);
            waterSplashManager.DrawWaterSplashManager(pointspritebatch);
        }

    }
}
