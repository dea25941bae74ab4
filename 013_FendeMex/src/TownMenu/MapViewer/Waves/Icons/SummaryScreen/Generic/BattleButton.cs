/*
 * Builds the battle button for a summary screen. From the player's stamina and the battle's state,
 * the constructor settles once what the button says, where it sits, and whether it is shown or
 * greyed out. Each frame, UpdateBattleButton reports taps and DrawBattleButton draws a get-stamina
 * hint, the button, a MicroStaminaDisplay and an optional tap reminder, all relative to the Offset
 * the caller passes in. Both methods do nothing while IsActive is false. GetMoreStamina is static,
 * so all instances share it and each constructor restyles it.
 */
using SEngine;
using SEngine.Text;
using FendeMex.GenericUI;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class BattleButton
    {
        public UITextButton button;
        /// <summary>
        /// Offset seen by the previous UpdateBattleButton call; taps count only when the offset has
        /// not moved since then.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 OffsetLastFrame;
        public bool IsActive;
        MicroStaminaDisplay microstamina;
        public bool IsForAds;
        Microsoft.Xna.Framework.Vector2 ButtonOffset;
        public bool DrawStamina;
        FendeMex.TownMenu.TextBoxBuutons.TapReminder tapreminder;
        bool UseTapReminder;
        bool IsForHackSilver;

        bool CanAffordWithHackSIlver;

        static GameObject GetMoreStamina;
        bool ShowingGetStaminaText;

        bool IsFlashing;
        

        public BattleButton(bool IsForSeaBattle, Player player, RelicStatus relicstatus, bool IsASeaCheckPoint, bool SeaChainIsBroken, int StaminaCost, bool _DrawStamina = true,
            bool _UseTapReminder = false)
        {
            ShowingGetStaminaText = false;

            if (GetMoreStamina == null)
            {
                GetMoreStamina = new GameObject();
            }

            GetMoreStamina.scale = AssetContainer.TextScaleTwo;
            GetMoreStamina.vLocation.Y = -35f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            GetMoreStamina.SetAllColours(ColourData.GoldTextColour);

            IsFlashing = false;

            UseTapReminder = _UseTapReminder;
            if (UseTapReminder)
            {
                tapreminder = new TownMenu.TextBoxBuutons.TapReminder(false, false, false);
            }

            DrawStamina = _DrawStamina;

            
            string textToUse = Localization.Localization.GetText(2099);
            if (IsForSeaBattle)
            {
                textToUse = Localization.Localization.GetText(2099);
            }

            float scale = 1f;
            // This branch runs when stamina is short. With 0 stamina the first test fires even for
            // a cost of 0; with 3 stamina and a cost of 5 the second does. The button then takes
            // its get-stamina form, with smaller text and a 40-unit right shift.
            if (player.stam.GetCurrentStamina(true) == 0 || player.stam.GetCurrentStamina(true) < StaminaCost)
            {
                IsForAds = true;
                
                if (IsForSeaBattle == false)
                {
                    IsForHackSilver = true;
                    CanAffordWithHackSIlver = false;

                    // CanAffordWithHackSIlver becomes true only when the value from
                    // player.inventory.Gipc(true) reaches HackSilverForStaminaLayout.Cost; an
                    // equal value is enough.
                    if (player.inventory.Gipc(true) >= PremiumCurrency.Layout.HackSilverForStaminaLayout.Cost)
                    {
                        CanAffordWithHackSIlver = true;
                    }

                    
                }

                if (IsForSeaBattle)
                {
                    textToUse = Localization.Localization.GetText(2100);
                }
                else
                {
                    textToUse = Localization.Localization.GetText(460);
                }
                ShowingGetStaminaText = true;
                scale = 0.666666f;
            }

            button = new UITextButton(textToUse, scale);

            ButtonOffset = Microsoft.Xna.Framework.Vector2.Zero;
            if (IsForAds == true)
            {
                ButtonOffset.X = 40f;
            }
            button.vLocation = new Microsoft.Xna.Framework.Vector2(0f, 600f);
            IsActive = true;

            // With AllowAllCheckPoints set, and for any get-stamina button, no availability rule
            // applies: the button stays active and not greyed.
            if (FlagSettings.AllowAllCheckPoints == true)
            {

            }
            else
            {

                if (IsForAds == true)
                {

                }
                else
                {

                    // In sea battles a non-checkpoint hides the button entirely, because IsActive
                    // false makes update and draw do nothing. A broken chain only greys it, and
                    // both can apply at once.
                    if (IsForSeaBattle == true)
                    {
                        if (IsASeaCheckPoint == false)
                        {
                            IsActive = false;
                        }

                        if (SeaChainIsBroken == true)
                        {
                            button.SetToGreyedOut();
                        }
                    }
                    else
                    {
                        // Land battles are greyed, not hidden, when the relic status reports no
                        // land battle available.
                        if (relicstatus.IsLandBattleAvailable() == true)
                        {

                        }
                        else
                        {
                            button.SetToGreyedOut();
                        }
                    }
                }
            }

            microstamina = new MicroStaminaDisplay(StaminaCost, player);
        }

        public void SetGreyedOut()
        {
            button.SetToGreyedOut();
        }


        public bool UpdateBattleButton(Player player, Microsoft.Xna.Framework.Vector2 Offset, float DeltaTime)
        {
            bool ButtonClicked = false;

            if (IsActive == true)
            {
                // Skipping taps while the offset changes keeps a sliding panel from firing the
                // button. OffsetLastFrame starts at zero, so on the first call only an offset of
                // zero can register a tap.
                if (OffsetLastFrame == Offset)
                {
                    ButtonClicked = button.IsClickedTapArray(player.player.touchinput, Offset + ButtonOffset, 10f, 20f);
                }

                OffsetLastFrame = Offset;

                if (UseTapReminder == true)
                {
                    // The reminder sits 40 units above the button's own location and, unlike the
                    // hit area, ignores ButtonOffset.
                    tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, Offset + button.vLocation + new Vector2(0f, -40f));
                }

                if (ButtonClicked == true)
                {
                    // After a hit, the first tap entry is moved far off-screen, so later hit tests
                    // this frame that read slot 0 do not see the same tap.
                    player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-1000f, -1000f);
                }
            }

            return ButtonClicked;
        }

        public void SetFlashing(bool _IsFlashing)
        {
            IsFlashing = _IsFlashing;
        }

        public void DrawBattleButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (IsActive == true)
            {

                if (ShowingGetStaminaText == true)
                {
                    // The get-stamina hint is drawn above the button, at its location plus
                    // GetMoreStamina's Y (-35 scaled), without ButtonOffset.
                    TextFunctions.DrawJustifiedText(Localization.Localization.GetText(2101), GetMoreStamina.scale, Offset + new Vector2(button.vLocation.X, button.vLocation.Y + GetMoreStamina.vLocation.Y),
                        GetMoreStamina.GetColour(), GetMoreStamina.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
                }

                // Get-stamina buttons never flash. Otherwise FlashingAlpha is mapped from 0..1 to
                // 0.5..1; for example, 0.4 gives 0.7.
                if (IsFlashing == true && IsForAds == false)
                {
                    button.DrawButton(pointspritebatch, Offset + ButtonOffset,  (SEngine.Objects.FlashingAlpha.Fast.fAlpha * 0.5f) + 0.5f);
                }
                else
                {
                    button.DrawButton(pointspritebatch, Offset + ButtonOffset, 1f);
                }

                // Offset is a copy, so these shifts stay local. The stamina box goes 140 left for
                // get-stamina buttons and 110 right otherwise, before MicroStaminaDisplay adds its
                // own 25.
                if (DrawStamina == true)
                {
                    if (IsForAds == true)
                    {
                        Offset.X += -140f;
                    }
                    else
                    {
                        Offset.X += 110;
                    }

                    microstamina.DrawMicroStaminaDisplay(pointspritebatch, Offset + button.vLocation);
                }

                if (UseTapReminder == true)
                {
                    tapreminder.DrawTapReminder(pointspritebatch);
                }
            }
        }
    }
}
