/*
 * Turns a player's state into one comma-separated PVP string. Serializer only forwards to
 * StringGenerator, which picks the player's largest built boat, validates the army, and then
 * appends the boat, unit, stat and equipped-weapon fields in a fixed order.
 */
using System;
namespace FendeMex.CloudSerilazation
{
    class Serializer
    {
        internal static string SerializeDataForPVP(Player player)
        {
            string PVPString = StringGenerator.GeneratePVPString(player);
            return PVPString;
        }
    }

    class StringGenerator
    {

        internal static string GeneratePVPString(Player player)
        {
            //Return string will be .... Boat seat size, Boat type, num units, attack dmg, evade, critical, equipped weapon indexes
            String ReturnString = "";
            // Boats with no seats built are skipped. Because the test is >=, a later boat with an
            // equal seat count replaces an earlier one. If no boat has seats, the size stays 0 and
            // the type stays None.
            int MaxBoatSize = 0;
            Boats.BoatType Boattype = Boats.BoatType.None;

            for (int i = 0; i < player.boatdatamanager.playerboatdata.Length; i++)
            {
                if (player.boatdatamanager.playerboatdata[i].SeatsBuilt > 0)
                    if (player.boatdatamanager.playerboatdata[i].SeatsBuilt >= MaxBoatSize)
                    {
                        Boattype = player.boatdatamanager.playerboatdata[i].ThisBoatType;
                        MaxBoatSize = player.boatdatamanager.playerboatdata[i].SeatsBuilt;
                    }
            }
            player.playerarmy.VallidateArmy(player);
            int UnitsInBaseCamp = player.playerarmy.getCurrentTotalUnitsInBaseCamp();
            //20,2,5,321,54,12,0#

            ReturnString += MaxBoatSize + ",";
            ReturnString += (int)Boattype + ",";
            // Units are capped by seat count: with 7 units in camp and a 5-seat boat, this writes
            // 5.
            ReturnString += Math.Min(UnitsInBaseCamp, MaxBoatSize) + ",";
            ReturnString += player.playerarmy.armyinBoat.PrimaryUnit.AttackDmg + ",";
            ReturnString += player.playerarmy.armyinBoat.PrimaryUnit.Evade + ",";
            ReturnString += player.playerarmy.armyinBoat.PrimaryUnit.Critical + ",";

            // Each index is followed by ',' except the last, which gets '#'. An empty list adds
            // neither, and a null entry adds only its separator.
            for (int i = 0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
            {
                ReturnString += player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i]?.ToString();
                if (i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count - 1)
                    ReturnString += ",";
                else
                    ReturnString += "#";
            }

            return ReturnString;
        }

    }
}
