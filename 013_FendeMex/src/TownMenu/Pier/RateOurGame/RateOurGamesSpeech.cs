/*
 * Returns the pier guy's rate-game lines by index and advances the caller's index through ref,
 * flagging the line that opens the rating panel and the line that is last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using SEngine.Text;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Pier.RateOurGame
{
    class RateOurGamesSpeech
    {

        


        /// <summary>
        /// Index 1 sets BringOnPanel and index 2 sets IsLastString. Any other index returns a
        /// single space with both flags false, and the index is still incremented.
        /// </summary>
        public string GetNextString(ref int StringID , out bool BringOnPanel, out bool IsLastString)
        {
            string Returning = " ";
            IsLastString = false;

            BringOnPanel = false;
            switch (StringID)
            {
                case 0:
                    Returning = "OK, It Says:~~THANK YOU FOR PLAYING THIS GAME, IT WOULD BE AMAZING IF YOU COULD TAKE A MOMENT TO TELL THE WORLD WHAT YOU THINK OF IT~~Do you have any Idea what it means?";
                    break;
                case 1:
                    Returning = "Oh my!~~As if that letter wasn't weird enough! What in ragnar is that thing!?~~Look Up There in the sky!? I don't know what it is, can you investigate it for me?! It makes me feel a little uneasy, whatever it is!";
                    BringOnPanel = true;
                    break;
                case 2:
                    Returning = "Thank goodness it's gone! now we can get back to rebuilding our empire without any more interruptions!~~That is the last time I will act as a mail delivery service for those people in the tunnel of time!";
                    IsLastString = true;
                    break;
            }

            StringID++;
            return Returning;
        }
    }
}
