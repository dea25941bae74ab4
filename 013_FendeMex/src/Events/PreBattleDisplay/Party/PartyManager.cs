/*
 * Takes an event ID and a player, but its constructor, update and draw methods have empty bodies,
 * so it keeps no state and draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.Events.PreBattleDisplay.Status;
using FendeMex.Events;
using FendeMex.Events.PreBattleDisplay;
using FendeMex.Network;
using FendeMex.Game;

namespace FendeMex.Events.PreBattleDisplay.Party
{
    class PartyManager
    {






        public PartyManager(int EventID, Player player)
        {

        }

        public void UpdatePartyManager()
        {

        }

        public void DrawPartyManager()
        {

        }






    }

}
