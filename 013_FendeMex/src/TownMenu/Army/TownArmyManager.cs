/*
 * Keeps the town's crowd of AI-driven characters, one TownAIController each, in step with the
 * player's base-camp unit count, and updates and draws them every frame. The constructor builds up
 * to 80 characters. When the shared PlayerArmy.ResynchTownArmySize flag is set, the next update
 * trims characters from the end or adds new ones (growing up to 100) and then clears the flag.
 * StartLevel_PeopleJumpInToBoats runs once per manager. It puts a character for the selected hero
 * at index 0, moves the previous first character to the end, and sends the first seats' worth of
 * characters running into the boat in list order. The same characters are also recorded in
 * RaidCharacterManager.RaidCharacters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using SEngine;

using PixelCharacter;

using FendeMex.Network;
using FendeMex.Boats;
using FendeMex.LootUsage;
using FendeMex.HeroInfo;

using FendeMex.TownMenu;
using FendeMex.TownMenu.World;

using FendeMex.VikingCharacters.CharacterManager.Hero;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;
using FendeMex.VikingCharacters;

using FendeMex.Game.GameBoat;
using FendeMex.Game.GameBoat.BoatArmy;


namespace FendeMex.TownMenu.Army
{
    class TownArmyManager
    {


        public TownArmyManager(Player player)
        {
            DontCullEric = false;
            aicontrollers = new List<TownAIController>();
            // With 120 units in camp, only 80 characters are built.
            int NumToBuild = Math.Min(80, player.playerarmy.getCurrentTotalUnitsInBaseCamp());

            for (int i = 0; i < NumToBuild; ++i)
                {


                AddViking();
                }

            CanJumpIntoBoat = true;
            HeroOnBoard = false;
            }

        public void UpdateTownArmyManager(float DeltaTime, Player player)
            {

            for (int i = 0; i < aicontrollers.Count; ++i)
                {
                aicontrollers[i].UpdateTownAIController(DeltaTime);
                }


            // The flag is cleared even when the counts already match, so each request is handled
            // once.
            if (PlayerArmy.ResynchTownArmySize == true)
                {
                if (player.playerarmy.getCurrentTotalUnitsInBaseCamp() != aicontrollers.Count)
                    {

                    if (aicontrollers.Count > player.playerarmy.getCurrentTotalUnitsInBaseCamp())
                        {
                        int NumToDestroy = aicontrollers.Count - player.playerarmy.getCurrentTotalUnitsInBaseCamp();

                        // The loop visits every index but only the first NumToDestroy steps remove
                        // anything. With 10 controllers and 7 units, indexes 9, 8 and 7 are
                        // removed.
                        for (int i = aicontrollers.Count - 1; i > -1; --i)
                            {
                            if (NumToDestroy > 0)
                                {
                                NumToDestroy--;
                                aicontrollers.RemoveAt(i);
                                }
                            }
                        }
                    else
                        {
                        int rem = (player.playerarmy.getCurrentTotalUnitsInBaseCamp() - aicontrollers.Count);
                        for (int i = 0; i < rem; ++i)
                            {
                            // The limit of 100 is checked before each addition. With 80
                            // controllers and 130 units, rem is 50 but only 20 are added.
                            if (aicontrollers.Count < 100)
                                {
                                AddViking();
                                }
                            }
                        }
                    }
                PlayerArmy.ResynchTownArmySize = false;
                }
            }

        public void Reset()
            {
            for (int i = 0; i < aicontrollers.Count; ++i)
                {
                // Only Y is zeroed, and X positions are kept.
                aicontrollers[i]._characterRef.vLocation.Y = 0;
                aicontrollers[i]._characterRef.TargetLocation.Y = 0;
                }
            }


        public List<TownAIController> aicontrollers;
        public bool CanJumpIntoBoat;
        public bool HeroOnBoard;

        public HeroManager m_heroManager;

        /// <summary>
        /// Set when the hero with ID 0 is put into the boat, and cleared by the constructor.
        /// </summary>
        public bool DontCullEric;

        public void UpdateHeroManagerForArmy(HeroManager heroManager)
            {
            m_heroManager = heroManager;
            }

        public void StartLevel_PeopleJumpInToBoats(Player player, Boat boat)
            {

            // The flag latches false, so boarding happens at most once per manager.
            if (CanJumpIntoBoat == true)
                {
                CanJumpIntoBoat = false;
                PlayerBoatData data = player.GetMostRecentlySelectedBoatData();
                // The count sent to GoToWar is the smaller of seats built and camp units. The seat
                // positions are read before GatherVikings changes anything.
                int NumAvailableToJump = Math.Min(data.SeatsBuilt, player.playerarmy.getCurrentTotalUnitsInBaseCamp());


                List<Vector2> savedSeats = boat.GetSeatPositions();

                GatherVikings(player, boat);
                player.playerarmy.GoToWar(NumAvailableToJump, player, savedSeats);
                }
            }


        void GatherVikings(Player player, Boat boat)
            {
            Texture2D texturetodrawherowith = AssetContainer.PeopleSheet;


            HeroOnBoard = true;
            int NumSeatsInBoat = boat.boatseats.Length;
            List<Vector2> SeatLocations = GameBoatUtil.GetSeatPositionsInWorldSpace(boat, BoatType.BasicStartingBoat);
            // Every branch below sets SeatIndex back to 0, so seats are filled from the front of
            // the list.
            int SeatIndex = Game1.Rnd.Next(0, SeatLocations.Count);

            int controllerCount = 0;


            //swap them out so I don't have to deal with eric
            //if eric swap him in as the first viking
            if (player.herostatusinfo.PrimarySelectedHeroID == 0)
                {

                // to check if there is an army and if eric is in there already
                if (aicontrollers.Count > 0)
                    {
                    TownAIController temp = aicontrollers[0];
                    // For hero ID 0 the evolved portrait is used when the evolution level is above
                    // 0. The other-hero branch further down uses it only when the level is exactly
                    // 1.
                    Rectangle rect = HeroData.GetHeroPortraitRectangle(
                                       (HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID, ref texturetodrawherowith,
                                       (player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetEvolutionLevel() > 0));
                    // The new hero controller takes index 0. The character it pushes out gets a
                    // fresh controller at the end, with its position kept by AddExistingViking.
                    aicontrollers[0] = ReplaceWithExistingViking(new Character(rect, Game1.Rnd, SceneData.PixelScale, 25f, 1f, false, 4, 0.08f), texturetodrawherowith);
                    AddExistingViking(temp._characterRef, texturetodrawherowith);// push the pushed out viking at the end of the list


                    }
                else
                    {
                    Rectangle rect = HeroData.GetHeroPortraitRectangle(
                                        (HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID, ref texturetodrawherowith,
                                        (player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetEvolutionLevel() > 0));
                    AddExistingViking(new Character(rect, Game1.Rnd, SceneData.PixelScale, 25f, 1f, false, 4, 0.08f), texturetodrawherowith);

                    }


                // The hero starts where the hero manager's own character stands, and the hero
                // manager is switched to boat mode.
                aicontrollers[0]._characterRef.vLocation =  m_heroManager.herocharacter.vLocation;
                DontCullEric = true;
                m_heroManager.EricSwitchToBoat(true);

                SeatIndex = 0; //eric's seat is always the first one.
                aicontrollers[0].texturetodrawherowith = texturetodrawherowith;

                }
            else
                {

                if (aicontrollers.Count == 0) // if there is no army. Throw eric in.
                    {

                    // With no army, a hero other than ID 0 is always drawn with the unevolved
                    // portrait.
                    Rectangle rect = HeroData.GetHeroPortraitRectangle((HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID, ref texturetodrawherowith, false);
                    Character pc = new Character(rect, Game1.Rnd, SceneData.PixelScale, 25f, 1f, false, 4, 0.08f);
                    pc.texturePointer = texturetodrawherowith;

                    AddExistingViking(pc, texturetodrawherowith);
                    SeatIndex = 0;
                    }
                else
                    {

                    //build a new viking and put it to 0.
                    TownAIController temp = aicontrollers[0];
                    Rectangle rect = HeroData.GetHeroPortraitRectangle(
                                        (HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID, ref texturetodrawherowith,
                                        (player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetEvolutionLevel() == 1));

                    Character pc = new Character(rect, Game1.Rnd, SceneData.PixelScale, 25f, 1f, false, 4, 0.08f);
                    pc.texturePointer = texturetodrawherowith;

                    aicontrollers[0] = ReplaceWithExistingViking(pc, texturetodrawherowith);
                    aicontrollers[0].texturetodrawherowith = texturetodrawherowith;


                    AddExistingViking(temp._characterRef, texturetodrawherowith);// push the pushed out viking at the end of the list
                    SeatIndex = 0;
                    }



                }
            controllerCount = aicontrollers.Count;
            if (NumSeatsInBoat > 0)
                {
                if (controllerCount > 0)
                    {
                    // With 6 seats and 4 controllers, all 4 jump, and index 0 is the hero.
                    // RaidCharacters is refilled in the same order.
                    int seatsToUse = Math.Min(NumSeatsInBoat, controllerCount);
                    // pass the characters that will be jumping into the boat
                    RaidCharacterManager.RaidCharacters.Clear();
                    for (int i = 0; i < seatsToUse; ++i)
                        {
                        RaidCharacterManager.RaidCharacters.Add(aicontrollers[i]._characterRef);
                        aicontrollers[i].GatherVikingToJustOffscreenToTheLeft();
                        aicontrollers[i].FlipToJumpingInToBoat(SeatLocations[SeatIndex], boat.GetBoatPositionWithOscillatorOffset());
                        // Taking out the used seat makes index 0 point at the next free seat on
                        // the next pass.
                        SeatLocations.RemoveAt(SeatIndex);
                        }


                    }
                }
            }



        public void AddViking()
            {
            Character c = VikingCharacters.GetViking.GetRandomViking(SceneData.PixelScale, true);
            c.WillWorldOffsetDraw = true;
            aicontrollers.Add(new TownAIController(c,AssetContainer.PeopleSheet));
            }


        public void AddExistingViking(Character p, Texture2D DrawWithThisTexture)
            {
            if (DrawWithThisTexture == null)
                {
                DrawWithThisTexture = AssetContainer.PeopleSheet;
                }
            p.WillWorldOffsetDraw = true;
            Vector2 loc = p.vLocation;
            aicontrollers.Add(new TownAIController(p, DrawWithThisTexture));
            // The character's position from before the controller was built is put back, so an
            // existing character doesn't jump elsewhere.
            aicontrollers[aicontrollers.Count - 1]._characterRef.vLocation = loc;
            }

        /// <summary>
        /// Builds a controller the same way as AddExistingViking but does not add it to the list.
        /// The caller decides where it goes.
        /// </summary>
        public TownAIController ReplaceWithExistingViking(Character p, Texture2D DrawWithThisTexture)
            {
            if (DrawWithThisTexture == null)
                {
                DrawWithThisTexture = AssetContainer.PeopleSheet;
                }
            p.WillWorldOffsetDraw = true;
            Vector2 loc = p.vLocation;
            TownAIController t = new TownAIController(p, DrawWithThisTexture);
            return t;
            
            }



        public void DrawTownArmyManager(SpriteBatch pointspritebatch, Vector2 boatPositionInWorldSpace)
            {
            for (int i = 0; i < aicontrollers.Count; ++i)
                {               
                // The boat position is passed down so attached characters can be pinned to it.
                aicontrollers[i].DrawTownAIController(pointspritebatch, boatPositionInWorldSpace);
                }
            }
        }
}
