/*
 * Builds all parts of a player's game state, steps a few of them each frame, routes battle and
 * level rewards into inventory, heroes, pets and stamina, and saves or loads everything. A save
 * writes a header (version, language and two audio volumes), then each part's base chunk, then
 * chunks gated by version. A load reads the same sequence from save.dat, its backup or a
 * cloud-save string, and skips chunks newer than the file's version. Every value is written under
 * the same name "v", so only the order of calls tells values apart. SaveThisPlayer and
 * LoadFromReader must therefore list the parts in the same order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;

namespace FendeMex
{
    /// <summary>
    /// The player's whole state. Each part saves and loads itself; this class writes them in one
    /// order into save.dat and reads them back in the same order.
    /// </summary>
    class Player
    {
        /// <summary>
        /// The save format version; a chunk written from version N on is read only when the file
        /// is at least N.
        /// </summary>
        internal static int SaveVersion = 62;
        /// <summary>
        /// Used for both saving and loading; the backup's name is derived from it by
        /// Reader.GetBackupFileName.
        /// </summary>
        internal static string FileNameForSave = "save.dat";
        internal static bool HasCompletedFileLoad;
        internal static bool didpurchase;

        /// <summary>
        /// The engine-side player. It is updated first each frame, and its genericinput feeds
        /// inputmap.
        /// </summary>
        public SEngine.Player.Player player;
        public InputMap inputmap;
        public PlayerStats stats;
        public PlayerInventory inventory;
        public HeroStatusCollection herostatusinfo;
        public PlayerArmy playerarmy;
        public SocialData socialData;
        public LiveStats livestats;
        public Trophy_AndWorldProgress trophy_andworldprogress;
        public BoatDataManager boatdatamanager;
        public PlayerPVPInfo playerpvpinfo;
        public CheckInSystem checkInSystem;
        public FreindsList_tlv friendslist;
        public SirgeTowerStatus siegetowerstatus;
        public PVPTicketSystem pvp_ticketsystem;
        public PetInventory petinventory;
        public WorldBossStatus worldbossstatus;
        public Achievements_tlv achievements;
        public AnnalyticsSaveFlags annalyicsSaveFlags;
        public Party_Current party;
        public Stam stam;
        public Stam evemtstamina;
        public CurrentMissions currentmissions;
        public PlayerMissions playermissions;
        public PlayerMessageManager playermessagemanager;
        public Network.LeaderBoardEvents leaderboardevents;
        public TravellingMerchentData travellingmerchentData;
        public IdleGameState idlegamestate;
        public BrasaVel.SocialManager socialmanager;
        public Reciepts receipts;
        public PlayerTracking Tracking;
        public Players.PlayerBehaviour playerbehaviour;
        public Pets.GPGS_GC_Counter gpgs_gc_SilentLogIng;
        /// <summary>
        /// Updated each frame from several other parts but never saved or loaded here.
        /// </summary>
        Player_SpringCentreManager springcentremanager;
        public Language playersetlanguage;
        public int noOfTimesInGame_atthistime;
        public Vector2 MousePosition;

        /// <summary>
        /// HeroStatusCollection and AnnalyticsSaveFlags receive this player while it is still being
        /// built, so they get it before every field is set. The two Stam pools start from the same
        /// arguments.
        /// </summary>
        public Player(int PlayerIndex)
        {
            player = new SEngine.Player.Player(PlayerIndex);
            inputmap = new InputMap();
            stats = new PlayerStats();
            inventory = new PlayerInventory();
            trophy_andworldprogress = new Trophy_AndWorldProgress();
            herostatusinfo = new HeroStatusCollection(this);
            playerarmy = new PlayerArmy();
            socialData = new SocialData();
            livestats = new LiveStats();
            boatdatamanager = new BoatDataManager();
            playerpvpinfo = new PlayerPVPInfo();
            checkInSystem = new CheckInSystem();
            friendslist = new FreindsList_tlv();
            siegetowerstatus = new SirgeTowerStatus();
            pvp_ticketsystem = new PVPTicketSystem();
            petinventory = new PetInventory();
            worldbossstatus = new WorldBossStatus();
            achievements = new Achievements_tlv();
            annalyicsSaveFlags = new AnnalyticsSaveFlags(this);
            party = new Party_Current();
            stam = new Stam(5, Economy.StaminaCosts.StartingStamina);
            evemtstamina = new Stam(5, Economy.StaminaCosts.StartingStamina);
            currentmissions = new CurrentMissions();
            playermissions = new PlayerMissions();
            playermessagemanager = new PlayerMessageManager();
            leaderboardevents = new Network.LeaderBoardEvents();
            travellingmerchentData = new TravellingMerchentData();
            idlegamestate = new IdleGameState();
            socialmanager = new BrasaVel.SocialManager(true);
            receipts = new Reciepts();
            Tracking = new PlayerTracking();
            playerbehaviour = new Players.PlayerBehaviour();
            gpgs_gc_SilentLogIng = new Pets.GPGS_GC_Counter();
            springcentremanager = new Player_SpringCentreManager();
            // English stays in effect until a load or SetLanguage replaces it.
            playersetlanguage = Language.English;
        }

        public void UpdateVikingPlayer(float DeltaTime)
        {
            // The engine player runs first so that inputmap reads this frame's generic input. The
            // spring centre manager runs last, with several parts passed in.
            player.UpdatePlayer(DeltaTime);
            inputmap.UpdateInputMap(player.genericinput);
            gpgs_gc_SilentLogIng.UpdateGPGS_GC_Counter(DeltaTime, this);
            playerbehaviour.UpdatePlayerBehaviour(DeltaTime);
            socialmanager.UpdateSocialManager();
            springcentremanager.UpdatevPlayer_SpringCentreManager(livestats, stats, socialData, achievements, this);
        }

        public void DrawEveryFrame(SpriteBatch pointspritebatch)
        {
            gpgs_gc_SilentLogIng.DrawSignIn(pointspritebatch);
        }

        /// <summary>
        /// The mouse in reference screen units, as the rest of the game places things.
        /// </summary>
        public void UpdateMouse()
        {
            MouseState mousestate = Mouse.GetState();
            // Scales window pixels to reference units per axis. For example, with a 1920-wide
            // window and a 960-wide reference, mouse X 1000 becomes 500.
            MousePosition = new Vector2(mousestate.X, mousestate.Y) * Sengine.ReferenceScreenRes / SEngine.Game1.ScreenResolution;
        }

        public void InitializeSignInToLocalGameCenter()
        {
            gpgs_gc_SilentLogIng.StartSignIn(this);
        }

        public Language GetLanguage()
        {
            return playersetlanguage;
        }

        public void SetLanguage(Language language)
        {
            playersetlanguage = language;
        }

        public PlayerBoatData GetMostRecentlySelectedBoatData()
        {
            return boatdatamanager.GetMostRecentlySelectedBoatData();
        }

        /// <summary>
        /// Hands over what the battle's gacha rolled. Weapons and heroes are parked until the
        /// reveal screens transfer them.
        /// </summary>
        public void BattleCompleteGiveGacha(Gashapon.GashaponCalculator.GachaGen gachagen, int Wave, int TownIndex)
        {
            // Gold and recruits are handed over without checking the counts. Loot is skipped when
            // its count is zero or its type is Pet, since pets arrive through pettypefound below.
            inventory.GiveLootToPlayerFromRaid(LootUsage.LootType.Gold, gachagen.MoneyCount, pvp_ticketsystem, Annalytics.gpgs.PCSource.Soft_PostBattleLoot);
            playerarmy.AddUnitToArmy(gachagen.RecruitCount);
            if (gachagen.LootCount > 0 && gachagen.loottypedrop != LootUsage.LootType.Pet)
            {
                inventory.GiveLootToPlayerFromRaid(gachagen.loottypedrop, gachagen.LootCount, pvp_ticketsystem, Annalytics.gpgs.PCSource.Soft_PostBattleLoot);
            }
            if (gachagen.GiveWeapon)
            {
                // Parked for the weapon reveal screen, not yet in the inventory.
                inventory.weaponsInventory.PreGiveWeaponFromGacha((int)gachagen.FoundWeapon);
            }
            if (gachagen.herofound != HeroInfo.HEROTYPE.None)
            {
                // A hero-stone roll gives one stone instead of the hero.
                if (gachagen.HeroIsHeroStone)
                {
                    herostatusinfo.AddHeroSTone();
                }
                else
                {
                    herostatusinfo.NewHeroFound(gachagen.herofound, this);
                }
            }
            if (gachagen.pettypefound != Pets.InGame.PETTYPE.None)
            {
                // Each rolled pet gives exactly one token.
                petinventory.FoundPetTockenInGacha(gachagen.pettypefound, 1);
            }
            if (gachagen.Souls > 0)
            {
                inventory.GiveHeroSouls(gachagen.Souls);
            }
        }

        /// <summary>
        /// Gives the special target reward of this level, if it has one.
        /// </summary>
        public void LevelCompleteCheckTargetRewards(int Wave, int TownIndex)
        {
            // A negative index means the level has no special reward.
            int RewardIndex = Economy.TargetRewards.DoesThisLevelHaveASpecialTargetReward(Wave, TownIndex);
            if (RewardIndex < 0)
            {
                return;
            }
            // Everything starts at None or zero. GetRewardIndexToReward fills in only what the
            // reward contains, so the checks below skip the rest.
            Boats.BoatType boattype = Boats.BoatType.None;
            Weapons.Weapon weapon = Weapons.Weapon.None;
            HeroInfo.HEROTYPE hero = HeroInfo.HEROTYPE.None;
            Pets.InGame.PETTYPE pet = Pets.InGame.PETTYPE.None;
            int HeroStones = 0, PetTokens = 0, StaminaNibblets = 0;
            Economy.TargetRewards.GetRewardIndexToReward(RewardIndex, ref boattype, ref weapon, ref hero, ref HeroStones, ref PetTokens, ref pet, ref StaminaNibblets);

            if (weapon != Weapons.Weapon.None)
            {
                inventory.weaponsInventory.GiveWeaponToPlayerFromGP((int)weapon, this);
            }
            if (hero != HeroInfo.HEROTYPE.None)
            {
                herostatusinfo.NewHeroFound(hero, this);
                // Unlike the gacha path, the hero is transferred at once rather than left for a
                // reveal screen.
                herostatusinfo.TransferHeroesAfterRevealScreen(this);
            }
            if (HeroStones > 0)
            {
                herostatusinfo.AddHeroSTone(HeroStones);
            }
            if (pet != Pets.InGame.PETTYPE.None)
            {
                // The token count comes from the reward, unlike the single token a gacha pet
                // gives.
                petinventory.FoundPetTockenInGacha(pet, PetTokens);
            }
            // The boat of the reward is unlocked by its relic, and the stamina cap is rebuilt from
            // the held relics.
            stam.VallidateGameStam(this);
        }

        #region save and load

        /// <summary>
        /// Writes every part and returns the written text. With EraseEverything the text is only
        /// handed back and save.dat is left as it is; CheckSumOn first copies the current file,
        /// known good, to the backup.
        /// </summary>
        public string SaveThisPlayer(bool EraseEverything = false, bool CheckSumOn = false)
        {
            // Values collect in the writer and are taken out as text by PrepareAndGetDataToWrite
            // further down.
            Writer writer = new Writer(FileNameForSave, false);
            // The version goes first because the loader needs it to know which later values are
            // present.
            writer.WriteInt("v", SaveVersion);
            writer.WriteInt("v", (int)playersetlanguage);
            // The music and sound volumes are static engine settings, but they are stored in the
            // player's file.
            writer.WriteFloat("v", Audio.MusicManager.MusicVol);
            writer.WriteFloat("v", Audio.SoundEffectsManager.SFXVolume);

            // The base chunks exist in files of every version. Their order matches the base reads
            // in LoadFromReader.
            stats.SavePlayerStats(writer);
            inventory.SavePlayerInventory(writer);
            herostatusinfo.SaveHeroStatusCollection(writer);
            playerarmy.SaveThisPlayerArmyData(writer);
            socialData.SaveSocialData(writer);
            trophy_andworldprogress.SaveTrophyCollection(writer);
            boatdatamanager.SaveThisBoatDataManager(writer);
            playerpvpinfo.SavePlayerPVPInfo(writer);
            checkInSystem.SaveCheckInSystem(writer);
            friendslist.SaveFreindsList_tlv(writer);
            siegetowerstatus.SaveSiegeTowerStatus(writer);
            worldbossstatus.SaveWorldBossInfo(writer);
            achievements.SaveAchievements(writer);
            annalyicsSaveFlags.SaveAnnalyticsSaveFlags(writer);
            annalyicsSaveFlags.SaveProgressFlags(writer);
            party.SaveParty(writer);
            petinventory.SavePets(writer);
            stam.Savestam(writer);
            // Each Stam pool writes two chunks, and both pools are read back in this same
            // sequence.
            stam.SaveStamAdd(writer);
            evemtstamina.Savestam(writer);
            evemtstamina.SaveStamAdd(writer);
            currentmissions.SaveCurrentMissions(writer);
            playermissions.SavePlayerMissions(writer);
            travellingmerchentData.saveTravellingMerchentData(writer);
            travellingmerchentData.SaveTravellingMerchantData47(writer);
            idlegamestate.SaveIdleGameState(writer);
            receipts.SaveReciepts(writer);
            Tracking.SavePlayerTracking(writer);
            playerbehaviour.SavePlayerBehaviour(writer);
            // Static event state is also stored in this player's file, between the base chunks and
            // the versioned ones.
            Events.CurrentEvent.CurrentEventStaticHolder.SavestatEvents(writer);

            // Chunks added by later versions, in version order.
            worldbossstatus.SaveV6(writer);
            // A new chunk goes at the end of this list, with SaveVersion raised, and a read
            // guarded by the new number goes at the end of LoadFromReader.
            pvp_ticketsystem.SaveV7(writer);
            playerpvpinfo.SaveV9(writer);
            playerpvpinfo.SaveV10(writer);
            stats.SaveV11(writer);
            playerpvpinfo.SaveV12(writer);
            stats.SaveV13(writer);
            pvp_ticketsystem.SaveV13(writer);
            playerarmy.SaveV14(writer);
            playerpvpinfo.SaveV14(writer);
            siegetowerstatus.SaveV15(writer);
            herostatusinfo.SaveV16(writer);
            achievements.SaveV17(writer);
            inventory.SaveV18(writer);
            trophy_andworldprogress.SaveV18(writer);
            stats.SaveV19(writer);
            boatdatamanager.SaveV20(writer);
            stats.SaveV21(writer);
            trophy_andworldprogress.SaveV21(writer);
            trophy_andworldprogress.SaveV22(writer);
            stats.SaveV25(writer);
            stats.SaveV29(writer);
            checkInSystem.SaveV29(writer);
            inventory.Save30(writer);
            checkInSystem.SaveV31(writer);
            herostatusinfo.SaveV32(writer);
            checkInSystem.SaveV32(writer);
            inventory.Save33(writer);
            checkInSystem.SaveV33(writer);
            stats.SaveV34(writer);
            stats.SaveV35(writer);
            socialData.SaveV35(writer);
            friendslist.SaveV35(writer);
            socialData.SaveV36(writer);
            worldbossstatus.SaveV36(writer);
            socialData.SaveV37(writer);
            worldbossstatus.SaveV38(writer);
            playerpvpinfo.SaveV39(writer);
            worldbossstatus.SaveV41(writer);
            worldbossstatus.SaveV42(writer);
            stats.SaveV43(writer);
            petinventory.SavePetsV43(writer);
            worldbossstatus.SaveV44(writer);
            petinventory.SavePetsV47(writer);
            idlegamestate.SaveIdleGame58(writer);
            travellingmerchentData.SaveTravellingMerchantData61(writer);

            // The text is taken before Close, so it is returned whether or not the file is
            // written.
            string data = writer.PrepareAndGetDataToWrite();
            if (!EraseEverything)
            {
                writer.Close(CheckSumOn);
            }
            return data;
        }

        /// <summary>
        /// Loads save.dat, or its backup. Returns false when the file holds no save; a broken file
        /// throws, which the caller takes as the cue to try the backup.
        /// </summary>
        public bool LoadThisPlayer(bool FromBackup)
        {
            // The backup is read through the same path as the main file, so both must share one
            // layout.
            string filename = FromBackup ? Reader.GetBackupFileName(FileNameForSave) : FileNameForSave;
            return LoadFromReader(new Reader(filename, false));
        }

        public bool LoadThisPlayerFromCloudSave(string CloudSave)
        {
            // A cloud save is parsed from a string into the same Reader format, so it goes through
            // the same version checks as a file.
            Reader reader = new Reader();
            reader.FromString(CloudSave);
            return LoadFromReader(reader);
        }

        private bool LoadFromReader(Reader reader)
        {
            int v = 0;
            // If the version cannot be read, the data holds no save. The method returns false
            // before any part is changed; after this point, parts are overwritten in place as they
            // are read.
            if (reader.ReadInt("v", ref v) != Reader.ERROR_CODE.SUCCESS)
            {
                return false;
            }
            int language = 0;
            reader.ReadInt("v", ref language);
            playersetlanguage = (Language)language;
            // Files older than 62 have no volumes, so the current volume settings are kept.
            if (v >= 62) reader.ReadFloat("v", ref Audio.MusicManager.MusicVol);
            if (v >= 62) reader.ReadFloat("v", ref Audio.SoundEffectsManager.SFXVolume);

            // Base loaders that take v handle layout changes inside their own chunk.
            stats.LoadPlayerStats(reader, v);
            stats.LoadV4(reader);
            inventory.LoadPlayerInventory(reader, v);
            herostatusinfo.LoadHeroStatusCollection(reader, v, this);
            playerarmy.LoadThisPlayerArmyData(reader, v);
            socialData.LoadUSocialData(reader, v);
            trophy_andworldprogress.LoadTrophyCollection(reader, v);
            // Boat data and heroes receive this player while loading.
            boatdatamanager.LoadThisBoatDataManager(reader, v, this);
            playerpvpinfo.LoadPlayerPVPInfo(reader, v);
            checkInSystem.LoadCheckInSystem(reader, v);
            friendslist.LoadFreindsList_tlv(reader);
            siegetowerstatus.LoadSiegeTowerStatus(reader);
            worldbossstatus.LoadWorldBoasInfo(reader, v);
            achievements.LoadAchievements(reader);
            annalyicsSaveFlags.LoadAnnalyticsSaveFlags(reader);
            annalyicsSaveFlags.LoadProgressFlags(reader);
            party.LoadParty_Current(reader);
            petinventory.LoadPets(reader);
            // The cap needs the relics, which are loaded above.
            stam.LoadStam(reader, this, true);
            stam.LoadStamAdd(reader);
            evemtstamina.LoadStam(reader, this, false);
            evemtstamina.LoadStamAdd(reader);
            currentmissions.LoadCurrentMissions(reader, v);
            playermissions.LoadPlayerMissions(reader);
            travellingmerchentData.LoadTravellingMerchentData(reader, v);
            travellingmerchentData.LoadTravellingMerchantData47(reader);
            idlegamestate.LoadIdleGameState(reader);
            receipts.LoadReciepts(reader);
            Tracking.LoadPlayerTracking(reader);
            playerbehaviour.LoadPlayerBehaviour(reader);
            Events.CurrentEvent.CurrentEventStaticHolder.LoadstatEvents(reader);

            // Each guard uses the version in which its chunk was added. For example, a version 40
            // file reads up to LoadV39 and stops before LoadV41, so every later part keeps its
            // constructed values.
            if (v >= 6) worldbossstatus.LoadV6(reader);
            if (v >= 7) pvp_ticketsystem.LoadV7(reader);
            if (v >= 9) playerpvpinfo.LoadV9(reader);
            if (v >= 10) playerpvpinfo.LoadV10(reader);
            if (v >= 11) stats.LoadV11(reader);
            if (v >= 12) playerpvpinfo.LoadV12(reader);
            if (v >= 13) stats.LoadV13(reader);
            if (v >= 13) pvp_ticketsystem.LoadV13(reader);
            if (v >= 14) playerarmy.LoadV14(reader);
            if (v >= 14) playerpvpinfo.LoadV14(reader);
            if (v >= 15) siegetowerstatus.LoadV15(reader);
            if (v >= 16) herostatusinfo.LoadV16(reader);
            if (v >= 17) achievements.LoadV17(reader);
            if (v >= 18) inventory.LoadV18(reader);
            if (v >= 18) trophy_andworldprogress.LoadV18(reader);
            if (v >= 19) stats.LoadV19(reader);
            if (v >= 20) boatdatamanager.LoadV20(reader);
            if (v >= 21) stats.LoadV21(reader);
            if (v >= 21) trophy_andworldprogress.LoadV21(reader);
            if (v >= 22) trophy_andworldprogress.loadV22(reader);
            if (v >= 25) stats.LoadV25(reader);
            if (v >= 29) stats.LoadV29(reader);
            if (v >= 29) checkInSystem.LoadV29(reader);
            if (v >= 30) inventory.LoadV30(reader);
            if (v >= 31) checkInSystem.LoadV31(reader);
            // This chunk also receives v, so its contents differ by version.
            if (v >= 32) herostatusinfo.LoadV32(reader, v);
            if (v >= 32) checkInSystem.LoadV32(reader);
            if (v >= 33) inventory.LoadV33(reader);
            if (v >= 33) checkInSystem.LoadV33(reader, v);
            if (v >= 34) stats.LoadV34(reader);
            if (v >= 35) stats.LoadV35(reader);
            if (v >= 35) socialData.LoadV35(reader);
            if (v >= 35) friendslist.LoadV35(reader);
            if (v >= 36) socialData.LoadV36(reader);
            if (v >= 36) worldbossstatus.LoadV36(reader);
            if (v >= 37) socialData.LoadV37(reader);
            if (v >= 38) worldbossstatus.LoadV38(reader, v);
            if (v >= 39) playerpvpinfo.LoadV39(reader);
            if (v >= 41) worldbossstatus.LoadV41(reader);
            if (v >= 42) worldbossstatus.LoadV42(reader);
            if (v >= 43) stats.LoadV43(reader);
            if (v >= 43) petinventory.LoadOetsV43(reader);
            if (v >= 44) worldbossstatus.LoadV44(reader);
            if (v >= 47) petinventory.LoadOetsV47(reader);
            if (v >= 58) idlegamestate.LoadIdleGameV58(reader);
            if (v >= 61) travellingmerchentData.LoadTravellingMerchantData61(reader);
            // True means the version header was read and every chunk the version allows was
            // attempted.
            return true;
        }

        #endregion
    }
}
