/*
 * Enemy unit kinds for land battles, numbered only by position. Blank lines and line breaks do not
 * restart or skip numbers, so the list runs from ForestDwellers at 0 to PlantationOwner at 89.
 */
namespace FendeMex.LandBattles.landBattleEnemyData.UnitTypes
{
    enum LandBattleEnemyUnit
    {
                /// <summary>
                /// The first three members here are 0, 1 and 2, and GrassSiegeMachine at the end of
                /// this block is 20.
                /// </summary>
                ForestDwellers, TreeMonster, DarkTreeMonster, CastleKnights01, BasicCanon, AdvancedCannon, SimpleTownVillagers, BasicTrojanHorse, StoneMonster,
        FireTrojanHorse, ValkyrieTribe, WheatTreeMonster, DesertDwellers, SandWorm, DesertCastleGuards, HorusWithHorses, FlowerVillagers, MadBull, Sasquash,
        GiantCannonMonsmeg, GrassSiegeMachine,

        /// <summary>
        /// Numbering continues from the block above, so NeolithicTownHero is 21, not a fresh 0.
        /// </summary>
        NeolithicTownHero, GiantBlueCastleSiegeTower, GiantRedCastleSiegeTower, NeolithicVillagers, NeolithicVillagers2, SimpleTownVillagers2,
        GoldenCastleKnights, CastleKnights02, BlueCastleKnights, RedCastleKnights, SkyVillagers, AntHillVillagers, ShrineVillagers, Yeti, CastleKnights03,
        CowWhisperer, SimpleTownVillagers3, ForestDwellers2, ForestTribalLeader, GiantQueenBee, EskimoVillagers, BlackHornVillagers, BlackHornLeaderWithHoggly, BabyHoggly,
        FlyingWolf, NeolithicTownHero2, SummonedSpiritMunin, SummonedSpiritHugin, WinterTroll, Troll, TeepeeVillagers, WarDog, WarDogWithArmor, MadBullWithArmor,
        SilverGoldCastleKnights,
        
        /// <summary>
        /// GoldenCastleCommander is 56, one past SilverGoldCastleKnights at 55.
        /// </summary>
        GoldenCastleCommander, DwarfKnightBoss, AntHillBoss, FirstTownVillageBoss, CaptainToad, Odysseus, RedSiegeTowerCommander, ValkyrieLeader, SecondTownForestBoss,
        StationaryCannon, StationaryDragonCannon, WhiteDragon, BlueSkyDragon, BabySkyDragon, GhostVillagers, DesertImp, AngryDesertImp, Ben, GhostBoss,
       
        NatAndHrimFaxi, SnowVillagers, MooseBoss,      
        /// <summary>
        /// Members are appended here at the end: PlantationOwner is 89. Inserting a member anywhere
        /// earlier renumbers every member after it, which changes any value stored or compared as
        /// an integer.
        /// </summary>
        Buzzo,Triclops,OtakuHunter,Cacodemon,Destruktor,MonsterBreeder,BocBoc, TinyDiceAdventurer, TestVillagers_ZeroHealth, FlamingMonkeys, PoopMonkeys,PlantationOwner
    }
}
