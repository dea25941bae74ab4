/*
 * Declares a class whose only member is an empty parameterless constructor; it keeps no state.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;

namespace FendeMex.LandBattles.LandBattleTutorial
{
    class LandBattleTutorialManager
    {


     





        public LandBattleTutorialManager()
        {
        
        }
    }
}
