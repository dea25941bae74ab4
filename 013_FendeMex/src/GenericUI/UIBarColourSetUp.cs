/*
 * Gives a UI_Bar a fixed set of five RGB colours through its SetUpColours method, so bars that use
 * it share one colour scheme.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.GenericUI
{
    class UIBarColourSetUp
    {

        internal static void SetColoursForBar(ref UI_Bar uibar)
        {
            uibar.SetUpColours(new Vector3(0.1764706f, 0.1568627f, 0.1215686f),
                    new Vector3(0.1960784f, 0.1764706f, 0.1372549f),
                    new Vector3(0.4823529f,0.3882353f,0.2941176f),
                    new Vector3(0.5725490f, 0.4823529f, 0.3960784f), 
                    new Vector3(0.3882353f,0.3058824f,0.2235294f));
        }
    }
}
