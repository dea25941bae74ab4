/*
 * A type with only an empty parameterless constructor; it holds no fields and defines no other
 * members.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Network;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;

namespace FendeMex.TownMenu.MessageDisplay.PVP_RemoteGame
{
   internal class NemesisDisplayManager
    {
       public NemesisDisplayManager()
       {
           
       }


      
       
    }
}
