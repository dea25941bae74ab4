/*
 * Shows the viking purchase panel: the panel sprite, a preview viking, seat and army-size text,
 * bars, a cost line and buy text. A tap on the viking area buys one viking, but only when the
 * panel's offset is exactly at rest. If the player can afford it, the gold is spent and the viking
 * is launched through the PopOutVikingManager, and the buy text rechecks the cost once gold drops
 * below the price. If not, a premium-currency prompt opens. The sub-managers update every frame
 * whatever the offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Economy;
using FendeMex.GenericUI;
using PixelCharacter;
using FendeMex.Annalytics.gpgs;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.Recruitment
{
    class RecruitmentPanel : GameObject
    {
        NewVikingManager newvikingmanager;
        GenericBuyText buytext;
      
        RecruitmentTextHandler recruitmenttexthandler;
        float PanelCentre;

        BarManager barmanager; 
       
        GameObject CostDisplay;
        GameObject RecruitmentDisplayIcon; 
        public RecruitmentPanel(float ParentScale, Player player)
        {
            buytext = new GenericBuyText(EconomyData.GetCostForAVikingUnit(), player);
            PanelCentre = 1340;
            DrawRect = new Rectangle(811, 286, 213, 102);
            scale = ParentScale;
            vLocation = new Vector2(318, 87) * ParentScale;
            vLocation.Y *= Sengine.ScreenRationReductionMultiplier.Y;
            // The final Y comes from the swap button's recruitment height times the ultra-wide
            // multiplier; the X still comes from ParentScale.
            vLocation.Y = WeaponsAssignment.SwapButton.YHeightForRecruitment * Sengine.UltraWideSreenDownardsMultiplier;
           
            newvikingmanager = new NewVikingManager(vLocation.Y);
            recruitmenttexthandler = new RecruitmentTextHandler(player, vLocation, PanelCentre);
            barmanager = new BarManager(player, vLocation, PanelCentre);

            RecruitmentDisplayIcon = new GameObject();
            RecruitmentDisplayIcon.DrawRect = new Rectangle(400, 0, 68, 59);
            RecruitmentDisplayIcon.vLocation = vLocation;
            RecruitmentDisplayIcon.scale = 1;
     
          
            CostDisplay = new GameObject();
            CostDisplay.scale = 4;
            CostDisplay.SetAllColours(ColourData.GoldTextColour);
            CostDisplay.vLocation = new Vector2(0, -150);
            // The cost line is placed relative to the preview viking: 8 to the right and 65
            // (screen-ratio scaled) above it.
            CostDisplay.vLocation.Y = -65 * Sengine.ScreenRatioUpwardsMultiplier.Y;
            CostDisplay.scale = AssetContainer.TextBoxTextSize;
            CostDisplay.vLocation.X = 8;
        
            
        }

        public void UpdateRecruitmentPanel(float DeltaTime, Player player,
            Vector2 Offset, FendeMex.TownMenu.Army.TownArmyManager townarmymanager,
            PopOutVikingManager popoutvikingmanager)
        {
            // Input and buy-text updates run only when the offset X equals -761.5 exactly. During
            // any other part of the slide, taps are ignored.
            if (Offset.X == -761.5f)
            {
                buytext.UpdateGenericBuyText(DeltaTime, player);
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
                {
                    // A 200 by 300 box at scale 1, placed at the preview viking's location.
                    bool Collission = MathStuff.CheckPointCollision(true, Offset  + newvikingmanager.Location, 1, 200, 300,
                        player.player.touchinput.ReleaseTapArray[0]);

                    if (Collission)
                    {
                        // Moves the tap to -10000 to consume it, so later checks of
                        // ReleaseTapArray[0].X >= 0 this frame fail.
                        player.player.touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);
                        if (buytext.CanAfford)
                        {
                            // The viking is launched only if SpendGold succeeds; a failed spend
                            // buys nothing.
                            if (player.inventory.SpendGold(buytext.Cost, player.pvp_ticketsystem,
                                Annalytics.gpgs.LocationOfSpend.Recruits_PurchasedInTown))
                            {
                                newvikingmanager.BuyViking(Offset, popoutvikingmanager);
                            }
                            // Once remaining gold falls below one viking's price, the buy text
                            // recomputes its state, so CanAfford can turn false for the next tap.
                            if (player.inventory.GetItemCount(LootUsage.LootType.Gold) < EconomyData.GetCostForAVikingUnit())
                            {
                                buytext.CheckCost(player);
                            }
                        }
                        else
                        {
                            PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager(PremiumCurrency.IAPType.CannotAffordBoat);
                        }
                    }
                }
            }

            // These run regardless of offset, so text and bars keep updating during the slide.
            newvikingmanager.updateNewVikingManager(DeltaTime, townarmymanager);
            recruitmenttexthandler.UpdateRecruitmentTextHandler(popoutvikingmanager, player);
            barmanager.UpdateBarManager(DeltaTime, recruitmenttexthandler.finalArmySize, player);
           
        }

        public void DrawRecruitmentPanel(SpriteBatch pointspritebatch, Vector2 Offset, Player player)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            newvikingmanager.DrawNewVikingManager(pointspritebatch, Offset);

            recruitmenttexthandler.DrawRecruitmentTextHandler(pointspritebatch, Offset, player);

            barmanager.DrawBarManager(pointspritebatch, Offset);


            // Draws the localized label, ": " and the current viking price in gold text colour,
            // anchored to the preview viking.
            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1569) + ": " + EconomyData.GetCostForAVikingUnit().ToString(),
                CostDisplay.scale, CostDisplay.vLocation + Offset + newvikingmanager.Location, CostDisplay.GetColour(),
                CostDisplay.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);

            // The buy text sits 17 below the preview viking's anchor.
            buytext.DrawBuyText(pointspritebatch, Offset +newvikingmanager.Location + new Vector2(0, 17));


            RecruitmentDisplayIcon.Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset);
        }
    }
}
