/*
 * Holds the game's shared sheets, text scales, skeletons and costume data in static fields and
 * fills them in staged loads. LoadAssets runs first: it picks one main sprite sheet from the
 * seasonal flags and loads the splash sound. LoadAssetsDuringSplash then loads the remaining
 * sheets, sets the speech-bubble defaults, creates several Game1 services and derives the text
 * scales from the screen width. LoadSkeletonAndCostumeData parses skeleton CSV files and then
 * parses each costume file against one of those skeletons, so the skeletons have to exist first.
 * Other code reads the results through the static fields.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex;
using Microsoft.Xna.Framework.Input;
using PixelCharacter.Costumes;
using FendeMex.Audio;
using SpringAdvert;
using AdvertManager = SpringAdvert.AdvertManager_Android;
using FendeMex.GenericUI;
using PixelCharacter.Speech;



namespace FendeMex
{
    /// <summary>
    /// Every member is static, so there is one set of loaded assets per process, and each load call
    /// overwrites whatever the fields it sets held before.
    /// </summary>
    class AssetContainer
    {
        internal static bool IsLoadingLanguageFont = false;

        internal static Texture2D UISheet;
        internal static Texture2D UISheetTwo;
        internal static Texture2D UISheetThree;

        internal static Texture2D SpriteSheet;
        internal static Texture2D AdvertSheet;
        internal static Texture2D WhaleFrames;
        internal static Texture2D WhaleFrames2;
        internal static Texture2D SerpentFrames;
        internal static Texture2D SpriteSheet2;
        internal static Texture2D EventSheet1;
        internal static Texture2D PeopleSheet;
        

        

        internal static Texture2D vikingIslands;
        internal static Texture2D vikingIslands2;
        internal static Texture2D vikingIslands3;
        internal static Texture2D landBattle;
        internal static Texture2D CreepSheet;


        internal static Texture2D vikingCutscene;
        

        

        internal static SpringFont GameFont;
        internal static SpringFont PixelFont;
        internal static SpringFont RevisedPixelFont;
        internal static float Transition_Speed = 1f;
        internal static SpringFont OutlinedFont;

        /// <summary>
        /// These are starting values only; LoadAssetsDuringSplash overwrites all five with values
        /// snapped to the current screen width, so a read before that call sees these raw numbers.
        /// </summary>
        internal static float TextBoxTextSize = 3.0f;
        internal static float TextScaleFour = 4.0f;
        internal static float TextScaleFive = 5.0f;
        internal static float TextScaleSix = 6.0f;
        internal static float TextScaleTwo = 2.0f;

        internal static bool[] LoadedFonts;

        internal static ContentManager contentManager;

        internal static Texture2D BoatSpriteSheet;

        internal static SpriteBatch pointspritebatch;

        internal static bool IsChristmas = false;
        
        /// <summary>
        /// Call this before LoadAssetsDuringSplash, because that method branches on IsChristmas,
        /// which is assigned here.
        /// </summary>
        internal static void LoadAssets(ContentManager contentmanager)
        {
            contentManager = contentmanager;

            IsChristmas = false;
           GameFlags.IsSongkran = false;

            // The chain picks one sheet, in the order Christmas, Songkran, IsCNY or IsCNYTwo, and
            // otherwise the default sheet.
            if (IsChristmas)
            {
                SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet_Xmas");
            }
            else if (GameFlags.IsSongkran)
            {
                SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet_SongKran");

            }
				else if(GameFlags.IsCNY || GameFlags.IsCNYTwo)
            {
                SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet_CNY");

            }
            else
            {
                SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet");

            }

            // This check runs after the chain, so when IsEaster is set the Easter sheet replaces
            // whichever sheet was chosen above, even though that sheet has already been loaded.
            if (GameFlags.IsEaster)
            {
                SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet_Easter");
            }
            
            

            // Only the splash sound is loaded at this stage; the remaining effects come later
            // through SoundEffectsManager.LoadSFX in LoadAssetsDuringSplash.
            SoundEffectsManager.LoadSplashSound();
        }
        internal static void CheckFont(ContentManager contentmanager) {
        }

        /// <summary>
        /// Second load stage. Each call assigns fresh instances to Game1.iaprealcostholder,
        /// Game1.signincontroller and Game1.levelupcosts, reloads the sheets and recomputes the
        /// text scales from the current screen width.
        /// </summary>
        internal static void LoadAssetsDuringSplash(ContentManager contentmanager)
        {
            Game1.iaprealcostholder = new FendeMex.Iap.IAP_RealMoneyCostHolder();

            vikingCutscene = contentmanager.Load<Texture2D>("vikingCutscene");
            // Some asset names differ from their field names: SpriteSheet2 comes from
            // vikingSpriteSheet2, landBattle from LandBattle and BoatSpriteSheet from BoatSheet.
            SpriteSheet2 = contentmanager.Load<Texture2D>("vikingSpriteSheet2");
            PeopleSheet = contentmanager.Load<Texture2D>("PeopleSheet");
            vikingIslands = contentmanager.Load<Texture2D>("vikingIslands");
            vikingIslands2 = contentmanager.Load<Texture2D>("vikingIslands2");
            vikingIslands3 = contentmanager.Load<Texture2D>("vikingIslands3");
            landBattle = contentmanager.Load<Texture2D>("LandBattle");
            // In this stage only the UI sheet has a Christmas variant; every other sheet loads the
            // same asset in every season.
            if (IsChristmas)
            {
                UISheet = contentmanager.Load<Texture2D>("UISheet_Xmas");
            }
            else
            {
                UISheet = contentmanager.Load<Texture2D>("UISheet");
            }

            CheckFont(contentmanager);

            UISheetTwo = contentmanager.Load<Texture2D>("UISheetTwo");
            UISheetThree = contentmanager.Load<Texture2D>("UISheetThree");

            CreepSheet = contentmanager.Load<Texture2D>("CreepSheet");

            BoatSpriteSheet = contentmanager.Load<Texture2D>("BoatSheet");

            // The current field values are passed into the text box defaults, so SpriteSheet2 must
            // already be loaded above before SetTextureToUse receives it.
            TextBoxWithAnchor.SetSpringFontToUse(AssetContainer.PixelFont);
            TextBoxWithAnchor.SetTextureToUse(AssetContainer.SpriteSheet2);
            TextBoxWithAnchor.SetDefaultSpeechBubbleParams(VikingSpeechBubbleGenerator.GetVikingsSpeechBubbleParams());

            Game1.signincontroller = new FendeMex.SignIn.SigninController();

            SoundEffectsManager.LoadSFX();

            Game1.levelupcosts = new Economy.LevelUpCost();

            ExplodingFrontParticles.ExplodingCoinsManager.GetInstance().Init();
            

            // d is the ratio of the current screen width to the reference width; for example, with
            // a reference width of 1920, a 1280-wide screen gives d = 0.667.
            float d = SEngine.Game1.ScreenResolution.X / SEngine.Sengine.ReferenceScreenRes.X;

            // Each scale is snapped so that scale times d is a whole number. With d = 0.667, 3 × d
            // = 2.0 rounds to 2, and 2 × 1920 / 1280 gives 3.0. With a 1000-wide screen, d ≈
            // 0.521, 3 × d ≈ 1.56 rounds to 2, and the scale becomes 2 × 1.92 = 3.84.
            TextBoxTextSize = (float)Math.Round(3.0f * d) *
                (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            // Same snapping for the larger scale: at 1280 wide, 4 × 0.667 ≈ 2.67 rounds to 3, so
            // TextScaleFour becomes 3 × 1.5 = 4.5 instead of 4.
            TextScaleFour = (float)Math.Round(4.0f * d) *
                            (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            TextScaleFive = (float)Math.Round(5.0f * d) *
                            (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            TextScaleSix = (float)Math.Round(6.0f * d) *
                            (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            // Math.Round rounds exact halves to the even neighbour, so on a narrow screen a scale
            // can reach zero. For example, at width 480 with a reference of 1920, d = 0.25, 2 ×
            // 0.25 = 0.5 rounds to 0, and TextScaleTwo becomes 0.
            TextScaleTwo = (float)Math.Round(2.0f * d) *
                            (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            // AdvertManager here is the alias for SpringAdvert.AdvertManager_Android from the
            // using list. A fetch starts only when no ads are ready and no availability check is
            // already running, so calling this stage again while a check is in progress does not
            // start a second fetch.
            if (!AdvertManager.ThereAreAdsToShow() 
                && !AdvertManager.IsCheckingForAvailableAds())
            {
                AdvertManager.FetchVideoAds();
            }
        }

        /// <summary>
        /// Skeletons are parsed before costumes because every costume parse takes one of the
        /// skeleton fields; in the reverse order, each costume parser would receive a skeleton
        /// field that is still null.
        /// </summary>
        internal static void LoadSkeletonAndCostumeData()
        {
            InitSkeletonData();
            InitCostumeData();
        }

        private static void InitSkeletonData()
        {
            // One reader serves all four skeleton files. No call here catches exceptions, so a
            // failing file stops the remaining skeleton loads, and on a first run their fields
            // stay null.
            CSVFileReader reader = new CSVFileReader();

            LoadBaseAndSongkranSkeletons(reader);
            LoadCreepVillagerSkeleton(reader);
            LoadCreepMonsterSkeleton(reader);
            LoadCreepTrojanSkeleton(reader);
        }
        private static void LoadBaseAndSongkranSkeletons(CSVFileReader reader)
        {
            // The parse receives the reader rather than a file name, so each Read has to come
            // directly before the parse meant for that file.
            reader.Read("SkeletonCSV.csv");
            // The same Game1.Rnd instance is handed to every skeleton parse in this class.
            skeletonData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);

            reader.Read("SongkranSkeletonCSV.csv");
            // The Songkran skeleton is loaded here, but the Songkran costumes in
            // LoadBaseAndSongkranCostumes are parsed against skeletonData, not this one.
            SongkranskeletonData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);
        }
        /// <summary>
        /// Each skeleton loader pairs one Read with one parse and writes one field; the three creep
        /// skeletons loaded here and below are what the creep costume groups are parsed against.
        /// </summary>
        private static void LoadCreepVillagerSkeleton(CSVFileReader reader)
        {
            reader.Read("CreepVillagerSkeletonCSV.csv");
            skeletonCreepVillagerData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);
        }
        private static void LoadCreepMonsterSkeleton(CSVFileReader reader)
        {
            reader.Read("CreepMonsterSkeletonCSV.csv");
            skeletonCreepMonsterData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);
        }
        private static void LoadCreepTrojanSkeleton(CSVFileReader reader)
        {
            reader.Read("CreepTrojanSkeletonCSV.csv");
            skeletonCreepTrojanData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);
        }

        /// <summary>
        /// Each costume field below is set by exactly one loader called from InitCostumeData, and
        /// it stays null until LoadSkeletonAndCostumeData runs.
        /// </summary>
        internal static CostumeData costumeData;
        internal static CostumeData m_VillagerCostumeData;
        internal static CostumeData m_GhostCostumeData;

        /// <summary>
        /// The base skeleton is used for the base costume file and also for the villager and ghost
        /// costume files.
        /// </summary>
        internal static PixelCharacter.SkeletonData skeletonData;

        internal static PixelCharacter.SkeletonData SongkranskeletonData;
        internal static CostumeData SongkranCostumeData;

        //creep villager data
        internal static CostumeData m_SilverGoldCastleKnightCostumeData;
        internal static CostumeData m_TeepeeVillagerCostumeData;
        internal static CostumeData m_NeolithicVillager2CostumeData;
        internal static CostumeData m_BlackHornVillagerCostumeData;
        internal static CostumeData m_EskimoVillagerCostumeData;
        internal static CostumeData m_ForestDweller2CostumeData;

        internal static CostumeData m_CreepVillager3CostumeData;

        internal static CostumeData m_CastleKnight3CostumeData;

        internal static CostumeData m_ShrineVillagerCostumeData;
        internal static CostumeData m_AnthillVillagerCostumeData;
        internal static CostumeData m_SkyVillagerCostumeData;

        internal static CostumeData m_RedCastleKnightCostumeData;
        internal static CostumeData m_BlueCastleKnightCostumeData;
        internal static CostumeData m_CastleKnight2CostumeData;
        internal static CostumeData m_GoldenCastleKnightCostumeData;
        internal static CostumeData m_CreepVillager2CostumeData;
        internal static CostumeData m_NeolithicVillagerCostumeData;
        internal static CostumeData m_DesertCastleGuardCostumeData;
        internal static CostumeData m_DesertDwellerCostumeData;
        internal static CostumeData m_ValkyrieTribeCostumeData;
        internal static CostumeData m_CastleKnight1CostumeData;
        internal static CostumeData m_ForestDwellerCostumeData;
        internal static CostumeData m_CreepVillagerCostumeData;

        internal static CostumeData m_CreepSnowVillagerCostumeData;

        /// <summary>
        /// Most costume files depend on this skeleton: 24 of the 35 costume files loaded by
        /// InitCostumeData are parsed against it.
        /// </summary>
        internal static PixelCharacter.SkeletonData skeletonCreepVillagerData;

        internal static CostumeData m_CreepFlowerVillagerCostumeData;

        internal static CostumeData m_CreepRockMonsterCostumeData;
        internal static CostumeData m_CreepHayTreeMonsterCostumeData;
        internal static CostumeData m_CreepDarkTreeMonsterCostumeData;
        internal static CostumeData m_CreepTreeMonsterCostumeData;
        /// <summary>
        /// Parsed from CreepMonsterSkeletonCSV.csv; five costume files are parsed against it.
        /// </summary>
        internal static PixelCharacter.SkeletonData skeletonCreepMonsterData;

        internal static CostumeData m_CreepFireTrojanCostumeData;
        internal static CostumeData m_CreepBasicTrojanCostumeData;
        internal static PixelCharacter.SkeletonData skeletonCreepTrojanData;

        /// <summary>
        /// Each loader reads only skeleton fields and writes only its own costume field, so no
        /// loader here needs another to have run first. None of them catches exceptions, so a file
        /// that fails to parse stops this method, and every later costume field stays null on a
        /// first run.
        /// </summary>
        private static void InitCostumeData() {
            CSVFileReader reader = new CSVFileReader();

            LoadBaseAndSongkranCostumes(reader);
            LoadVillagerCostumes(reader);
            LoadGhostCostumes(reader);
            LoadCreepVillagerCostumes(reader);
            LoadForestDwellerCostumes(reader);
            LoadCastleKnight1Costumes(reader);
            LoadValkyrieTribeCostumes(reader);
            LoadDesertDwellerCostumes(reader);
            LoadDesertCastleGuardCostumes(reader);
            LoadCreepTreeMonsterCostumes(reader);
            LoadCreepDarkTreeMonsterCostumes(reader);
            LoadCreepHayTreeMonsterCostumes(reader);
            LoadCreepRockMonsterCostumes(reader);
            LoadCreepFlowerVillagerCostumes(reader);
            LoadCreepBasicTrojanCostumes(reader);
            LoadCreepFireTrojanCostumes(reader);
            LoadNeolithicVillagerCostumes(reader);
            LoadCreepVillager2Costumes(reader);
            LoadGoldenCastleKnightCostumes(reader);
            LoadCastleKnight2Costumes(reader);
            LoadBlueCastleKnightCostumes(reader);
            LoadRedCastleKnightCostumes(reader);
            LoadSkyVillagerCostumes(reader);
            LoadAnthillVillagerCostumes(reader);
            LoadShrineVillagerCostumes(reader);
            LoadCastleKnight3Costumes(reader);
            LoadCreepVillager3Costumes(reader);
            LoadForestDweller2Costumes(reader);
            LoadEskimoVillagerCostumes(reader);
            LoadBlackHornVillagerCostumes(reader);
            LoadNeolithicVillager2Costumes(reader);
            LoadTeepeeVillagerCostumes(reader);
            LoadSilverGoldCastleKnightCostumes(reader);
            LoadCreepSnowVillagerCostumes(reader);
        }

        /// <summary>
        /// These use the base skeletonData, which LoadBaseAndSongkranSkeletons fills in.
        /// </summary>
        private static void LoadBaseAndSongkranCostumes(CSVFileReader reader)
        {
            reader.Read("CostumeCSV.csv");
            costumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonData);

            reader.Read("SongkranCostumeCSV.csv");
            SongkranCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonData);
        }
        private static void LoadVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("VillagerCostumeCSV.csv");
            m_VillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonData);
        }
        private static void LoadGhostCostumes(CSVFileReader reader)
        {
            // The ghost field is filled from ZombieCostumeCSV.csv, not from a file named after the
            // field.
            reader.Read("ZombieCostumeCSV.csv");
            m_GhostCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonData);
        }

        /// <summary>
        /// LoadCreepVillagerCostumes through LoadDesertCastleGuardCostumes and
        /// LoadNeolithicVillagerCostumes onward parse against the creep villager skeleton.
        /// </summary>
        private static void LoadCreepVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepVillagerCostumeCSV.csv");
            // The first of the six consecutive loaders that use the creep villager skeleton; the
            // remaining eighteen that use it come after the trojan loaders.
            m_CreepVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadForestDwellerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepForestDwellerCostumeCSV.csv");
            m_ForestDwellerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadCastleKnight1Costumes(CSVFileReader reader)
        {
            reader.Read("CreepCastleKnight1CostumeCSV.csv");
            m_CastleKnight1CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadValkyrieTribeCostumes(CSVFileReader reader)
        {
            reader.Read("CreepValkyrieTribeCostumeCSV.csv");
            m_ValkyrieTribeCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadDesertDwellerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepDesertDwellerCostumeCSV.csv");
            m_DesertDwellerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadDesertCastleGuardCostumes(CSVFileReader reader)
        {
            reader.Read("CreepDesertCastleGuardCostumeCSV.csv");
            m_DesertCastleGuardCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        /// <summary>
        /// LoadCreepTreeMonsterCostumes through LoadCreepFlowerVillagerCostumes parse against the
        /// creep monster skeleton. LoadCreepFlowerVillagerCostumes loads a villager costume file
        /// but still uses the monster skeleton.
        /// </summary>
        private static void LoadCreepTreeMonsterCostumes(CSVFileReader reader)
        {
            reader.Read("CreepTreeMonsterCostumeCSV.csv");
            m_CreepTreeMonsterCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }
        private static void LoadCreepDarkTreeMonsterCostumes(CSVFileReader reader)
        {
            reader.Read("CreepDarkTreeMonsterCostumeCSV.csv");
            m_CreepDarkTreeMonsterCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }
        private static void LoadCreepHayTreeMonsterCostumes(CSVFileReader reader)
        {
            reader.Read("CreepHayTreeMonsterCostumeCSV.csv");
            m_CreepHayTreeMonsterCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }
        private static void LoadCreepRockMonsterCostumes(CSVFileReader reader)
        {
            reader.Read("CreepRockMonsterCostumeCSV.csv");
            m_CreepRockMonsterCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }
        private static void LoadCreepFlowerVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepFlowerVillagerCostumeCSV.csv");
            m_CreepFlowerVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }

        /// <summary>
        /// LoadCreepBasicTrojanCostumes and LoadCreepFireTrojanCostumes parse against the creep
        /// trojan skeleton.
        /// </summary>
        private static void LoadCreepBasicTrojanCostumes(CSVFileReader reader)
        {
            reader.Read("CreepBasicTrojanCostumeCSV.csv");
            m_CreepBasicTrojanCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepTrojanData);
        }
        private static void LoadCreepFireTrojanCostumes(CSVFileReader reader)
        {
            reader.Read("CreepFireTrojanCostumeCSV.csv");
            m_CreepFireTrojanCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepTrojanData);
        }

        /// <summary>
        /// Starts the second run of creep villager loaders, which lasts to the end of
        /// InitCostumeData; all eighteen of them pass skeletonCreepVillagerData.
        /// </summary>
        private static void LoadNeolithicVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepNeolithicVillagerCostumeCSV.csv");
            m_NeolithicVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void LoadCreepVillager2Costumes(CSVFileReader reader)
        {
            reader.Read("CreepVillager2CostumeCSV.csv");
            m_CreepVillager2CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        /// <summary>
        /// Like every loader in this run, the file name is the field's base name prefixed with
        /// Creep and followed by CostumeCSV.csv.
        /// </summary>
        private static void LoadGoldenCastleKnightCostumes(CSVFileReader reader)
        {
            reader.Read("CreepGoldenCastleKnightCostumeCSV.csv");
            m_GoldenCastleKnightCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadCastleKnight2Costumes(CSVFileReader reader)
        {
            reader.Read("CreepCastleKnight2CostumeCSV.csv");
            m_CastleKnight2CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadBlueCastleKnightCostumes(CSVFileReader reader)
        {
            reader.Read("CreepBlueCastleKnightCostumeCSV.csv");
            m_BlueCastleKnightCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadRedCastleKnightCostumes(CSVFileReader reader)
        {
            reader.Read("CreepRedCastleKnightCostumeCSV.csv");
            m_RedCastleKnightCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadSkyVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepSkyVillagerCostumeCSV.csv");
            m_SkyVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadAnthillVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepAnthillVillagerCostumeCSV.csv");
            m_AnthillVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadShrineVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepShrineVillagerCostumeCSV.csv");
            m_ShrineVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        /// <summary>
        /// When adding a loader for a new costume file, add its call to InitCostumeData as well; a
        /// loader that is not called leaves its field null.
        /// </summary>
        private static void LoadCastleKnight3Costumes(CSVFileReader reader)
        {
            reader.Read("CreepCastleKnight3CostumeCSV.csv");
            m_CastleKnight3CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void LoadCreepVillager3Costumes(CSVFileReader reader)
        {
            reader.Read("CreepVillager3CostumeCSV.csv");
            m_CreepVillager3CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void LoadForestDweller2Costumes(CSVFileReader reader)
        {
            reader.Read("CreepForestDweller2CostumeCSV.csv");
            m_ForestDweller2CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void LoadEskimoVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepEskimoVillagerCostumeCSV.csv");
            m_EskimoVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadBlackHornVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepBlackHornVillagerCostumeCSV.csv");
            m_BlackHornVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadNeolithicVillager2Costumes(CSVFileReader reader)
        {
            reader.Read("CreepNeolithicVillager2CostumeCSV.csv");
            m_NeolithicVillager2CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadTeepeeVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepTeepeeVillagerCostumeCSV.csv");
            m_TeepeeVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void LoadSilverGoldCastleKnightCostumes(CSVFileReader reader)
        {
            reader.Read("CreepSilverGoldCastleKnightCostumeCSV.csv");
            m_SilverGoldCastleKnightCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        /// <summary>
        /// This is the last call in InitCostumeData; once it returns without an exception, every
        /// costume field declared above has been assigned a parse result.
        /// </summary>
        private static void LoadCreepSnowVillagerCostumes(CSVFileReader reader)
        {
            reader.Read("CreepSnowVillagerCostumeCSV.csv");
            m_CreepSnowVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
    }
}
