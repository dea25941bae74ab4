/*
 * Runs the army assignment screen: a boat assigner, a power display (plus a second one for the
 * ally when the player has one) and a Back/Play button pair. Each frame the assigner reports
 * whether the army changed, which drives the power bars' recalculation and a recheck of whether
 * Play may be pressed. The first press of Play or Back starts exiting, and the phase is reported
 * complete once the main bars' ExitOffset.X drops below -1020. That same ExitOffset also positions
 * the assigner and, off the boat, the Back button, so they move with the bars.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay;
using FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.PowerDisplay;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;

namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen
{
    class PVP_ArmyAssignmentManager
    {
        BoatAssignerManager boatassignmentmanager;

        PowerDisplayManager powerbars;
        PowerDisplayManager Allypowerbars;

        PVP_Buttons pvpbuttonmanager;

        Boolean Exiting;


        Boolean IsForBoat;

        /// <summary>
        /// The bar length passed to both power displays stays -1 unless the player has an ally and
        /// this is a boat army.
        /// </summary>
        public PVP_ArmyAssignmentManager(Player player, Boolean IsBoatArmy, ref HSData hsdata, Boolean IsForLandBattleSiegeTower = false)
        {

            this.IsForBoat = IsBoatArmy;

            Single LongestBarIfUsingHeroAndAlly = -1f;

            if (player.playerpvpinfo.HasAlly == true)
            {
                if (IsBoatArmy == true)
                {
                    LongestBarIfUsingHeroAndAlly = ArmyPowerDisplayBars.GetLongestBarIfUsingHeroAndAlly(player);
                }
            }
            
            this.Exiting = false;

            PlayerBoatData playerboatdata = player.boatdatamanager.GetMostRecentlySelectedBoatData();

            this.boatassignmentmanager = new BoatAssignerManager(playerboatdata.ThisBoatType, player, IsBoatArmy, ref hsdata, IsForLandBattleSiegeTower);

            this.powerbars = new PowerDisplayManager(player, this.boatassignmentmanager.MaxSeats, this.boatassignmentmanager.SeatsBuilt, false, LongestBarIfUsingHeroAndAlly, IsBoatArmy);
            // Both buttons are raised when the hero icon frame is wider than 500.
            this.pvpbuttonmanager = new PVP_Buttons(this.boatassignmentmanager.boatssigner.heroframe.WidthOfIcons > 500f);
            // ForceInstant true places the Play button at its blocked or open position at once,
            // without animating.
            this.pvpbuttonmanager.CheckPlayButtonAllowed(player, true);
            if (player.playerpvpinfo.HasAlly == true)
            {
                this.Allypowerbars = new PowerDisplayManager(player, this.boatassignmentmanager.MaxSeats, this.boatassignmentmanager.SeatsBuilt, true, LongestBarIfUsingHeroAndAlly, false);
            }


            this.CycleOn();

        }

        private void CycleOn()
        {
            this.powerbars.LerpOn(true);

            if (this.Allypowerbars != null)
            {
                this.Allypowerbars.LerpOn(true);
            }

            this.pvpbuttonmanager.LerpOn();

        }

        public void UpdatePVP_ArmyAssignmentManager(Player player, Single DeltaTime, HSData hsdata, out Boolean PressedBack, out Boolean IsComplete_GoToNextPhase)
        {
            IsComplete_GoToNextPhase = false;

            Boolean RecaulateScore = this.boatassignmentmanager.UpdateBoatAssignerManager(player,DeltaTime, hsdata);

            this.powerbars.UpdatePowerDisplayManager(DeltaTime, RecaulateScore, player, this.boatassignmentmanager.MaxSeats, this.boatassignmentmanager.SeatsBuilt, this.IsForBoat);


            // The recheck uses ForceInstant false, so after an army change the Play button
            // animates into place.
            if (RecaulateScore == true)
            {
                this.pvpbuttonmanager.CheckPlayButtonAllowed(player, false);
            }
            if (this.Allypowerbars != null)
            {
                this.Allypowerbars.UpdateAllyPowerBars(DeltaTime);
            }

            Boolean PressedPlay;


            this.pvpbuttonmanager.UpdatePVP_Buttons(DeltaTime, player, out PressedBack, out PressedPlay, this.IsForBoat);


            // Exiting makes this run once. An army upload is requested only if the primary
            // characters changed, and only Play sends the power bars into their exit; off the
            // boat, LerpOn(false) is called on the bars first.
            if (PressedPlay == true || PressedBack == true)
            {
                if (this.Exiting == false)
                {

                    if (this.IsForBoat == false)
                    {
                        this.powerbars.LerpOn(false);
                    }

                    if (this.boatassignmentmanager.ChangedPrimaryCharcters == true)
                    {
                        player.pvp_ticketsystem.SetUploadArmy();
                    }
                    this.Exiting = true;

                    if (PressedPlay == true)
                    {
                        this.powerbars.Exit();

                        if (this.Allypowerbars != null)
                        {
                            this.Allypowerbars.Exit();
                        }
                    }
                }
            }

            // IsComplete_GoToNextPhase stays false until the bars' ExitOffset.X is below -1020.
            if (this.Exiting == true)
            {
                if (this.powerbars.ExitOffset.X < -1020f)
                {
                    IsComplete_GoToNextPhase = true;
                }
            }

        }

        public void DrawPVP_ArmyAssignmentManager(SpriteBatch pointspritebatch)
        {
            this.powerbars.DrawPowerDisplayBars(pointspritebatch);

            if (this.Allypowerbars != null)
            {
                this.Allypowerbars.DrawPowerDisplayBars(pointspritebatch);
            }

            this.boatassignmentmanager.DrawBoatAssignerManager(pointspritebatch, this.powerbars.ExitOffset);

            this.pvpbuttonmanager.DrawPVP_Buttons(pointspritebatch, this.IsForBoat, this.powerbars.ExitOffset);
        }
    }

    /// <summary>
    /// Back and Play buttons that slide sideways together, plus an extra vertical offset that moves
    /// Play down while it is blocked.
    /// </summary>
    class PVP_Buttons
    {
        UITextButton BackButton;
        UITextButton PlayButton;

        LerpHandler_Float lerper;

        Boolean BlockPlay;
        LerpHandler_Float ExtraPlaylerper;

        public PVP_Buttons(Boolean BoatIsLong)
        {

            // Back sits 80 from the left and Play at 1024 − 80 = 944. Play's Y keeps a distance of
            // ReferenceScreenRes.Y − 675 from the bottom, scaled by
            // ScreenRatioUpwardsMultiplier.Y; with a multiplier of 1 it is exactly 675.
            Single ExtraOffset = 80f;

            this.BackButton = ButtonGetter.GetBackButton();
            this.BackButton.vLocation.X = ExtraOffset;

            this.PlayButton = new UITextButton(SEngine.Localization.Localization.GetText(251), 1f);
            this.PlayButton.vLocation = new Vector2((Single)(1024 - ExtraOffset), Sengine.ReferenceScreenRes.Y - (Sengine.ReferenceScreenRes.Y - 675f) * Sengine.ScreenRatioUpwardsMultiplier.Y);


            // Long boats lift both buttons to the 605 line with the same scaling.
            if (BoatIsLong == true)
            {
                this.BackButton.vLocation.Y = Sengine.ReferenceScreenRes.Y - (Sengine.ReferenceScreenRes.Y - 605f) * Sengine.ScreenRatioUpwardsMultiplier.Y;
                this.PlayButton.vLocation.Y = this.BackButton.vLocation.Y;
            }


            this.lerper = new LerpHandler_Float();

            this.ExtraPlaylerper = new LerpHandler_Float();

        }

        public void LerpOn()
        {
            // The lerper's value is the sideways draw offset, with Back shifted left and Play
            // right by it; input is read only once it reaches exactly 0.
            this.lerper.SetLerp(true, 600f, 0f, 3f);
        }

        /// <summary>
        /// With no heroes for PVP, Play is blocked and its extra offset heads to 200, drawn 200 ×
        /// ScreenRatioUpwardsMultiplier.Y lower. Otherwise the offset is capped at 200 and heads
        /// back to 0. ForceInstant snaps only the blocked case.
        /// </summary>
        public void CheckPlayButtonAllowed(Player player, Boolean ForceInstant)
        {
            if (player.herostatusinfo.HeroesForPVP.Count == 0)
            {
                this.BlockPlay = true;
                this.ExtraPlaylerper.SetLerp(false, 0f, 200f, 3f);
                if (ForceInstant == true)
                {
                    this.ExtraPlaylerper.Value = this.ExtraPlaylerper.TargetValue;
                }
            }
            else
            {
                this.BlockPlay = false;

                if (this.ExtraPlaylerper.Value > 200f)
                {
                    this.ExtraPlaylerper.Value = 200f;
                }
                this.ExtraPlaylerper.SetLerp(false, 0f, 0f, 3f);
            }
        }

        public void UpdatePVP_Buttons(Single DeltaTime, Player player, out Boolean PressedBack, out Boolean PressedPlay, Boolean IsForBoat)
        {
            PressedBack = false;
            PressedPlay = false;

            this.lerper.UpdateLerpHandler(DeltaTime);

            // On a boat, a press starts the slide toward 600, so the value leaves 0 and later
            // presses are ignored.
            if (this.lerper.Value == 0f)
            {
                PressedBack = this.BackButton.IsClicked(player.player.touchinput, Vector2.Zero, 0f, 0f, false);
                // The hardware back input also counts as Back, and it is consumed so it is not
                // handled a second time.
                if (player.inputmap.BackTapped == true)
                {
                    PressedBack = true;
                    player.inputmap.ConsumBackButton();
                }

                if (this.BlockPlay == false && IsForBoat == true)
                {
                    PressedPlay = this.PlayButton.IsClicked(player.player.touchinput, Vector2.Zero, 0f, 0f, false);
                }

                if ((PressedBack == true) || (PressedPlay == true))
                {
                    if (IsForBoat == true)
                    {
                        this.lerper.SetLerp(false, 0f, 600f, 3f, false);
                    }
                }
            }


            this.ExtraPlaylerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawPVP_Buttons(SpriteBatch pointspritebatch, Boolean IsForBoat, Vector2 OffsetIfBoat)
        {
            // Off the boat only Back is drawn, following the power bars' exit offset instead of
            // the sliding lerper.
            if (IsForBoat == false)
            {
                this.BackButton.DrawButton(pointspritebatch, OffsetIfBoat, 1f);
            }
            else
            {
                this.BackButton.DrawButton(pointspritebatch, new Vector2(-this.lerper.Value, 0f), 1f);

                this.PlayButton.DrawButton(pointspritebatch, new Vector2(this.lerper.Value, this.ExtraPlaylerper.Value * Sengine.ScreenRatioUpwardsMultiplier.Y), 1f);
            }



        }

    }

}
