/*
 * Shows a price label inside a small framed sprite, tinted by whether the player can pay. The
 * price is either a gold-coin amount or a loot list. CheckCost decides affordability and sets the
 * text and colour. UpdateGenericBuyText runs each frame: when the player's gold count changes so
 * that affordability would flip, it shrinks the text through the lerper. Once the shrink finishes,
 * it re-runs CheckCost and grows the text back. DrawBuyText uses the lerper value as a multiplier
 * on text size, so every lerp here is a size animation.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using FendeMex.LootUsage;
using FendeMex.Font;
using FendeMex.TownMenu;

namespace FendeMex.GenericUI
{
    class GenericBuyText : GameObject
    {
        /// <summary>
        /// Gold price. The loot-list constructor leaves this at 0, so gold comparisons in
        /// UpdateGenericBuyText always treat that instance as affordable by gold.
        /// </summary>
        public int Cost = 0;
        /// <summary>
        /// Last gold count seen by UpdateGenericBuyText. It starts at 0, so the first update with a
        /// non-zero balance runs the comparison.
        /// </summary>
        int PlayerGold;
        public bool CanAfford;
        /// <summary>
        /// Its Value scales the drawn text: 0 draws nothing and 1 draws full size.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// True while the text is shrinking before a re-check of the cost.
        /// </summary>
        bool CyclingToNewView;
        string textstring;
        /// <summary>
        /// Selects which test CheckCost uses: true compares Cost with gold, false asks the
        /// inventory about LootlistAsCost.
        /// </summary>
        bool UsingCOinsForCost_NotLoot = false;
        LootList LootlistAsCost;

        /// <summary>
        /// Builds the sprite drawn behind the text. Both constructors call it first because
        /// DrawBuyText reads Frame without a null check.
        /// </summary>
        void MakeFrame()
        {
            Frame = new GameObject();
            Frame.scale = SceneData.PixelScale;
            Frame.DrawRect = new Rectangle(968, 659, 23, 11);
            Frame.SetDrawOriginToCentre();
        }

        GameObject Frame;

        public bool AtMax = false;
        public GenericBuyText(int GoldCoinCost, Player player)
        {
            MakeFrame();
            UsingCOinsForCost_NotLoot = true;
            CyclingToNewView = false;
            Cost = GoldCoinCost;
            SetUp();

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0.0f, 1f, 3.0f, false);

            // Sets CanAfford, text and colour straight away, so the first draw already shows the
            // right tint.
            CheckCost(player);
        }

        public GenericBuyText(LootList costAsLootList, Player player)
        {
            MakeFrame();
            LootlistAsCost = costAsLootList;
            CyclingToNewView = false;
            Cost = 0;
            UsingCOinsForCost_NotLoot = false;            
            // Here CheckCost runs before SetUp, which is fine because CheckCost does not touch the
            // lerper.
            CheckCost(player);
            SetUp();
    
        }
        /// <summary>
        /// Marks the label as capped and not buyable, and tints it with the route-icon text colour.
        /// A later cycle from UpdateGenericBuyText ends in CheckCost, which replaces this text and
        /// colour.
        /// </summary>
        public void SetToMax()
        {
            CanAfford = false;
            AtMax = true;
            textstring = Localization.GetText(1572);
            SetAllColours(ColourData.PaleBrownTextColourForRouteIcons.X, ColourData.PaleBrownTextColourForRouteIcons.Y, ColourData.PaleBrownTextColourForRouteIcons.Z);
        }

        /// <summary>
        /// Same capped state as SetToMax, but with a different text and the brown text colour at
        /// half brightness.
        /// </summary>
        public void SetToLocked()
        {
            CanAfford = false;
            AtMax = true;
            textstring = Localization.GetText(430);
            SetAllColours(ColourData.BrownTextColour.X * 0.5f, ColourData.BrownTextColour.Y * 0.5f, ColourData.BrownTextColour.Z* 0.5f);
        }

        void SetUp()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0.0f, 1f, 3.0f, false);
        }

        /// <summary>
        /// Recomputes CanAfford from the player's current inventory. It then tints the label green
        /// (0.3, 0.9, 0.3) when affordable and red (0.9, 0.3, 0.3) otherwise.
        /// </summary>
        public void CheckCost(Player player)
        {
            if (UsingCOinsForCost_NotLoot)
            {
                if (Cost > player.inventory.GetItemCount(LootType.Gold))
                {
                    CanAfford = false;
                }
                else
                {
                    CanAfford = true;
                }
            }
            else
            {
                CanAfford = player.inventory.CanPlayerAffordThs(LootlistAsCost);
            }

            if (CanAfford)
            {
                textstring =Localization.GetText(430);
                SetAllColours(0.3f, 0.9f, 0.3f);
            }
            else
            {
                SetAllColours(0.9f, 0.3f, 0.3f);
                textstring = Localization.GetText(430);
            }
        }

        /// <summary>
        /// Example: Cost 50, gold changes from 40 to 60 while CanAfford is false. Because 50 &lt;=
        /// 60, BeginCycle runs and the text shrinks to 0. When the lerper reaches its target, the
        /// text grows back and CheckCost turns it green. A gold change that does not flip
        /// affordability only updates PlayerGold.
        /// </summary>
        public void UpdateGenericBuyText(float DeltaTime, Player player)
        {
            if (player.inventory.GetItemCount(LootType.Gold) != PlayerGold)
            {
                if (CanAfford == false)
                {
                    if (Cost <= player.inventory.GetItemCount(LootType.Gold))
                    {
                        BeginCycle();
                    }
                }
                else
                {
                    if (Cost <= player.inventory.GetItemCount(LootType.Gold))
                    {

                    }
                    else
                    {
                        BeginCycle();
                    }
                }
                PlayerGold = player.inventory.GetItemCount(LootType.Gold);
            }
            lerper.UpdateLerpHandler(DeltaTime);

            // The cycle ends only on exact equality of Value and TargetValue, so it relies on the
            // lerper landing exactly on its target.
            if (CyclingToNewView == true)
            {
                if (lerper.TargetValue == lerper.Value)
                {
                    CyclingToNewView = false;
                    lerper.SetLerp(true, 0.0f, 1f, 3.0f, false);
                    CheckCost(player);
                }
            }
        }

        void BeginCycle()
        {
            CyclingToNewView = true;
            lerper.SetLerp(true,1f, 0.0f, 3.0f, true);
        }

        /// <summary>
        /// Starts the size at 1.3 and settles back to 1, giving a brief enlarged pop of the text.
        /// </summary>
        public void DoPopScale()
        {
            lerper.SetLerp(true, 1.3f, 1f, 3.0f, true);
        }
        public void DrawBuyText(SpriteBatch pointspritebatch, Vector2 Location)
        {
            
            Frame.Draw(pointspritebatch, AssetContainer.UISheet, Location);

            // The text sits 3 units below the frame centre, and its size is 4 × lerper value × the
            // font scale modifier.
            TextFunctions.DrawJustifiedText(textstring, 4 * lerper.Value * FontHolder.PixelFontScaleMod, Location + new Vector2(0, 3), GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }
    }
}
