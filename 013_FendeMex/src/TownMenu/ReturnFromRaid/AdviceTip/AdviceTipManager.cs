/*
 * Queues hint announcements for a player returning from a raid. It compares the number of units in
 * camp against two caps. The first is the number of deployable siege-tower troops, which only
 * counts after at least one land battle win. The second is the boat's built seats minus one. If
 * either cap is above the camp count, it queues a troop warning quoting the larger shortfall.
 * Separately, after a lost land battle it may queue one of two strategy hints, so one call can
 * queue zero, one or two messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.HeroInfo;
namespace FendeMex.TownMenu.ReturnFromRaid.AdviceTip
{
    class AdviceTipManager
    {
        internal static void CheckMessages(Player player)
        {
            bool UnderArmyCap = false;

            int N = 0;
            bool UnderRaidingPartyCap = false;
         
            // The army shortfall only counts once the player has won a land battle. For example, 6
            // deployable troops, 4 in camp and one win give N = 2.
            if (player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed() > player.playerarmy.getCurrentTotalUnitsInBaseCamp())
            {
                if(player.stats.LandBattlesWon>0)
                {
                    UnderArmyCap = true;
                    N = player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed() - player.playerarmy.getCurrentTotalUnitsInBaseCamp();
                }

               
               
            }
           
            // SeatsBuilt - 1 is compared with the camp count. For example, 5 seats and 2 in camp
            // give Using = 2, and N keeps the larger of the two shortfalls.
            if (player.boatdatamanager.GetMostRecentlySelectedBoatData().SeatsBuilt-1 > player.playerarmy.getCurrentTotalUnitsInBaseCamp())
            {
                UnderRaidingPartyCap = true;

                int Using = player.boatdatamanager.GetMostRecentlySelectedBoatData().SeatsBuilt - 1 - player.playerarmy.getCurrentTotalUnitsInBaseCamp();
                N = Math.Max(N, Using);

            }
            // The middle line names which caps were missed, and the last line quotes N, the bigger
            // shortfall.
            if(UnderArmyCap||UnderRaidingPartyCap)
            {
                List<string> TT = new List<string>();
                TT.Add("TROOP WARNING! YOU DON'T HAVE ENOUGH RECRUITS IN YOUR CAMP TO COMPLETE YOUR RAIDING PARTIES!");
                if(UnderArmyCap && UnderRaidingPartyCap)
                {
                    TT.Add("YOUR LAND BATTLE ARMY AND OCEAN RAIDING PARTY WILL BE AFFECTED!");
                }
                else if(UnderRaidingPartyCap)
                {
                    TT.Add("YOUR OCEAN RAIDING PARTY WILL BE AFFECTED!");
                }
                else
                {
                    TT.Add("YOUR LAND BATTLE ARMY WILL BE AFFECTED!");
                }
               

                TT.Add("GO TO THE TOWN AREA AND BUY " + N.ToString() + " MORE");
                
                MessageBase_GeneralAnnouncement RD = new MessageBase_GeneralAnnouncement(TT, "HINT!");
                MessageDisplaySystem.PendingMessages.AddNewmessage(RD, player);
            }

            // The first loss hint fires only when the lone land battle hero is
            // HEROTYPE.EricBloodaxe and fewer than two heroes can be deployed. Otherwise, the
            // quarters hint fires only while no hero quarters upgrade has been bought. If neither
            // holds, no loss hint is queued.
            if(Game1.IsPlayingLandBattle==true)
            {
                if(LandBattleLocationManager.PlayerLostGame)
                {
                    if(player.herostatusinfo.HeroesForLandBattles.Count==1 && player.herostatusinfo.HeroesForLandBattles[0]==(int)HEROTYPE.EricBloodaxe && player.siegetowerstatus.GetNumberOfHeroesThatCanBeDeployed()<2)
                    {
                        List<string> TT = new List<string>();
                        TT.Add("YOU JUST LOST A LAND BATTLE! MODIFY YOUR ARMY IN THE SIEGE TOWER!");
                        TT.Add("TAKE OUT STRONGER HEROES! AND INVEST IN UPGRADES");
                        MessageBase_GeneralAnnouncement RD = new MessageBase_GeneralAnnouncement(TT, "HINT!");
                        MessageDisplaySystem.PendingMessages.AddNewmessage(RD, player);
                    }
                    else if (player.siegetowerstatus.GetHeroQuartersUpgradePurchased() == 0)
                    {
                        List<string> TT = new List<string>();
                        TT.Add("YOU JUST LOST A LAND BATTLE!");
                        TT.Add("THE BEST STRATEGY IS TO BUY MORE HERO QUARTERS FOR YOUR SIEGE TOWER SO YOU CAN TAKE MORE HEROES INTO BATTLE");
                        TT.Add("YOU CAN UPGRADE OTHER THINGS TOO!");
                       
                        MessageBase_GeneralAnnouncement RD = new MessageBase_GeneralAnnouncement(TT, "HINT!");
                        MessageDisplaySystem.PendingMessages.AddNewmessage(RD, player);
                    }
                }
            }
        }

       
    }
}
