/*
 * A type with only an empty constructor; it holds no state and has no behaviour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.MessageDisplay
{
   internal class MessageAvatarManager
    {
       public MessageAvatarManager()
        {
        }
    }
}
