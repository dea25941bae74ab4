/*
 * Applies a nemesis loss at construction. It picks a loot type at random, removes the opponent's
 * share of the player's count of it, and records the type, OriginalCount and NewCount for the HUD.
 * It then queues a Message_PVPGameResult to the opponent, adds a local nemesis result and saves
 * the player, so each construction repeats all of these effects.
 */
using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;
using Spring.Comms;
using FendeMex.PVPRaid.Oponent;
using FendeMex.LootUsage;
using FendeMex.Network.Messages.MessageTypes;
using Newtonsoft.Json;

namespace FendeMex.PVPRaid.BattleScreen.NemesisBattle
{
    class NemesisInventoryManager
    {
        public LootType loottypetaken;
        public int OriginalCount;
        public int NewCount;
        public NemesisInventoryManager(Player player)
        {
            int NumberStolen = Game1.PVPPercentX4 / 4;
            LootType loottype;
            // Next(0, 6) yields 0 to 5: values 0 to 3 are cast straight to LootType, and 4 or 5
            // map to Gold, so Gold has at least two chances in six.
            int loottyperand = Game1.Rnd.Next(0, 6);

            if (loottyperand < 4)
            {
                loottype = (LootType)loottyperand;
            }
            else
            {
                loottype = LootType.Gold;
            }
            PVP_INVENTORYORDER GainORder = PVP_SeralizationHandler.GetLootTypeToPVP_INVENTORYORDER(loottype);
          

            this.OriginalCount = player.inventory.GetItemCount(loottype);
            // The amount taken comes from CurrentOponent.GetCount on the current count; e.g. 300
            // wood at a 10% rate gives 30, and NewCount is then 270.
            int NumberAttackerGets = OponentManager.currentoponent.GetCount(player.inventory.GetItemCount(loottype), 0,false, (loottype   == LootType.Gold));
            this.NewCount = this.OriginalCount - NumberAttackerGets;

            // The loss is applied to the inventory as a negative change.
            player.inventory.NemesisBattleOver(loottype, -NumberAttackerGets);
           
            Message_PVPGameResult OpponentResulttToServer = new Message_PVPGameResult();
            OpponentResulttToServer.WasNemesisLoss = true;

            // With no PVP heroes, the message carries hero ID 0.
            if (player.herostatusinfo.HeroesForPVP.Count > 0)
            {
                OpponentResulttToServer.MainHeroID = player.herostatusinfo.HeroesForPVP[0];
            }
            else
            {
                OpponentResulttToServer.MainHeroID = 0;
            }
            OpponentResulttToServer.DisplayNameOfAttacker = player.socialData.GetMainDisplayName();
            bool t;
            OpponentResulttToServer.UIDOfAttacker = player.socialData.GetThisUID(SocialType.Facebook, out t);
            OpponentResulttToServer.NumberStolen = NumberAttackerGets;
            OpponentResulttToServer.NameOfAlly = player.playerpvpinfo.AllyName;
            OpponentResulttToServer.PVP_INVENTORYORDER_CastToInt = (int)GainORder;
            // The result is addressed to the opponent's Viking_UID, then recorded locally as a
            // nemesis result before the player is saved.
            player.playermessagemanager.AddNewMessageToSend(OpponentResulttToServer, OponentManager.currentoponent.Viking_UID, SocialType.Facebook);
            player.playerpvpinfo.AddLocalNemesisResult(OponentManager.currentoponent.Viking_UID, OponentManager.currentoponent.DisplayName);
            player.SaveThisPlayer(false, false);
            this.loottypetaken = loottype;
        }
    }
}
