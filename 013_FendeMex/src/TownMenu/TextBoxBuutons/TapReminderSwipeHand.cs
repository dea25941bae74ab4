/*
 * A GameObject subtype with a constructor, an update taking the frame delta and a draw taking a
 * SpriteBatch, matching TapReminder's call shape.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.TownAttackIcon;
using FendeMex.GenericUI;
using SEngine;
using SEngine.Localization;

namespace FendeMex.TownMenu.TextBoxBuutons
{
    class TapReminderSwipeHand : GameObject
    {
        public TapReminderSwipeHand()
        {

        }


        public void UpdateTapReminderSwipeHand(float DeltaTime)
        {
            
        }

        public void DrawTapReminderSwipeHand(SpriteBatch pointspritebatch)
        {

        }
    }
}
