/*
 * Shows the page used when there is no event. It holds one ValkyrieWithTextBox, built once in the
 * constructor with a fixed message. UpdateBoEventPage and DrawBoEventPage forward each frame's
 * update and draw to it. The character keeps no other state here, so the page needs only those two
 * calls each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelCharacter;
using FendeMex.Events.PreBattleDisplay;
using FendeMex.GenericUI;
using FendeMex.Game.Tutorial;

namespace FendeMex.Events.PreBattleDisplay.NoEventPage
{
    class NoEventPageManager
    {

        

        ValkyrieWithTextBox hintValkyrie;


        public NoEventPageManager()
        {

            hintValkyrie = new ValkyrieWithTextBox("THERE IS NO EVENT RIGHT NOW... NOT IN THE PAST THE PRESENT OR THE FUTURE!! ESSENTIALLY THERE IS NOTHING... ARE YOU EVEN HERE? WE WILL CONTINUE TO ASK THE INTERNET GODS FOR AN UPDATE ON THIS ISSUE.", new Vector2(800, 1200), new Vector2(100, 200), PixelCharacter.Speech.SpeechDirection.Left, new Vector2(100, 0), false);


        }



        public void UpdateBoEventPage(float DeltaTime)
        {
            hintValkyrie.UpdateValkyrieWithTextBox(DeltaTime);
        }


        public void DrawBoEventPage(SpriteBatch pointspritebatch)
        {
            hintValkyrie.DrawValkyrieWithTextBox(pointspritebatch);
        }
    }

}
