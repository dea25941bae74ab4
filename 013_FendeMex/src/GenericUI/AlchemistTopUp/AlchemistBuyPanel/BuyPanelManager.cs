/*
 * Runs the alchemist purchase panel: a frame that slides in from the right, a description, a cost
 * display and one button, with two heading lines above. When the button is tapped with the panel
 * at rest, it either spends the player's currency and adds the offered loot or, if the player
 * can't afford it, requests the purchase pop-up and tells the caller to exit. The offer is read
 * from AlchemistTopUpButton.acdc, and a successful purchase is reported through that class's
 * static flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Annalytics.gpgs;
using FendeMex.LootUsage;
using Localization = SEngine.Localization;

namespace FendeMex.GenericUI.AlchemistTopUp.AlchemistBuyPanel
{
    class BuyPanelManager
    {
        AlchemistInfoButtons alchemistbuttons;

        GenericFrame_Revised genericframe;

        Vector2 Offset;

        LerpHandler_Float lerper;

        /// <summary>
        /// Frame anchor; the children are drawn and hit-tested at Offset + FranePos.
        /// </summary>
        Vector2 FranePos;

        HackSilver hacksilver;

        DescriptionOfAlchem buyitdesc;

        bool HasSpent;

        bool CanAfford;
        GameObject ExtraHeading;
        string ExtraHeadingText;
        string ExtraTextTwo;
        string ExtraTextThree;
        public BuyPanelManager(bool _CanAfford)
        {
            CanAfford = _CanAfford;
            HasSpent = false;
            FranePos = new Vector2(800, 140);
            genericframe = new GenericFrame_Revised(400, 400, FranePos, 0, 0, false, true);
            // The button's text and state depend on affordability and, when the player can't
            // afford the offer, on the server connection as read here at construction.
            alchemistbuttons = new AlchemistInfoButtons(CanAfford,Spring.Comms.SpringCommManager.Singleton.ConnectedToServer);
            lerper = new LerpHandler_Float();
            // Slides the panel's X offset from 500 to 0; Y stays at 100.
            lerper.SetLerp(true, 500, 00, 3f,false);
            Offset = new Vector2(lerper.Value, 100);
            hacksilver = new HackSilver(3f);
            hacksilver.vLocation = new Vector2(0f, 245f);
            buyitdesc = new DescriptionOfAlchem(CanAfford);

            ExtraHeading = new GameObject();
            ExtraHeading.SetAllColours(ColourData.MainRed);
            ExtraHeading.scale = AssetContainer.TextScaleFour;
            ExtraHeading.vLocation = new Vector2(512, 50);
            ExtraHeadingText = Localization.Localization.GetText(458);
            ExtraTextTwo = Localization.Localization.GetText(459);
        }

        /// <summary>
        /// Reverses the slide from 0 to 500, moving the panel right, away from its rest spot.
        /// </summary>
        public void BegindExit()
        {
            lerper.SetLerp(false, 0f, 500f, 3f,false);
        }

        /// <summary>
        /// Returns true only on the update in which a purchase succeeds. ForceExit is set when an
        /// unaffordable player taps with the panel at rest. The CanAfford argument, not the field,
        /// decides the branch here.
        /// </summary>
        public bool UpdateBuyPanelManager(float DeltaTime, Player player, bool CanAfford, out bool ForceExit)
        {
            bool WasBought = false;
            ForceExit = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 100);
            genericframe.UpdateGenericFrame_Revised(DeltaTime);
            if(alchemistbuttons.UpdateAlchemistInfoButtons(player,DeltaTime,Offset + FranePos))
            {
                // A tap counts only once the panel has fully arrived, that is, Offset.X exactly 0,
                // so taps during the slide do nothing.
                if(Offset.X == 0)
                {

                if (CanAfford)
                {
                    if (!HasSpent)
                    {


                            // Loot is added only if the spend call succeeds, using the offer's
                            // cost and a location derived from its spend location; if the call
                            // fails, nothing changes.
                            if (player.inventory.Spc(AlchemistTopUpButton.acdc.GetHCS(), Gpgs_SoftCurrency.GetLocationOfSpendToPCSource(AlchemistTopUpButton.acdc.spendloc)))
                            {
                                player.inventory.AddLootFromAlchemist(AlchemistTopUpButton.acdc.lootlist, AlchemistTopUpButton.acdc.GetSpendLoc(), player.pvp_ticketsystem);
                                WasBought = true;

                                // These static flags carry the purchase result to
                                // AlchemistTopUpButton, where they are read outside this class.
                                AlchemistTopUpButton.MadePurchase = true;
                                AlchemistTopUpButton.ForceResetViewNow = true;
                                AlchemistTopUpButton.ForcePress = true;
                                AlchemistTopUpButton.UsedHS = true;
                         }

                    }
                }
                else
                {
                    AlchemistTopUpButton.ForceIAPPopUp = true;
                    ForceExit = true;
                }
                }
            }
            hacksilver.UpdateHackSilver(DeltaTime);
            buyitdesc.UpdateDescriptionOfAlchem();
            return WasBought;
        }

        public void DrawBuyPanelManager(SpriteBatch pointspritebatch)
        {
            // The headings are raised by the lerper value, so they move up by as much as the panel
            // moves sideways; at the start of the slide-in they sit 500 above their rest position
            // at 512,50.
            TextFunctions.DrawJustifiedText(ExtraHeadingText, ExtraHeading.scale, ExtraHeading.vLocation + new Vector2(0f, -lerper.Value), ExtraHeading.GetColour(),ExtraHeading.fAlpha, AssetContainer.RevisedPixelFont,pointspritebatch);
            // The second line sits 35 units below the first, scaled by the screen ratio.
            TextFunctions.DrawJustifiedText(ExtraTextTwo, ExtraHeading.scale, ExtraHeading.vLocation + new Vector2(0f, -lerper.Value + (35f * Sengine.ScreenRatioUpwardsMultiplier.Y)), ExtraHeading.GetColour(),ExtraHeading.fAlpha, AssetContainer.RevisedPixelFont,pointspritebatch);

            genericframe.DrawGenericFrame_Revised(pointspritebatch, Offset);
            if (CanAfford)
            {
                // The cost display is drawn only when the player can afford the offer.
                hacksilver.DrawHackSilver(pointspritebatch, Offset + FranePos);
            }
            alchemistbuttons.DrawUITextButton(pointspritebatch, Offset + FranePos);
            buyitdesc.DrawDescriptionOfAlchem(pointspritebatch, Offset + FranePos);

        }

    }
}
