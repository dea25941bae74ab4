using FendeMex.TownMenu.AvatarData;
using FendeMex.TownMenu.AvatarData.Display;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.AvatarData;

namespace FendeMex.TownMenu.MessageDisplay
{
   internal class MessageAvatarManager
    {
       public MessageAvatarManager()
        {
        }
    }
}
