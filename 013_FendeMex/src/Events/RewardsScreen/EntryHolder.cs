/*
 * Lays out one RewardEntry per rank reward and sorts them. It then works out how far the content
 * reaches past the visible screen height, and lets a drag scroll the entries within that range. A
 * gold translucent background stays fixed while the entries are drawn shifted by the drag offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using FendeMex.GenericUI;
using FendeMex.Network.Events;

namespace FendeMex.Events.RewardsScreen
{
   class EntryHolder
    {

        List<RewardEntry> rewardentrylist;

        /// <summary>
        /// How far the content extends past the screen, in scaled units. Zero or negative means
        /// everything fits and dragging is disabled.
        /// </summary>
        public float FullHeight_WithSCreenHeightRemoved;
        Vector2 DragOffset;

        GameObject BG;
        public Vector2 BGScale;
        public EntryHolder(Player player, EventReward reward)
        {
            // The horizontal centre shared by the background and every entry.
            float MiddleHoriz = 763;

            BG = new GameObject();
            BG.DrawRect = Game1.WHitePixelRect;
            BG.SetAllColours(ColourData.GoldTextColour);
            BG.SetAlpha(0.3f);
            // Puts the draw origin halfway across the source rect, so the stretched background
            // centres on MiddleHoriz.
            BG.DrawOrigin.X = 0.5f;

            BG.vLocation.X = MiddleHoriz;

            // The background is 20 units wider than an entry and 768 units tall.
            BGScale = new Vector2(RewardEntry.Width + 20, 768);

            rewardentrylist = new List<RewardEntry>();
            for(int i=0; i<reward.Rankrewards.Count; i++)
            {
                RewardEntry re = new RewardEntry(reward.Rankrewards[i], i, MiddleHoriz, true);
                rewardentrylist.Add(re);
            }

            // Reorders the entries in place through ref, using the rank rewards as the sort input.
            TokenReward.SortListOfRewardEntries(ref rewardentrylist, reward.Rankrewards);


            // The bottom of the content is the last sorted entry's Y plus its background height.
            // With no entries the field keeps its default of 0.
            if (rewardentrylist.Count>0)
            {
                FullHeight_WithSCreenHeightRemoved = rewardentrylist[rewardentrylist.Count - 1].Position.Y + rewardentrylist[rewardentrylist.Count - 1].BGScale.Y;
            }

            // Subtracts the visible height and then scales upward. For example, a content bottom
            // at 1200 with a visible height of 768 gives 432 before the multiplier. An empty list
            // ends up negative, so it never scrolls.
            FullHeight_WithSCreenHeightRemoved -= Sengine.ReferenceScreenRes.Y * Sengine.ScreenRationReductionMultiplier.Y;
            FullHeight_WithSCreenHeightRemoved *= Sengine.ScreenRatioUpwardsMultiplier.Y;
         

            DragOffset = Vector2.Zero;
        }

        public void UpdateEntryHolder(float DeltaTime, Player player)
        {
            // Only overflowing content scrolls. SpringDrag gets the drag state, this frame's
            // vertical drag, 100, the range -FullHeight to 0 and the current offset, and its
            // result is added to DragOffset.Y.
            if(FullHeight_WithSCreenHeightRemoved>0)
            {
                DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive,
                              player.player.touchinput.DragVectorThisFrame.Y, 100,
                               -FullHeight_WithSCreenHeightRemoved, 0, DragOffset.Y);
            }
           

            for(int i=0; i<rewardentrylist.Count; i++)
            {
                rewardentrylist[i].UpdateRewardEntry(DeltaTime);
            }
        }

        public void DrawEntryHolder(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            // The background uses Offset without DragOffset, so it stays still while the entries
            // move.
            BG.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, BGScale);

            for (int i=0; i<rewardentrylist.Count; i++)
            {
                rewardentrylist[i].DrawRewardEntry(pointspritebatch, Offset+DragOffset);
            }
        }
    }
}
