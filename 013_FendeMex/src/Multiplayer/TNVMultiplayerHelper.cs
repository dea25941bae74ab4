/*
 * Declares a class whose only member is an empty constructor.
 */
namespace FendeMex.Multiplayer
{
    class TNVMultiplayerHelper
    {
        
        public TNVMultiplayerHelper()
        {
            
        }
    }
}
