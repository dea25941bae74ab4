/*
 * Shows recruits lost or gained after a raid. The constructor first settles the shared
 * RaidCharacterManager counts for the route just played, then builds the waves frame and heading.
 * Each update advances the slide lerp and the heading. On the first exit report from the frame, it
 * restarts the lerp and clears the recruit gacha count. It returns true once the value passes 768.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.TownMenu.MapViewer;
using SEngine.Input;
using FendeMex.TownMenu.RoutePicker;
#endregion


namespace FendeMex.TownMenu.ReturnFromRaid.RecruitsLostOrGained
{
    /*Recruit lost units*/
    class RecruitsLostOrGainedManager
    {
        public Vector2 Offset;
        LerpHandler_Float lerper;
        bool Exiting;
        WavesFrame frame;

        RecruitsHeading mainHeadingmanager;

        public RecruitsLostOrGainedManager(Player player)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, Sengine.ReferenceScreenRes.Y, 0, 3.0f,false);
            Offset = new Vector2(0, lerper.Value);

            Exiting = false;

            // Multiplayer clears the gacha count. A nemesis or PVP loss that is not a draw sets
            // alive to 0 and takes the start count from the PVP army total. Otherwise all starting
            // units count as alive.
            if (RouteSelectionManager.currentlyselectedRoute == Route.MultiPlayer)
            {
                RaidCharacterManager.RecruitGachaCount = 0;
                if ((player.livestats.WasNemesisLoss || player.livestats.WasPVPLoss) && (!player.livestats.WasPVPDraw))
                {
                    RaidCharacterManager.ArmyUnitsAlive = 0;
                    RaidCharacterManager.ArmyUnitsAtStartOfBattle = BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle.PVPBattleBoatArmyManager.TotalStandardVikingsUsedInPlaerArmy;
                }
                else
                {
                    RaidCharacterManager.ArmyUnitsAlive = RaidCharacterManager.ArmyUnitsAtStartOfBattle;
                }
            }
            else
            {            
                // Land battles leave the counts unchanged.
                if(Game1.IsPlayingLandBattle)
                {
                }
                else
                {
                    // Raises a count of 0 to 1. A negative count is raised by only one.
                    if (RaidCharacterManager.ArmyUnitsAlive <= 0)
                    {
                        RaidCharacterManager.ArmyUnitsAlive++;
                    }
                }
            }

            // Built after the counts are adjusted, so anything they read from RaidCharacterManager
            // sees the new values.
            frame = new WavesFrame(RETURNFROMRAID_STATE.Frame_Recruits, player);
            mainHeadingmanager = new RecruitsHeading(player);
        }

        public bool UpdateRecruitsLostOrGainedManager(float DeltaTime, Player player)
        {
            bool Complete = false;

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

            mainHeadingmanager.UpdateRecruitsHeading(DeltaTime);

            //WavesFrame
            bool a = false;
            bool exittapped = false;
            bool ab = false;
            {
                bool IsnewHeroExit;
                frame.UpdateWavesFrame(player, ref a, ref exittapped, Offset, DeltaTime,ref ab,false);
                if ((exittapped) || (IsnewHeroExit = a))
                {
                    if (Exiting == false)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, 0, 1200f, 3.0f,false); //Slide back down

                        // Cleared again on exit, just once because of the Exiting guard.
                        RaidCharacterManager.RecruitGachaCount = 0;
                    }
                }
            }

            if (Exiting)
            {
                if (lerper.Value > 768f)
                {
                    Complete = true;
                }
            }

            return Complete;
        }

        public void DrawRecruitsLostOrGainedManager(SpriteBatch pointspritebatch)
        {
            frame.PreDrawWavesFrame(pointspritebatch, Offset);

            mainHeadingmanager.DrawRecruitsHeading(pointspritebatch, Offset);

            frame.DrawWavesFrame(pointspritebatch, Offset,false);
        }
    }
}//EOF
