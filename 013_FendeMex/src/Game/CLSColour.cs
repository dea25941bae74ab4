/*
 * Game object whose update passes each frame's elapsed time to UpdateColours.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Game
{
    class CLSColour:SEngine.GameObject
    {
        
        public void UpdateCLSColour(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }



    }
}
