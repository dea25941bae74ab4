/*
 * Builds a column of party slots and reports which one is tapped. The constructor lists the local
 * player first, then each party member the friends list reports as a friend, then "INVITE"
 * placeholders up to PartyManagementManager.PartyCapacity, and stacks the slots 100 units apart.
 * Update and draw both add GridOrigin to the caller's offset. Both do nothing while
 * FlagSettings.BlockEventParties is set.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;
using FendeMex.Events.PartyManagement.PartyMember;
using FendeMex.Network.Social;

namespace FendeMex.Events.ClanManagement
{
    class PartyMemberGrid
    {

        Vector2 GridOrigin;

        /// <summary>
        /// Slots in display order; a slot's position in this list is the index
        /// UpdatePartyMemberGrid returns.
        /// </summary>
        List<PartyMemberDisplay> partymembers;

        public PartyMemberGrid(Player player, Vector2 _GridOrigin)
        {
            GridOrigin = _GridOrigin;

            partymembers = new List<PartyMemberDisplay>();

            // The local player always takes slot 0, and PartyActionManager treats index 0 as the
            // local player.
            PartyMemberDisplay playerpartyinfo = new PartyMemberDisplay(player.socialData.GetMainDisplayName(), true, player.party.PlayerIsPartyLeader, false);
            partymembers.Add(playerpartyinfo);

            for (int i = 0; i < player.party.partymembers.Count; i++)
            {
                bool IsFriend;
                playerpartyinfo = new PartyMemberDisplay(player.friendslist.FindThisFriendsUserName(player.party.partymembers[i].VikingUID, out IsFriend), false, player.party.partymembers[i].IsPartyLeader, false);

                // A member the lookup does not report as a friend gets no slot, so the list can
                // hold fewer rows than the party has members.
                if (IsFriend)
                {
                    partymembers.Add(playerpartyinfo);
                }
            }

            // Counting starts from the rows already added. With the player and one friend (2 rows)
            // and capacity 4, this adds INVITE rows at indexes 2 and 3; if the count already meets
            // capacity, nothing is added.
            for (int i = partymembers.Count; i < FendeMex.Events.PartyManagement.PartyManagementManager.PartyCapacity; i++)
            {
                playerpartyinfo = new PartyMemberDisplay("INVITE", false, false, true);
                partymembers.Add(playerpartyinfo);
            }

            for (int i = 0; i < partymembers.Count; i++)
            {
               
                // Rows sit 100 units apart below GridOrigin; for example, slot 3 sits at Y = 300.
                partymembers[i].Location.Y = i * 100;
            }
        }


        public int UpdatePartyMemberGrid(float DeltaTime, Player player, Vector2 Offset)
        {
            int IndexTapped = -1;

            if(!FlagSettings.BlockEventParties)
            {
                for (int i = 0; i < partymembers.Count; i++)
                {
                    // Every slot is updated even after a hit, so if more than one reports a tap,
                    // the highest index wins.
                    if (partymembers[i].UpdateClanMemberDisplay(GridOrigin + Offset, DeltaTime, player))
                    {
                        // A tap only counts while the grid is not slid sideways, so slots ignore
                        // taps while the action panel is out or still sliding.
                        if (Offset.X == 0)
                        {
                            IndexTapped = i;
                        }
                    }
                }
            }
            
            
            return IndexTapped;
        }

        public void DrawPartyMemberGrid(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if(!FlagSettings.BlockEventParties)
            {
                for (int i = 0; i < partymembers.Count; i++)
                {
                    partymembers[i].DrawClanMemberDisplay(pointspritebatch, GridOrigin + Offset);
                }
            }

        }

    }
}
