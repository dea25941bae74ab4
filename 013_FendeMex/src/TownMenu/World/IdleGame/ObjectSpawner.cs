/*
 * Picks a random spawn point for idle-game objects. One of eight equally likely cases chooses a
 * menu screen, ScreenOriginData supplies that screen's origin, and X is jittered by up to 480
 * either way. CampFire appears in two of the eight cases, so it gets 2/8 of spawns and each other
 * screen gets 1/8.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
 

namespace FendeMex.TownMenu.World.IdleGame
{
    internal class ObjectSpawner
    {
        internal static Vector2 GetObjectPosition()
        {
            Vector2 pos = Vector2.Zero;

            MenuState menu = MenuState.None;

            int Range = 8;
            // Next(0, 8) yields 0 to 7, one value per case below, so the None default set above
            // never reaches the lookup.
            int i = Game1.Rnd.Next(0, Range);

            switch (i)
            {
                case 0:
                    {
                        menu = MenuState.CampFire;

                     
                        break;
                    }
                case 1:
                    {
                        menu = MenuState.BoatYard;
                        break;
                    }
                case 2:
                    {
                        menu = MenuState.Options;

                       
                        break;
                    }
                case 3:
                    {
                        menu = MenuState.Pier;
                         
                        break;
                    }
                case 4:
                    {
                        menu = MenuState.Recruitment;
                        break;
                    }
                case 5:
                    {
                        menu = MenuState.CampFire;


                        break;
                    }
                case 6:
                    {
                        menu = MenuState.TownHub;

                      
                        break;
                    }
                case 7:
                    {
                        menu = MenuState.Vault;

                        break;
                    }
            }

            pos = ScreenOriginData.GetScreenOriginForThisScreenType(menu);
            // Only X is randomised; Y is the screen origin's Y, which BucketObject later
            // overwrites with 0.
            pos.X += SEngine.MathStuff.getRandomFloat(-480f, 480f, Game1.Rnd);

            return pos;
        }



    }
}
