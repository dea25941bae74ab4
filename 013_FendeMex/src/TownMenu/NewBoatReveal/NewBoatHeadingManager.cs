/*
 * Shows the gold heading for the reveal: a black bar with a title and a subtitle taken from
 * localized text, chosen by the first constructor argument. A float lerp slides all three sideways
 * and starts after a short delay. The class also reports IsAtMaxSeats, which the reveal manager
 * passes on to choose the character's line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.GenericUI;
using FendeMex.Economy;
using FendeMex.LandBattles.SiegeTower;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView;
using SEngine.Localization;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage.ArmySummary;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class NewBoatHeadingManager
    {

        string Text;
        string Text2;

        public bool IsAtMaxSeats;

        Color Clr;

        BlackBar blackbar;

        LerpHandler_Float lerper;

        float Delay;
        public NewBoatHeadingManager(bool WasNewBoat, PlayerBoatData boatdata)
        {
            blackbar = new BlackBar();

            int MaxSetas = BoatCosts.GetMaximumSeatsForThisBoat(boatdata.ThisBoatType);
            IsAtMaxSeats = false;
            // IsAtMaxSeats is set only when WasNewBoat is true and the seat count equals the
            // type's maximum, and its text matches the plain WasNewBoat case.
            if ((WasNewBoat == true)&&(MaxSetas== boatdata.SeatsBuilt))
            {
                IsAtMaxSeats = true;
                Text = Localization.GetText(1829);
                Text2 = Localization.GetText(1830);
            }
            else if (WasNewBoat == true)
            {
                Text = Localization.GetText(1829);
                Text2 = Localization.GetText(1830);
            }
            else
            {
                Text = Localization.GetText(1831);
                Text2 = Localization.GetText(1832);
            }

            // Only three colour components are given, so alpha takes the Color constructor's fully
            // opaque default.
            Clr = new Color(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024, 0, 3, false);
        }

        public void UpdateNewBoatHeadingManager(float DeltaTime)
        {
            // Delay keeps growing, so after 0.3 seconds the bar and the lerp update on every
            // frame.
            Delay += DeltaTime;
            if (Delay > 0.3f)
            {
                blackbar.UpdateBlackBar(DeltaTime);
                lerper.UpdateLerpHandler(DeltaTime);
            }
        }

        public void DrawNewBoatHeadingManager(SpriteBatch pointspritebatch)
        {
            // lerper.Value is added to every X here, so the bar and both lines slide as one around
            // X 512.
            blackbar.DrawBlackBar(pointspritebatch, new Vector2(512 + lerper.Value, -360));

            TextFunctions.DrawJustifiedText(Text, AssetContainer.TextScaleSix, new Vector2(512 + lerper.Value, 150), Clr, 1, AssetContainer.PixelFont, pointspritebatch);

            TextFunctions.DrawJustifiedText(Text2, AssetContainer.TextScaleFour, new Vector2(512 + lerper.Value, 200), Clr, 1, AssetContainer.RevisedPixelFont, pointspritebatch);
        }
    }
}
