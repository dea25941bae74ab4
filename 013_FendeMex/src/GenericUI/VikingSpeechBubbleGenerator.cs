/*
 * Builds the speech bubble settings for viking characters. They use nine-slice pieces with 3-pixel
 * corners, 1-pixel stretchable edge and centre strips, and two pointer sprites for the bottom
 * corners, all at scale 2 with origin (3, 3), which matches the corner size. Each call returns a
 * new instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;

namespace FendeMex.GenericUI
{
    class VikingSpeechBubbleGenerator
    {
        internal static SpeechBubbleParams GetVikingsSpeechBubbleParams()
        {
            SpeechBubbleParams SBParams = null;
            SBParams = new SpeechBubbleParams
                (
                topleft : new Rectangle(0,111, 3,3), 
                topright : new Rectangle(35,111, 3,3),
                bottomleft : new Rectangle(0,122, 3,3),
                bottomright : new Rectangle(35,122, 3,3),
                topmiddle : new Rectangle(3,111, 1,3), 
                bottommiddle : new Rectangle(3,122,1,3),
                left : new Rectangle(0,114, 3,1),
                right : new Rectangle(35,114,3,1),
                centercenter : new Rectangle(3,114,1,1),
                bottomleftPointer : new Rectangle(5,124, 11,7),
                bottomrightPointer : new Rectangle(20,124,11,7),
                scale : 2f,
                origin : new Vector2(3, 3)
                );
   
            return SBParams;
        }
    }
}
