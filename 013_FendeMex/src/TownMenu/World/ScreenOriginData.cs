/*
 * Maps each town page to the camera origin where it is shown, and finds the page nearest to a
 * camera position. GetScreenOriginForThisScreenType recomputes DefaultY from the reference height
 * on every call and returns a fixed X for each page at that Y. GetNearestMenu measures
 * straight-line distance to five page origins through CheckThisState, which updates the closest
 * state and the shortest distance by reference.
 */
using System;
using  Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SEngine;

  

namespace FendeMex.TownMenu.World
{
    class ScreenOriginData
    {

        /// <summary>
        /// Written on each origin lookup, so it holds a value only after the first call;
        /// MenuPositionHandler compares camera Y against it.
        /// </summary>
        internal static float DefaultY;


        /// <summary>
        /// Only CampFire, BoatYard, Options, Pier and TownHub are candidates, so Vault is never
        /// returned. When distances are equal, the page checked first wins because the comparison
        /// is strict.
        /// </summary>
        internal static MenuState GetNearestMenu(Vector3 CurrentPosition)
        {


            Vector2 pos = new Vector2(CurrentPosition.X, CurrentPosition.Y);
            MenuState ClosestMenuState = MenuState.None;

            float Shortest = 1000000000f;

            CheckThisState(ref ClosestMenuState, MenuState.CampFire, pos, ref Shortest);
            CheckThisState(ref ClosestMenuState, MenuState.BoatYard, pos, ref Shortest);
            CheckThisState(ref ClosestMenuState, MenuState.Options, pos, ref Shortest);
            CheckThisState(ref ClosestMenuState, MenuState.Pier, pos, ref Shortest);
            CheckThisState(ref ClosestMenuState, MenuState.TownHub, pos, ref Shortest);

            return ClosestMenuState;



        }


        private static void CheckThisState(ref MenuState ClosestMenuState, MenuState menustatetoCheck, Vector2 CurrentMenuPosition, ref float Shortest)
        {
            Vector2 ScreenOriginForThisScreenType = GetScreenOriginForThisScreenType(menustatetoCheck);

            float test = Math.Abs((CurrentMenuPosition - ScreenOriginForThisScreenType).Length());

            if (test < Shortest)
            {
                // Stores the distance that was tested, so later pages
                // are compared against that figure.
                Shortest = test;

                ClosestMenuState = menustatetoCheck;
            }
        }





        internal static Vector2 GetScreenOriginForThisScreenType(MenuState targetscreen)
        {
            // Half the reference height upward, plus the 57-unit floor; for example, a reference
            // height of 768 gives -384 + 57 = -327.
            DefaultY = -SEngine.Sengine.ReferenceScreenRes.Y * 0.5f + SceneData.FloorHeight * SceneData.PixelScale;

            Vector2 ScreenOriginAdjustments = Vector2.Zero;

            switch (targetscreen)
            {

                case MenuState.CampFire:

                    ScreenOriginAdjustments = new Vector2(0, DefaultY);


                    break;
                case MenuState.BoatYard:

                    ScreenOriginAdjustments = new Vector2(2200, DefaultY);
                    break;

                case MenuState.Options:
                    ScreenOriginAdjustments = new Vector2(-3048, DefaultY);
                    break;

                case MenuState.Pier:
                    ScreenOriginAdjustments = new Vector2(4000, DefaultY);
                    break;



                    
                // Shares Pier's origin.
                case MenuState.PierAfterReturnFromBattle_UsedForSettingHeroLocationOnly:
                    ScreenOriginAdjustments = new Vector2(4000, DefaultY);
                    break;



                case MenuState.TownHub:
                    ScreenOriginAdjustments = new Vector2(-1450, DefaultY);
                    break;

                case MenuState.Title:
                    // The title sits below the pages, at X 0, by the reference height plus 400.
                    ScreenOriginAdjustments = new Vector2(0, -(SEngine.Sengine.ReferenceScreenRes.Y + 400) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
                    Vector2 title = new Vector2(0, - (SEngine.Sengine.ReferenceScreenRes.Y + 400));
                    ScreenOriginAdjustments = title;

                    break;

                case MenuState.Vault:

                    ScreenOriginAdjustments = new Vector2(-5320, DefaultY);
                    break;
                case MenuState.Valhalla:
                    ScreenOriginAdjustments = new Vector2(0, DefaultY);
                    break;



            }




            // States without a case, including every SetUp variant, return Vector2.Zero.
            return ScreenOriginAdjustments;



        }



    }
}
