/*
 * Drives the headline text of the recruits screen and the sprite row below it through a timed
 * sequence. After a pause the "lost" line pops in and the dead are removed; after another pause
 * the "found" line pops in and the new recruits appear. The constructor reads the raid's unit
 * counts, builds the PixelCharacterHandler from them, adds the recruits to the player's army and
 * zeroes the raid counters. UpdateRecruitsHeading steps a small state machine that starts each
 * handler phase only after the matching text pop has finished. DrawRecruitsHeading shows running
 * totals taken from the handler's counters while the animation plays.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using SEngine;
using SEngine.Localization;


namespace FendeMex.TownMenu.ReturnFromRaid.RecruitsLostOrGained
{
    class RecruitsHeading
    {

        enum RecruitState
        {
            witingtoshowdeath,
            showingdeath,
            StartSpawningNewRecruits,
            SpawningNewRecruits,
            complete
        }

        RecruitState recruitstate;

        int StartingCharacterCount;
        int AfterSpawnCount;
        int AfterDeathCount;

        PixelCharacterHandler pixelcharactermanager;

        /// <summary>
        /// Measures the pause before each text line and is reset when the sequence moves from one
        /// phase to the next.
        /// </summary>
        float MasterTimer;

        bool DrawStartingArmyString;
        bool DrawUnitsLostString;
        bool DrawnewUnitsFoundString;

        string UnitsInBaseCampString;
        string UnitsLostString;
        string UnitsFoundString;

        SEngine.GameObject textobj;

        SEngine.Lerp.PopLerper Line1ScaleMultiplier;
        SEngine.Lerp.PopLerper Line2ScaleMultilplier;

        int ExtraPeopleForDrawing;
        public RecruitsHeading(Player player)
        {
            // CurrentValue of each lerper multiplies the scale of its text line, and HasCompleted
            // holds back the next phase until the pop ends.
            Line1ScaleMultiplier = new SEngine.Lerp.PopLerper(0,1.5f,1f,0.4f,0.2f,0,null);
            Line2ScaleMultilplier = new SEngine.Lerp.PopLerper(0,1.5f, 1f, 0.4f, 0.2f, 0, null);

            textobj = new SEngine.GameObject();
            textobj.vLocation = new Vector2(512, 200);

            textobj.SetAllColours(GenericUI.ColourData.GoldTextColour);


            UnitsInBaseCampString = Localization.GetText(1530);
            UnitsLostString = Localization.GetText(1531);
            UnitsFoundString = Localization.GetText(1532);

            DrawStartingArmyString = false;
            DrawUnitsLostString = false;
            DrawnewUnitsFoundString = false;

            StartingCharacterCount =player.playerarmy.getCurrentTotalUnitsInBaseCamp();

            ExtraPeopleForDrawing = 0;

            // Only 50 sprites are drawn; the surplus is kept in ExtraPeopleForDrawing so the total
            // line still shows the real number. A base camp of 60 gives 50 sprites and 10 extra.
            if(StartingCharacterCount>50)
            {
                ExtraPeopleForDrawing = StartingCharacterCount - 50;
                StartingCharacterCount = 50;

            }

            recruitstate = RecruitState.witingtoshowdeath;



            // Survivors are the drawn sprites minus those who died in battle: 12 at the start of
            // battle, 9 alive and 50 sprites give 47.
            AfterDeathCount = StartingCharacterCount - (Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAtStartOfBattle - Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive);
           AfterSpawnCount= AfterDeathCount + Game.GameBoat.BoatArmy.RaidCharacterManager.RecruitGachaCount;

            DrawStartingArmyString = true;

            // The handler is built before the raid counters are zeroed and removes the dead from
            // the army itself.
            pixelcharactermanager = new PixelCharacterHandler(player,
                StartingCharacterCount, AfterDeathCount, AfterSpawnCount, Game.GameBoat.BoatArmy.RaidCharacterManager.RecruitGachaCount);

            // Recruits join the army here; the handler only displays them.
            player.playerarmy.AddUnitToArmy(Game.GameBoat.BoatArmy.RaidCharacterManager.RecruitGachaCount);

            // Zeroing the raid counters keeps a later return from counting the same deaths and
            // recruits again.
            Game.GameBoat.BoatArmy.RaidCharacterManager.RecruitGachaCount = 0;
            Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAtStartOfBattle = 0;
            Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive = 0;
        }

        public void UpdateRecruitsHeading(float DeltaTime)
        {


            // States are tested with separate ifs rather than else-if, so a state entered in one
            // block runs its own block in the same call. With no deaths, StartDeath completes at
            // once and the spawning pause starts counting in the same frame.
            if(recruitstate==RecruitState.witingtoshowdeath)
            {
                MasterTimer += DeltaTime;

                // After 0.8 s the lost line appears. Its lerper advances only while the line is
                // drawn (see below), so the death phase waits for that pop to finish.
                if(MasterTimer>0.8f)
                {
                    DrawUnitsLostString = true;


                    if (Line1ScaleMultiplier.HasCompleted)
                    {
                        MasterTimer = 0;
                        recruitstate = RecruitState.showingdeath;
                        pixelcharactermanager.StartDeath();
                    }
                }
            }

            if(recruitstate== RecruitState.showingdeath)
            {
                if(pixelcharactermanager.KillingIsComplete)
                {
                    MasterTimer = 0;
                    recruitstate = RecruitState.StartSpawningNewRecruits;

                }
            }

            if(recruitstate== RecruitState.StartSpawningNewRecruits)
            {
                if(pixelcharactermanager.KillingIsComplete==true)
                {
                    MasterTimer += DeltaTime;

                    // The same 0.8 s pause comes before the found line, which starts recruit
                    // spawning once its pop completes.
                    if (MasterTimer > 0.8f)
                    {
                        DrawnewUnitsFoundString = true;

                        if (Line2ScaleMultilplier.HasCompleted)
                        {
                            pixelcharactermanager.StartSpawningNewRecruits();
                            recruitstate = RecruitState.SpawningNewRecruits;
                        }
                    }
                }

            }

            if(recruitstate== RecruitState.SpawningNewRecruits)
            {
                if (pixelcharactermanager.NewRecruitsFinishedSpawning)
                {
                    
                }
            }

            // The handler is updated every frame whatever the state; it stays idle until one of
            // its start methods has been called.
            pixelcharactermanager.UpdatePixelCharacterHandler(DeltaTime);

            // Each lerper advances only while its line is visible, so each pop starts when its
            // line first appears.
            if(DrawUnitsLostString)
            {
                Line1ScaleMultiplier.OnUpdate(DeltaTime);
            }
          
            if (DrawnewUnitsFoundString)
            {
                Line2ScaleMultilplier.OnUpdate(DeltaTime);
            }



        }

        public void DrawRecruitsHeading(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            float YOffset = 0;

            if (DrawStartingArmyString)
            {
                // Live total: drawn sprites plus overflow, minus removed, plus revealed. For
                // example 50 + 10 - 3 + 2 = 59 partway through spawning.
                SEngine.TextFunctions.DrawJustifiedText(UnitsInBaseCampString + (pixelcharactermanager.StaringCounter+ ExtraPeopleForDrawing -pixelcharactermanager.DeadGuysDrawCounter + pixelcharactermanager.newguysspawncounter),6, textobj.vLocation + new Vector2(0, 0)+ Offset, textobj.GetColour(), textobj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
                // Lines stack 80 px below the headline, then 50 px apart.
                YOffset = 80;
            }

            if (DrawUnitsLostString)
            {
                // Text scale is 4 times the lerper value, which gives the line its pop.
                SEngine.TextFunctions.DrawJustifiedText(UnitsLostString + (pixelcharactermanager.DeadGuysDrawCounter), 4.0f*Line1ScaleMultiplier.CurrentValue, textobj.vLocation + new Vector2(0, YOffset)+ Offset, textobj.GetColour(), textobj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
                YOffset += 50;
            }
            if (DrawnewUnitsFoundString)
            {
                SEngine.TextFunctions.DrawJustifiedText(UnitsFoundString + pixelcharactermanager.newguysspawncounter,4.0f*Line2ScaleMultilplier.CurrentValue, textobj.vLocation + new Vector2(0, YOffset)+ Offset, textobj.GetColour(), textobj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
                YOffset += 50;
            }

            pixelcharactermanager.DrawPixelCharacterHandler(pointspritebatch,Offset);
        }
    }
}
