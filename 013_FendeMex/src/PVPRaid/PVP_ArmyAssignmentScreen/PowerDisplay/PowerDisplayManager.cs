#region File Description
//-----------------------------------------------------------------------------
// PowerDisplayManager : UP [PowerDisplayManager]
// Description:  manage and display the power bars Red, Green , Orange
#endregion

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.TownMenu;
using FendeMex.GenericUI;

namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.PowerDisplay
{

    class PowerDisplayManager
    {
        ArmyPowerDisplayBars recruitmentdisplay;
        GameObject TextThing;
        GameObject BGBox;
        Vector2 Vscale;
        LerpHandler_Float lerper;
        public Vector2 ExitOffset;
        Vector2 RecruitPos;
        string Heading;

        string AllyName;
        float AllynameScale;
        bool IsAlly;

        float LongestBarOverride;

        /// <summary>
        /// The override is stored so every rebuild uses the same bar scale. The heading is
        /// localized text fetched by ID, and the ally panel uses a different ID.
        /// </summary>
        public PowerDisplayManager(Player player, int MaxSeats, int BuiltSeats, bool _IsAlly = false, float LargestBar = -1, bool IsBoatArmy = false)
        {
            LongestBarOverride = LargestBar;
            IsAlly = _IsAlly;
            Heading = Localization.GetText(1413);

            recruitmentdisplay = new ArmyPowerDisplayBars(player, MaxSeats, BuiltSeats, _IsAlly, LongestBarOverride, IsBoatArmy);

            TextThing = new GameObject();
            TextThing.scale = AssetContainer.TextScaleFour;
            TextThing.vLocation = new Vector2(120, 170);
            TextThing.SetAllColours(ColourData.GoldTextColour);

            BGBox = new GameObject();
            BGBox.vLocation = new Vector2(120, 200);
            BGBox.SetAllColours(39.0f / 255, 27.0f / 255, 19.0f / 255);
            BGBox.DrawRect = Game1.WHitePixelRect;
            BGBox.SetDrawOriginToCentre();

            Vscale = new Vector2(240, 120 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            lerper = new LerpHandler_Float();

            RecruitPos = new Vector2(120, 200);

            // The ally panel is mirrored across the 1024 reference width, so X 120 becomes 904 for
            // the box, the heading and the bars. The box grows by 30 and moves up by 15 to make
            // room for the ally name, which is drawn 40 above the heading.
            if (IsAlly)
            {
                Heading = Localization.GetText(1414);
                BGBox.vLocation.X = 1024 - BGBox.vLocation.X; //been set to 120 from class constructor
                TextThing.vLocation.X = 1024 - TextThing.vLocation.X;

                RecruitPos.X = 1024 - RecruitPos.X;

                Vscale.Y += 30;
                BGBox.vLocation.Y -= 15;

                AllyName = player.playerpvpinfo.AllyName;
                bool wasprimming;
                // A hyphen is appended only when TrimString reports that it shortened the name.
                AllyName = TextFunctions.TrimString(70, AllyName, AssetContainer.PixelFont, true, out wasprimming); //to many chars long, cut so many chars off
                if (wasprimming)
                {
                    AllyName += "-";
                }

                AllynameScale = AssetContainer.TextBoxTextSize;
            }
        }

        /// <summary>
        /// Slides the panel from X -1024 to 0 to bring it in, or the reverse to take it out, with 3
        /// as the lerp's duration argument. ExitOffset follows the lerp during updates.
        /// </summary>
        public void LerpOn(bool LerpOn = true)
        {
            if (LerpOn)
            {
                lerper.SetLerp(true, -1024, 0, 3, false);
            }
            else
            {
                lerper.SetLerp(false, 0, -1024, 3, false);
            }
        }

        public void SetUpPoeerDisplaybars()
        {
            recruitmentdisplay.UpdateArmyPowerDisplayBars();
        }

        /// <summary>
        /// The bars compute their values only when they are built, so a changed assignment replaces
        /// them with a new instance built from the current seat counts. ExitOffset is taken from
        /// the lerp on every call.
        /// </summary>
        public void UpdatePowerDisplayManager(float DeltaTime, bool PlayerChangedAssignenet, Player player, int MaxSeats, int BuiltSeats, bool IsBoatArmy)
        {
            if (PlayerChangedAssignenet)
            {
                recruitmentdisplay = new ArmyPowerDisplayBars(player, MaxSeats, BuiltSeats, IsAlly, LongestBarOverride, IsBoatArmy);
            }
            recruitmentdisplay.UpdateArmyPowerDisplayBars();
            lerper.UpdateLerpHandler(DeltaTime);
            ExitOffset = new Vector2(lerper.Value, 0);
        }
        /// <summary>
        /// Only advances the slide; the bars are never rebuilt through this path.
        /// </summary>
        public void UpdateAllyPowerBars(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            ExitOffset = new Vector2(lerper.Value, 0);
        }
        /// <summary>
        /// Starts the same slide-out as LerpOn(false).
        /// </summary>
        public void Exit()
        {
            lerper.SetLerp(false, 0, -1024, 3, false);
        }

        /// <summary>
        /// Everything is shifted by ExitOffset, so the whole panel slides together.
        /// </summary>
        public void DrawPowerDisplayBars(SpriteBatch pointspritebatch)
        {
            BGBox.Draw(pointspritebatch, AssetContainer.SpriteSheet, ExitOffset, Vscale);

            if (IsAlly)
            {
                TextFunctions.DrawJustifiedText(AllyName, AllynameScale, TextThing.vLocation + ExitOffset + new Vector2(0, -40), TextThing.GetColour(), TextThing.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            }
            TextFunctions.DrawJustifiedText(Heading, AssetContainer.TextScaleFour, TextThing.vLocation + ExitOffset, TextThing.GetColour(), TextThing.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            recruitmentdisplay.DrawArmyPowerDisplayBars(pointspritebatch, RecruitPos + ExitOffset);
        }


    }
}
