/*
 * Text panel telling the player that another player took loot from them in a raid, or lost loot to
 * them as their nemesis. The constructor builds up to three heading lines and a counter that runs
 * from the old item count to the new one. UpdateLootTextManager waits 0.7 s, advances the counter,
 * and returns true once the player taps. DrawLootTextManager draws the headings at y 150, 180 and
 * 210 and the remaining count at y 500, all moved by the caller's offset.
 */
using SEngine;
using SEngine.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.LootUsage;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MessageDisplay.PVP_RemoteGame
{
    internal class LootTextManager:GameObject
    {
        string TopText;
        string TextTwo;
        bool UseTextThree;
        string TextThree;
        NumberLerp numberlerp;
        float TimerBeforeLerpStart;
        string ThirdString;

        /// <summary>
        /// Set when the counter reaches its target or a tap skips to it; on its own it does not end
        /// the panel.
        /// </summary>
        public bool IsDone = false;
        public LootTextManager(LootType loottype, int LootCountTaken, int NewCount, int  OldCount, string opponentName, string AllyName, bool IsNemesisLoss)
        {
            ForceDone = false;
            IsDone = false;

            // With an ally and no nemesis loss, the top line names both players. Otherwise only
            // the opponent's name is used, and an empty name becomes "Not Signed in".
            if(!string.IsNullOrEmpty(AllyName) && !IsNemesisLoss)
            {
                TopText = opponentName + " with "+ AllyName +" As An Ally";
            }
            else
            {
                TopText = opponentName;
                if (string.IsNullOrEmpty(TopText))
                {
                    TopText = "Not Signed in";
                }
            }
            UseTextThree = false;
            // A nemesis loss is worded as loot the opponent lost to the player and adds a third
            // line. A raid is worded as loot taken from the player.
            if (IsNemesisLoss)
            {
                TextTwo = "Lost " + LootCountTaken + " " + LootTypes.GetLootTypeToString(loottype) + " To you as your nemesis";
                TextThree = "When they tried to raid your village!";
                UseTextThree = true;
            }
            else
            {
                TextTwo = "Took " + LootCountTaken + " " + LootTypes.GetLootTypeToString(loottype) + " In A Raid Against You";
            }
            

            
            this.SetAllColours(ColourData.GoldTextColour);
            this.scale = AssetContainer.TextScaleFour;
             this.vLocation = new Vector2(512, 150);

             numberlerp = new NumberLerp();
             // The counter starts at OldCount and heads for NewCount, for example from 500 down to
             // 380 after a raid that took 120.
             numberlerp.SetBasicNumberAndTarget(OldCount, 1);
             numberlerp.SetNewValue(NewCount);

                 ThirdString = LootTypes.GetLootTypeToString(loottype) + " Remaining: ";
             TimerBeforeLerpStart = 0.7F;
        }

        /// <summary>
        /// Returned by the update. Only a tap sets it; the counter finishing on its own never does.
        /// </summary>
        bool ForceDone = false;
        public bool UpdateLootTextManager(float DeltaTime, Player player)
        {
            if (TimerBeforeLerpStart > 0)
            {
                TimerBeforeLerpStart -= DeltaTime;

            }
            else
            {
                numberlerp.UpdateNumberLerp(DeltaTime);
            }
                // Finishing is tested by exact equality of the displayed and target values.
                if (numberlerp.CurrentTransitioningValue == numberlerp.CurrentTargetValue_DoNotDraw)
            {
                IsDone = true;
            }
            // Any tap with X at or above 0 ends the panel. If the counter is still running, it
            // first jumps to the target so the final count is shown at once.
            if(player.player.touchinput.MultiTouchTapArray[0].X >=0)
            {
                if(!IsDone)
                {
                    numberlerp.CurrentTransitioningValue = numberlerp.CurrentTargetValue_DoNotDraw;
                    IsDone = true;
                    ForceDone = true;
                }
                else
                {
                    ForceDone = true;
                }
            }
            return ForceDone;
        }
        public void DrawLootTextManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(TopText, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont,
                pointspritebatch, false, false);
            TextFunctions.DrawJustifiedText(TextTwo, scale, vLocation + Offset + new Vector2(0,30), GetColour(), fAlpha, AssetContainer.PixelFont,
               pointspritebatch, false, false);
            if (UseTextThree)
            {
                TextFunctions.DrawJustifiedText(TextThree, scale, vLocation + Offset + new Vector2(0,60), GetColour(), fAlpha, AssetContainer.PixelFont,
                   pointspritebatch, false, false);
            }
            // The remaining count is the counter's current value truncated to an int. It is drawn
            // 350 below vLocation whether or not the third line is shown.
            TextFunctions.DrawJustifiedText(ThirdString + ((int)(numberlerp.CurrentTransitioningValue)).ToString(), scale, vLocation + new Vector2(0,350) + Offset, GetColour(), fAlpha, AssetContainer.PixelFont,
               pointspritebatch, false, false);
           
        }

    }
}
