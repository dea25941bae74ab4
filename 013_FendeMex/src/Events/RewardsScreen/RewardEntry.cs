/*
 * Builds and draws one row of a rewards list: an item graphic, a three-line text heading and a
 * translucent black background bar, all placed at the row's Position plus a draw offset. Rows
 * start 150 units apart, scaled by the screen ratio. Merge and ModifyPos then pull rows up so that
 * adjacent rows with the same threshold share one bar and one rank line.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex;
using FendeMex.HeroInfo;
using FendeMex.Events.CurrentEvent;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.Network;
using FendeMex.Network.Events;
using FendeMex.Gashapon;
using FendeMex.Weapons;

namespace FendeMex.Events.RewardsScreen
{
    class RewardEntry
    {
        ItemGFX itemgfx;
        TieredEntryHeading textstuff;

        public Vector2 Position;
        static float HeightOfFullSet = 150;
        static float SubtractThis = 50;
        internal static float Width = 470;

        GameObject BG;
        public Vector2 BGScale;

        bool BlockBG;

        /// <summary>
        /// Index sets the row's Y. At ratio 1, Index 2 gives 2 * 150 = 300, and the final += 20
        /// makes it 320. MidPoint becomes X.
        /// </summary>
        public RewardEntry(EventReard_GachaContainer rewardcollection, int Index, float MidPoint, bool IsTeirReard = true)
        {
            BlockBG = false;
            itemgfx = new ItemGFX(rewardcollection.gachapair);
            itemgfx.vLocation = new Vector2(100, 80 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            itemgfx.SpinnerIsGo = false;
            // The scale is 60 divided by the item's DrawRect height, times the reduction ratio, so
            // a 30-high rect at ratio 1 gets a scale of 2.
            itemgfx.TargetScale = 60 / itemgfx.DrawRect.Height * Sengine.ScreenRationReductionMultiplier.Y;
            itemgfx.AutoCompeyePopLerp();

            textstuff = new TieredEntryHeading(rewardcollection, IsTeirReard);

            Position = new Vector2(MidPoint,(Index * HeightOfFullSet) * Sengine.ScreenRatioUpwardsMultiplier.Y);

            BG = new GameObject();
            BG.DrawRect = Game1.WHitePixelRect;
            BG.DrawOrigin.X = .5f;
            BG.vLocation.Y -= 10;
            // The bar is 10 shorter than a row (140 at ratio 1), which leaves a gap between
            // stacked rows.
            BGScale = new Vector2( Width, HeightOfFullSet - 10);
            BGScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            BG.SetAlpha(.6f);
            BG.SetAllColours(0, 0, 0);
            Position.Y += 20;
        }

        /// <summary>
        /// The first row of a group grows its bar by 100 (150 - 50) scaled units so that it also
        /// covers the next row. Every later row hides its bar and rank line and rises 50 scaled
        /// units to sit inside that bar.
        /// </summary>
        public void Merge(bool IsFirst)
        {
            if (IsFirst)
            {
                BGScale.Y += (HeightOfFullSet - SubtractThis) * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                BlockBG = true;
                textstuff.RemoveHeading();
                Position.Y -= SubtractThis * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
        }

        public void ModifyPos(int NumberOfModsbeforeThis)
        {
            Position.Y -= SubtractThis * NumberOfModsbeforeThis;
        }

        public void UpdateRewardEntry(float DeltaTime)
        {
            itemgfx.updateItemGFX(DeltaTime);
        }

        public void DrawRewardEntry(SpriteBatch pointspritch, Vector2 Offset)
        {
            if (!BlockBG)
            {
                BG.Draw(pointspritch, AssetContainer.SpriteSheet, Position + Offset, BGScale);
            }
            itemgfx.DrawItemGFX(pointspritch, Position + Offset);
            textstuff.DrawTieredEntryHeading(pointspritch, Position + Offset);
        }
    }
}
