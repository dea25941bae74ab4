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
    /// Static holder for the loaded textures, fonts, text scales, skeletons and costume sets.
    /// Everything here is filled in by the Load and Init methods below and read from elsewhere, so
    /// nothing is usable before those calls have run.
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
        /// Default text scales for the reference resolution. LoadAssetsDuringSplash replaces them
        /// with values adjusted to the real screen width.
        /// </summary>
        internal static float TextBoxTextSize = 3.0f;
        internal static float TextScaleFour = 4.0f;
        internal static float TextScaleFive = 5.0f;
        internal static float TextScaleSix = 6.0f;
        internal static float TextScaleTwo = 2.0f;

        /// <summary>
        /// Declared here but never written or read in this class.
        /// </summary>
        internal static bool[] LoadedFonts;

        internal static ContentManager contentManager;

        internal static Texture2D BoatSpriteSheet;

        internal static SpriteBatch pointspritebatch;

        internal static bool IsChristmas = false;
        
        /// <summary>
        /// First loading stage. It keeps the content manager and picks the main sprite sheet by
        /// season, then loads the splash sound so the splash screen can play it.
        /// </summary>
        internal static void LoadAssets(ContentManager contentmanager)
        {
            contentManager = contentmanager;

            // Both seasonal flags are cleared here, so the Christmas and Songkran branches below
            // can only run if something sets the flags between these lines and the checks.
            IsChristmas = false;
           GameFlags.IsSongkran = false;

            // The branches are exclusive, so only one of the Christmas, Songkran, Chinese New Year
            // or default sheets is loaded.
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

            // The Easter check sits outside the chain and runs last. When the Easter flag is set,
            // this sheet replaces whichever sheet the chain picked, after that sheet has already
            // been loaded.
            if (GameFlags.IsEaster)
            {
                SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet_Easter");
            }
            
            

            SoundEffectsManager.LoadSplashSound();
        }
        internal static void CheckFont(ContentManager contentmanager) {
        }

        /// <summary>
        /// Second loading stage, run during the splash screen. It relies on LoadAssets having
        /// already set SpriteSheet and contentManager.
        /// </summary>
        internal static void LoadAssetsDuringSplash(ContentManager contentmanager)
        {
            Game1.iaprealcostholder = new FendeMex.Iap.IAP_RealMoneyCostHolder();

            vikingCutscene = contentmanager.Load<Texture2D>("vikingCutscene");
            SpriteSheet2 = contentmanager.Load<Texture2D>("vikingSpriteSheet2");
            PeopleSheet = contentmanager.Load<Texture2D>("PeopleSheet");
            vikingIslands = contentmanager.Load<Texture2D>("vikingIslands");
            vikingIslands2 = contentmanager.Load<Texture2D>("vikingIslands2");
            vikingIslands3 = contentmanager.Load<Texture2D>("vikingIslands3");
            landBattle = contentmanager.Load<Texture2D>("LandBattle");
            // Uses the IsChristmas value left by LoadAssets, so the UI sheet matches the season
            // chosen there.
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

            // The speech bubble text box is given PixelFont and SpriteSheet2 here. SpriteSheet2
            // must already be loaded above. Nothing in this class assigns PixelFont, so the text
            // box gets whatever value it holds at this point.
            TextBoxWithAnchor.SetSpringFontToUse(AssetContainer.PixelFont);
            TextBoxWithAnchor.SetTextureToUse(AssetContainer.SpriteSheet2);
            TextBoxWithAnchor.SetDefaultSpeechBubbleParams(VikingSpeechBubbleGenerator.GetVikingsSpeechBubbleParams());

            Game1.signincontroller = new FendeMex.SignIn.SigninController();

            SoundEffectsManager.LoadSFX();

            Game1.levelupcosts = new Economy.LevelUpCost();

            ExplodingFrontParticles.ExplodingCoinsManager.GetInstance().Init();
            

            // d is the ratio of the real screen width to the reference width.
            float d = SEngine.Game1.ScreenResolution.X / SEngine.Sengine.ReferenceScreenRes.X;

            // Each scale is first converted to screen pixels and rounded to a whole size, then
            // divided back into reference units. This keeps the drawn text at an integer pixel
            // multiple, which keeps pixel fonts crisp. For example, with a reference width of 1280
            // and a screen width of 1920, d = 1.5. Then 3 × 1.5 = 4.5, and Math.Round rounds it to
            // the even neighbour, 4. Multiplying by 1280/1920 gives about 2.667, which the
            // renderer scales back up to exactly 4 screen pixels.
            TextBoxTextSize = (float)Math.Round(3.0f * d) *
                (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            TextScaleFour = (float)Math.Round(4.0f * d) *
                            (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            TextScaleFive = (float)Math.Round(5.0f * d) *
                            (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            TextScaleSix = (float)Math.Round(6.0f * d) *
                            (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            TextScaleTwo = (float)Math.Round(2.0f * d) *
                            (SEngine.Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            // A fetch starts only when no video ads are cached and no check is already running.
            // This prevents overlapping requests when this method runs more than once.
            if (!AdvertManager.ThereAreAdsToShow() 
                && !AdvertManager.IsCheckingForAvailableAds())
            {
                AdvertManager.FetchVideoAds();
            }
        }

        /// <summary>
        /// The skeletons must load before the costumes, because every costume parse takes a
        /// skeleton loaded by InitSkeletonData. Reversing these two calls would pass unset
        /// skeletons to the costume parser.
        /// </summary>
        internal static void LoadSkeletonAndCostumeData()
        {
            InitSkeletonData();
            InitCostumeData();
        }

        /// <summary>
        /// One reader is reused for every file. Each Read call loads a new file before the
        /// following parse uses it.
        /// </summary>
        private static void InitSkeletonData()
        {
            CSVFileReader reader = new CSVFileReader();

            LoadOne(reader);
            LoadTwo(reader);
            LoadThree(reader);
            LoadFour(reader);
        }
        private static void LoadOne(CSVFileReader reader)
        {
            reader.Read("SkeletonCSV.csv");
            // Game1.Rnd is passed to the parser, so the parsed skeleton data depends on the state
            // of that shared random generator.
            skeletonData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);

            reader.Read("SongkranSkeletonCSV.csv");
            // The Songkran skeleton is loaded here, but the Songkran costumes in Init1 are parsed
            // against skeletonData, not this one.
            SongkranskeletonData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);
        }
        private static void LoadTwo(CSVFileReader reader)
        {
            reader.Read("CreepVillagerSkeletonCSV.csv");
            skeletonCreepVillagerData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);
        }
        private static void LoadThree(CSVFileReader reader)
        {
            reader.Read("CreepMonsterSkeletonCSV.csv");
            skeletonCreepMonsterData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);
        }
        private static void LoadFour(CSVFileReader reader)
        {
            reader.Read("CreepTrojanSkeletonCSV.csv");
            skeletonCreepTrojanData = PixelCharacter.SkeletonCSVParser.ParseSkeletonData(reader, Game1.Rnd);
        }

        internal static CostumeData costumeData;
        internal static CostumeData m_VillagerCostumeData;
        internal static CostumeData m_GhostCostumeData;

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

        internal static PixelCharacter.SkeletonData skeletonCreepVillagerData;

        internal static CostumeData m_CreepFlowerVillagerCostumeData;

        internal static CostumeData m_CreepRockMonsterCostumeData;
        internal static CostumeData m_CreepHayTreeMonsterCostumeData;
        internal static CostumeData m_CreepDarkTreeMonsterCostumeData;
        internal static CostumeData m_CreepTreeMonsterCostumeData;
        internal static PixelCharacter.SkeletonData skeletonCreepMonsterData;

        internal static CostumeData m_CreepFireTrojanCostumeData;
        internal static CostumeData m_CreepBasicTrojanCostumeData;
        internal static PixelCharacter.SkeletonData skeletonCreepTrojanData;

        /// <summary>
        /// Parses every costume CSV, each one against the skeleton its characters use. The call
        /// order does not matter between these methods, because each one writes only its own field.
        /// </summary>
        private static void InitCostumeData() {
            CSVFileReader reader = new CSVFileReader();

            Init1(reader);
            Init2(reader);
            Init3(reader);
            Init4(reader);
            Init5(reader);
            Init6(reader);
            Init7(reader);
            Init8(reader);
            Init9(reader);
            Init10(reader);
            Init11(reader);
            Init12(reader);
            Init13(reader);
            Init14(reader);
            Init15(reader);
            Init16(reader);
            Init17(reader);
            Init18(reader);
            Init19(reader);
            Init20(reader);
            Init21(reader);
            Init22(reader);
            Init23(reader);
            Init24(reader);
            Init25(reader);
            Init26(reader);
            Init27(reader);
            Init28(reader);
            Init29(reader);
            Init30(reader);
            Init31(reader);
            Init32(reader);
            Init33(reader);
            Init34(reader);
        }

        /// <summary>
        /// These use the base skeletonData, which LoadOne fills in.
        /// </summary>
        private static void Init1(CSVFileReader reader)
        {
            reader.Read("CostumeCSV.csv");
            costumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonData);

            reader.Read("SongkranCostumeCSV.csv");
            SongkranCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonData);
        }
        private static void Init2(CSVFileReader reader)
        {
            reader.Read("VillagerCostumeCSV.csv");
            m_VillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonData);
        }
        private static void Init3(CSVFileReader reader)
        {
            reader.Read("ZombieCostumeCSV.csv");
            m_GhostCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonData);
        }

        /// <summary>
        /// Init4 through Init9 and Init17 onward parse against the creep villager skeleton.
        /// </summary>
        private static void Init4(CSVFileReader reader)
        {
            reader.Read("CreepVillagerCostumeCSV.csv");
            m_CreepVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init5(CSVFileReader reader)
        {
            reader.Read("CreepForestDwellerCostumeCSV.csv");
            m_ForestDwellerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init6(CSVFileReader reader)
        {
            reader.Read("CreepCastleKnight1CostumeCSV.csv");
            m_CastleKnight1CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init7(CSVFileReader reader)
        {
            reader.Read("CreepValkyrieTribeCostumeCSV.csv");
            m_ValkyrieTribeCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init8(CSVFileReader reader)
        {
            reader.Read("CreepDesertDwellerCostumeCSV.csv");
            m_DesertDwellerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init9(CSVFileReader reader)
        {
            reader.Read("CreepDesertCastleGuardCostumeCSV.csv");
            m_DesertCastleGuardCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        /// <summary>
        /// Init10 through Init14 parse against the creep monster skeleton. Init14 loads a villager
        /// costume file but still uses the monster skeleton.
        /// </summary>
        private static void Init10(CSVFileReader reader)
        {
            reader.Read("CreepTreeMonsterCostumeCSV.csv");
            m_CreepTreeMonsterCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }
        private static void Init11(CSVFileReader reader)
        {
            reader.Read("CreepDarkTreeMonsterCostumeCSV.csv");
            m_CreepDarkTreeMonsterCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }
        private static void Init12(CSVFileReader reader)
        {
            reader.Read("CreepHayTreeMonsterCostumeCSV.csv");
            m_CreepHayTreeMonsterCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }
        private static void Init13(CSVFileReader reader)
        {
            reader.Read("CreepRockMonsterCostumeCSV.csv");
            m_CreepRockMonsterCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }
        private static void Init14(CSVFileReader reader)
        {
            reader.Read("CreepFlowerVillagerCostumeCSV.csv");
            m_CreepFlowerVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepMonsterData);
        }

        /// <summary>
        /// Init15 and Init16 parse against the creep trojan skeleton.
        /// </summary>
        private static void Init15(CSVFileReader reader)
        {
            reader.Read("CreepBasicTrojanCostumeCSV.csv");
            m_CreepBasicTrojanCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepTrojanData);
        }
        private static void Init16(CSVFileReader reader)
        {
            reader.Read("CreepFireTrojanCostumeCSV.csv");
            m_CreepFireTrojanCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepTrojanData);
        }

        private static void Init17(CSVFileReader reader)
        {
            reader.Read("CreepNeolithicVillagerCostumeCSV.csv");
            m_NeolithicVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void Init18(CSVFileReader reader)
        {
            reader.Read("CreepVillager2CostumeCSV.csv");
            m_CreepVillager2CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void Init19(CSVFileReader reader)
        {
            reader.Read("CreepGoldenCastleKnightCostumeCSV.csv");
            m_GoldenCastleKnightCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init20(CSVFileReader reader)
        {
            reader.Read("CreepCastleKnight2CostumeCSV.csv");
            m_CastleKnight2CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init21(CSVFileReader reader)
        {
            reader.Read("CreepBlueCastleKnightCostumeCSV.csv");
            m_BlueCastleKnightCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init22(CSVFileReader reader)
        {
            reader.Read("CreepRedCastleKnightCostumeCSV.csv");
            m_RedCastleKnightCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init23(CSVFileReader reader)
        {
            reader.Read("CreepSkyVillagerCostumeCSV.csv");
            m_SkyVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init24(CSVFileReader reader)
        {
            reader.Read("CreepAnthillVillagerCostumeCSV.csv");
            m_AnthillVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init25(CSVFileReader reader)
        {
            reader.Read("CreepShrineVillagerCostumeCSV.csv");
            m_ShrineVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void Init26(CSVFileReader reader)
        {
            reader.Read("CreepCastleKnight3CostumeCSV.csv");
            m_CastleKnight3CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void Init27(CSVFileReader reader)
        {
            reader.Read("CreepVillager3CostumeCSV.csv");
            m_CreepVillager3CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void Init28(CSVFileReader reader)
        {
            reader.Read("CreepForestDweller2CostumeCSV.csv");
            m_ForestDweller2CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }

        private static void Init29(CSVFileReader reader)
        {
            reader.Read("CreepEskimoVillagerCostumeCSV.csv");
            m_EskimoVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init30(CSVFileReader reader)
        {
            reader.Read("CreepBlackHornVillagerCostumeCSV.csv");
            m_BlackHornVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init31(CSVFileReader reader)
        {
            reader.Read("CreepNeolithicVillager2CostumeCSV.csv");
            m_NeolithicVillager2CostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init32(CSVFileReader reader)
        {
            reader.Read("CreepTeepeeVillagerCostumeCSV.csv");
            m_TeepeeVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init33(CSVFileReader reader)
        {
            reader.Read("CreepSilverGoldCastleKnightCostumeCSV.csv");
            m_SilverGoldCastleKnightCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
        private static void Init34(CSVFileReader reader)
        {
            reader.Read("CreepSnowVillagerCostumeCSV.csv");
            m_CreepSnowVillagerCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(reader, skeletonCreepVillagerData);
        }
    }
}
