/*
 * Shows either a status message or an equip/unequip button for the pet chosen in the info panel.
 * TotalSetUp decides which, and it also sets the panel state that the paragraph builder reads. No
 * pet and locked pets get a message, unlocked pets get a button, and a full party replaces an
 * unequipped pet's button with a message. Tapping the button toggles the pet in the player's
 * inventory, reruns TotalSetUp so the label and state follow the change, and restarts both slide
 * lerps.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.Pets.InGame;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.PotionTavern.PetUI.InfoTab
{
    class PetButtonManager
    {
        UITextButton USeButton;
        public PetPanelStatues petPanelStatues;
        bool PetIsActiveInArmy;
        LerpHandler_Float lerper;

        float Width;
        SEngine.GameObject TextClr;

        public bool DrawCapcityMessage;
        string CapacityString;

        LerpHandler_Float locallerper;

        Pets.InGame.PETTYPE pettype;
        public PetButtonManager(float _Width, Player player, PETTYPE pettypeselected)
        {
            locallerper = new LerpHandler_Float();

            pettype = pettypeselected;
            TextClr = new GameObject();
            TextClr.vLocation = new Vector2(_Width * 0.5f, 100 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
            Width = _Width;
            TotalSetUp(player, pettypeselected, true);
            PetIsActiveInArmy = true;

            lerper = new LerpHandler_Float();
        }

        /// <summary>
        /// The state starts at NothingSelected with the message flag false, and each branch below
        /// moves it on. USeButton is only created when no message is shown, and update and draw
        /// only touch it in that case.
        /// </summary>
        void TotalSetUp(Player player, PETTYPE pettypeselected, bool Reset = false)
        {
            DrawCapcityMessage = false;
            petPanelStatues = PetPanelStatues.NothingSelected;

            if (pettypeselected == PETTYPE.None)
            {
                DrawCapcityMessage = true;
                TextClr.SetAllColours(GenericUI.ColourData.GreyBrownTextColour);
                CapacityString = SEngine.Localization.Localization.GetText(1593);
            }
            else
            {
                if (!player.petinventory.petstatuses[(int)pettypeselected].GetUnlcoked())
                {
                    DrawCapcityMessage = true;
                    CapacityString = SEngine.Localization.Localization.GetText(1520);
                    petPanelStatues = PetPanelStatues.LockedPetSelected;
                }
                // Locked and unlocked pets both use the red text colour; only the no-pet message
                // is grey-brown.
                TextClr.SetAllColours(GenericUI.ColourData.MainRed);
            }

            if (!DrawCapcityMessage)
            {
                PetIsActiveInArmy = false;
                // A linear scan of the equipped list: the pet counts as active if any entry
                // matches its type number.
                for (int i = 0; i < player.petinventory.EquipedPets.Count; i++)
                {
                    if (player.petinventory.EquipedPets[i] == (int)pettypeselected)
                    {
                        PetIsActiveInArmy = true;
                    }
                }

                int dummy;
                bool TeamFul = player.petinventory.IsPetPartyFull(player, out dummy);
                DrawCapcityMessage = false;

                // A full party only blocks adding. An equipped pet still shows its button so it
                // can be removed.
                if (TeamFul && !PetIsActiveInArmy)
                {
                    DrawCapcityMessage = true;
                    CapacityString = SEngine.Localization.Localization.GetText(1594);
                }

                string ButtonString = SEngine.Localization.Localization.GetText(1399);

                if (PetIsActiveInArmy)
                {
                    ButtonString = SEngine.Localization.Localization.GetText(1595);
                }

                USeButton = new UITextButton(ButtonString, 1);
                USeButton.vLocation = TextClr.vLocation;
                // This is set even when the full-party message hides the button, so the paragraph
                // still lists the pet's stats.
                petPanelStatues = PetPanelStatues.UnlockedPetSelected;
            }
            // Every setup restarts this slide from -200 to 0, so the content slides in again after
            // a toggle.
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -200, 0, 3, true);
        }

        public bool UpdatePetButtonManager(float DeltaTime, Player player, Vector2 Offset)
        {
            bool SomethingWasTapped = false;

            lerper.UpdateLerpHandler(DeltaTime);
            locallerper.UpdateLerpHandler(DeltaTime);

            // Taps count only once the overlay and info panel have stopped sliding (Offset.X is 0)
            // and both local lerps are at 0. The overlay's offset always has Y of 0, so
            // hit-testing the button at its own location with a zero offset matches where it is
            // drawn.
            if (Offset.X == 0 && lerper.Value == 0 && locallerper.Value == 0 && !DrawCapcityMessage)
            {
                bool Tapped = USeButton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 5);

                if (Tapped)
                {
                    SomethingWasTapped = true;
                    if (player.petinventory.IsThisPetEquipped(pettype))
                    {
                        player.petinventory.UnEquipThisPet(pettype);
                    }
                    else
                    {
                        player.petinventory.EquipThisPet(pettype, player);
                    }
                    // Rebuilding after the inventory change swaps the label and restarts the
                    // slides. That blocks further taps until both lerps are back at 0.
                    locallerper.SetLerp(true, -200, 0, 3, true);
                    TotalSetUp(player, pettype);
                }
            }

            return SomethingWasTapped;
        }

        public void DrawPetButtonManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Offset.X += lerper.Value;

            if (DrawCapcityMessage)
            {
                SEngine.TextFunctions.DrawJustifiedText(CapacityString, AssetContainer.TextScaleFour, TextClr.vLocation + Offset, TextClr.GetColour(), 1, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
            }
            else
            {
                // The local lerp only moves the button, not the message.
                Offset.X += locallerper.Value;
                USeButton.DrawButton(pointspritebatch, Offset, 1);
            }
        }
    }
}
