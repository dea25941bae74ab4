/*
 * Works out and draws two lines for the recruitment panel: boat seats and army size. Seats are
 * fixed at construction as the built seat count, raised to the deployable siege troop count once a
 * land battle has been won. The army size is base-camp units minus raid losses, plus vikings still
 * walking out of the shop. It is recomputed on each update from the player's army and the
 * PopOutVikingManager counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.Recruitment
{
    class RecruitmentTextHandler
    {
        Color GreyBrown;
        int SeatsInBoat;
        Vector2 LocationOfBoatCounterHeading;
        Vector2 LocationForArmyString;
        int ARmySize;
        Color GoldClr;

        public int finalArmySize;
        public RecruitmentTextHandler(Player player, Vector2 FramePositionY, float CenterOfMainPanel)
        {
            GreyBrown = new Color(GenericUI.ColourData.GreyBrownTextColour.X, GenericUI.ColourData.GreyBrownTextColour.Y,
                GenericUI.ColourData.GreyBrownTextColour.Z);

            PlayerBoatData pbd = player.GetMostRecentlySelectedBoatData();
            SeatsInBoat = pbd.SeatsBuilt;

            // After at least one land battle win, deployable troops can raise the seat count; for
            // example, 6 seats built and 8 deployable troops show 8.
            if(player.stats.LandBattlesWon> 0)
            {
                int CurrentTroops = player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed();
                if (CurrentTroops > SeatsInBoat)
                {
                    SeatsInBoat = CurrentTroops;
                }
            }
          
          

            // The heading sits at the panel centre, 110 (screen-ratio scaled) below the frame Y.
            // The army line is placed 70 (ultra-wide scaled) below the heading.
            LocationOfBoatCounterHeading = new Vector2(CenterOfMainPanel - 0, FramePositionY.Y 
                + (110 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y));
            GoldClr = new Color(GenericUI.ColourData.GoldTextColour.X, GenericUI.ColourData.GoldTextColour.Y,
                GenericUI.ColourData.GoldTextColour.Z);

            ARmySize = player.playerarmy.getCurrentTotalUnitsInBaseCamp();

            LocationForArmyString = LocationOfBoatCounterHeading;
            LocationForArmyString.Y += (70 * SEngine.Sengine.UltraWideSreenUpwardsMultiplier);

            // Losses are units at the start of battle minus units alive. For example, 20 in camp
            // with 12 starting and 9 alive gives 20 - 3 = 17.
            finalArmySize = ARmySize - (Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAtStartOfBattle - Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive);
        }

        public void UpdateRecruitmentTextHandler(PopOutVikingManager popoutvikingmanager, Player player)
        {
            // A negative value becomes 0 for this update only. The next update sees 0 and
            // recomputes from the army.
            if (finalArmySize < 0)
                finalArmySize = 0;
            else
            {
                ARmySize = player.playerarmy.getCurrentTotalUnitsInBaseCamp();
                finalArmySize = ARmySize -
                    (Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAtStartOfBattle - Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive);
                // Walking vikings are added because they join the army only when handed over at X
                // 1030; this keeps the count up during the walk.
                finalArmySize += popoutvikingmanager.GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits;
            }
        }

        public void DrawRecruitmentTextHandler(SpriteBatch pointspritebatch, Vector2 Offset, Player player)
        {
            SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1567) + SeatsInBoat.ToString(),
                AssetContainer.TextBoxTextSize, LocationOfBoatCounterHeading + Offset, GreyBrown, 1, AssetContainer.PixelFont, pointspritebatch, false, true);

            // The army line is drawn in gold below the grey-brown seats line, each made of a
            // localized heading and the number.
            SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1568) + finalArmySize.ToString(), AssetContainer.TextBoxTextSize,
                LocationForArmyString + Offset, GoldClr, 1, AssetContainer.PixelFont, pointspritebatch, false, true);

        }

    }
}
