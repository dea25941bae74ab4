/*
 * Applies the result of a PvP battle that another player fought against this player, then shows
 * it. When the remote player won or the result is a nemesis loss, the constructor moves one
 * resource in the player's inventory and records the counts before and after. On a plain defeat it
 * also uploads the smash reset with that resource's _BattlesLost order. It then builds a display
 * fed with the loot type, amount and counts. The owner calls UpodatePVP_RemoteGameManager and
 * DrawPVP_RemoteGameManager each frame and leaves once IsReadyToExit becomes true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.LootUsage;
using FendeMex.Network;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.TownMenu.MessageDisplay.PVP_RemoteGame
{
    internal class PVP_RemoteGameManager
    {
        /// <summary>
        /// Amount moved. It starts as the result's NumberStolen and, on a plain defeat, is replaced
        /// by the opponent's GetCount result.
        /// </summary>
        int TakenVal;
        /// <summary>
        /// Resource count read before and after the inventory change. Both stay 0 if the order
        /// matches none of the five resources.
        /// </summary>
        int OldCount;
        int NewCount;

        bool RemotePlayerBeatThisLocalPlayer;
        public bool IsReadyToExit = false;

       RemoteVictoryAgainstYouDisplayManager winmanager;

        public PVP_RemoteGameManager(Player player,  Message_PVPGameResult pvpresult, PersistentNetworkManager persistentnetworkmanager)
        {

          RemotePlayerBeatThisLocalPlayer = pvpresult.WasVictory;

          bool WasNemesisLoss = false;
          if (pvpresult.WasNemesisLoss)
          {
              WasNemesisLoss = true;
          }

            
            // Nothing changes unless the remote player won or this is a nemesis loss.
            if(pvpresult.WasVictory || pvpresult.WasNemesisLoss)
            {
                // Arguments for the upload below: a single -1 entry and a single order, which the
                // matching resource branch fills in.
                int[] smashit = new int[1];
                smashit[0] = -1;
                PVP_INVENTORYORDER[] Starts = new PVP_INVENTORYORDER[1];
               player.livestats.TryToResetServerBattleCounts = true;
            
                // The result carries the order as an int. Each resource accepts both its plain and
                // its _BattlesLost value, and Starts[0] is always set to the _BattlesLost value.
                // If nothing matches, Starts[0] keeps the enum's default value and the inventory
                // is untouched.
                PVP_INVENTORYORDER CastedOrder = (PVP_INVENTORYORDER)(pvpresult.PVP_INVENTORYORDER_CastToInt); 
                TakenVal = pvpresult.NumberStolen;


                bool UseTickets = true;
                // On a plain defeat, GetCount receives the current count and NumberStolen and
                // decides how much is taken, and that amount is spent. On a nemesis loss,
                // NumberStolen is given to the player instead. Example: with 300 gold and
                // NumberStolen 40 in a nemesis loss, OldCount is 300 and NewCount is 340 if the
                // full 40 is added. Gold is the only branch that uses SpendGold and passes true as
                // GetCount's last argument.
                if(CastedOrder == PVP_INVENTORYORDER.Gold_BattlesLost || CastedOrder == PVP_INVENTORYORDER.Gold)
                {
                   
                    OldCount = player.inventory.GetItemCount(LootType.Gold);
                    if (!WasNemesisLoss)
                    {
                        TakenVal = OponentManager.currentoponent.GetCount(player.inventory.GetItemCount(LootType.Gold), pvpresult.NumberStolen, UseTickets, true);
                        player.inventory.SpendGold(TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.LocationOfSpend.PVPLoss);
                    }
                    else
                    {
                        player.inventory.GiveLootToPlayer(LootType.Gold, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.PCSource.Soft_PVP_Battle);
                    }
                  

                       NewCount = player.inventory.GetItemCount(LootType.Gold);
                        
                        Starts[0] = PVP_INVENTORYORDER.Gold_BattlesLost;
                  
                }
                // Cloth, Nails, Rope and Wood follow the same steps, using SpendLoot.
                if(CastedOrder == PVP_INVENTORYORDER.Cloth || CastedOrder == PVP_INVENTORYORDER.Cloth_BattlesLost)
                {
                    OldCount = player.inventory.GetItemCount(LootType.Cloth);
                    if (!WasNemesisLoss)
                    {
                        TakenVal = OponentManager.currentoponent.GetCount(player.inventory.GetItemCount(LootType.Cloth), pvpresult.NumberStolen, UseTickets, false);
                        player.inventory.SpendLoot(LootType.Cloth, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.LocationOfSpend.PVPLoss);
                    }
                    else
                    {
                        player.inventory.GiveLootToPlayer(LootType.Cloth, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.PCSource.Soft_PVP_Battle);
                    }

                    NewCount = player.inventory.GetItemCount(LootType.Cloth);
                   
                    Starts[0] = PVP_INVENTORYORDER.Cloth_BattlesLost;
                   
                }
                if(CastedOrder == PVP_INVENTORYORDER.Nails || CastedOrder == PVP_INVENTORYORDER.Nails_BattlesLost)
                {
                    OldCount = player.inventory.GetItemCount(LootType.Nails);
                    if (!WasNemesisLoss)
                    {
                        TakenVal = OponentManager.currentoponent.GetCount(player.inventory.GetItemCount(LootType.Nails), pvpresult.NumberStolen, UseTickets, false);
                        player.inventory.SpendLoot(LootType.Nails, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.LocationOfSpend.PVPLoss);
                    }
                    else
                    {
                        player.inventory.GiveLootToPlayer(LootType.Nails, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.PCSource.Soft_PVP_Battle);
                    }

                    NewCount = player.inventory.GetItemCount(LootType.Nails);
                    
                    Starts[0] = PVP_INVENTORYORDER.Nails_BattlesLost;
                   
                }

                if(CastedOrder == PVP_INVENTORYORDER.Rope || CastedOrder == PVP_INVENTORYORDER.Rope_BattlesLost)
                {
                    OldCount = player.inventory.GetItemCount(LootType.Rope);
                    if (!WasNemesisLoss)
                    {
                        TakenVal = OponentManager.currentoponent.GetCount(player.inventory.GetItemCount(LootType.Rope), pvpresult.NumberStolen, UseTickets, false);
                        player.inventory.SpendLoot(LootType.Rope, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.LocationOfSpend.PVPLoss);
                    }
                    else
                    {
                        player.inventory.GiveLootToPlayer(LootType.Rope, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.PCSource.Soft_PVP_Battle);
                    }
                    NewCount = player.inventory.GetItemCount(LootType.Rope);
                   
                    Starts[0] = PVP_INVENTORYORDER.Rope_BattlesLost;
                    
                }
                if(CastedOrder == PVP_INVENTORYORDER.Wood || CastedOrder == PVP_INVENTORYORDER.Wood_BattlesLost)
                {
                    OldCount = player.inventory.GetItemCount(LootType.Wood);
                    if (!WasNemesisLoss)
                    {
                        TakenVal = OponentManager.currentoponent.GetCount(player.inventory.GetItemCount(LootType.Wood), pvpresult.NumberStolen, UseTickets, false);
                        player.inventory.SpendLoot(LootType.Wood, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.LocationOfSpend.PVPLoss);
                    }
                    else
                    {
                        player.inventory.GiveLootToPlayer(LootType.Wood, TakenVal, player.pvp_ticketsystem, Annalytics.gpgs.PCSource.Soft_PVP_Battle);
                    }
                  
                    NewCount = player.inventory.GetItemCount(LootType.Wood);
                    
                    Starts[0] = PVP_INVENTORYORDER.Wood_BattlesLost;
                }

                // Only a plain defeat uploads the reset; a nemesis loss changes the inventory but
                // sends nothing.
                if(!WasNemesisLoss)
                {
                    persistentnetworkmanager.networkpvpManager.UpdloadPVPSmashReset(smashit, Starts, player);
                }
              
            }
               
            // RemotePlayerBeatThisLocalPlayer holds the same WasVictory flag, so the display is
            // built in exactly the cases handled above.
            if(RemotePlayerBeatThisLocalPlayer || pvpresult.WasNemesisLoss)
            {
                winmanager = new RemoteVictoryAgainstYouDisplayManager(PVP_SeralizationHandler.GetPVP_INVENTORYORDERToLootType((PVP_INVENTORYORDER)pvpresult.PVP_INVENTORYORDER_CastToInt),
                    TakenVal, NewCount, OldCount, pvpresult.DisplayNameOfAttacker, pvpresult.NameOfAlly, pvpresult.WasNemesisLoss);
            }
              


        }

        /// <summary>
        /// IsReadyToExit copies the display's return value each frame. When no display was built,
        /// it keeps its starting value of false.
        /// </summary>
        public void UpodatePVP_RemoteGameManager(float DeltaTime, Player player)
        {
            if(winmanager !=null)
            {
                IsReadyToExit =  winmanager.UpdateRemoteVictoryAgainstYouDisplayManager(DeltaTime, player);
            }
          
        }
        public void DrawPVP_RemoteGameManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if(winmanager!=null)
            {
                winmanager.DrawRemoteVictoryAgainstYouDisplayManager(pointspritebatch, Offset);
            }
        }
    }
}
