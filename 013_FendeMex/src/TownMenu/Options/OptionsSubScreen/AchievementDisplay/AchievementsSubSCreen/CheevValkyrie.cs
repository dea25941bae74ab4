/*
 * Wraps a ValkyrieWithTextBox that speaks an achievement's description, forwarding update, draw
 * and fly-off calls to it. The text is fixed at construction, so the achievement page builds a new
 * instance whenever the claim state changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.Tutorial;
using PixelCharacter.Speech;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.AchievementsSubSCreen
{
    class CheevValkyrie
    {

        Game.Tutorial.ValkyrieWithTextBox valkyriewithtest;


        public CheevValkyrie(int IndexOfAchievement, Player player,bool CanClaimReward)
        {
            // The description is computed once here from the player's status and the
            // CanClaimReward flag.
            valkyriewithtest = new ValkyrieWithTextBox(CheeveDescription.GetDescription(IndexOfAchievement, player,CanClaimReward), new Vector2(100, 900), new Vector2(200, 500), SpeechDirection.Up, new Vector2(100, 0), false);
        }

        public void Exit()
        {
            valkyriewithtest.FlyOff();
        }
    
        public void UpdateCheevValkyrie(float DeltaTime)
        {
            valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);
        }
    
        public void DrawCheevValkyrie(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch, Offset,true);
        }
        

    }
}
