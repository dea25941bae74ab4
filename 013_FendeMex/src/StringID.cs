/*
 * Declares the StringID enumeration, a flat list of named integer constants that, going by the
 * member names and the comments among them, tag individual lines of game and menu text; no text
 * itself is held here. No member has an explicit value, so each takes its position: None is 0,
 * every following member is one more than the one before it, and the closing Count equals the
 * number of members above it. Many members form numbered runs laid out back to back, so the n-th
 * member of a run can be reached by adding n to the integer value of its first member, as long as
 * n stays inside that run. Because every value depends on position, adding, removing or reordering
 * any member shifts the value of every member declared after it.
 */
using System;

namespace FendeMex
{
	/// <summary>
	/// The underlying type is the C# default, int, and the members are not flags, so values are
	/// plain sequential indices; a cast such as (StringID)25 yields MessageReady0, while a cast of
	/// an integer outside 0 to Count minus one still compiles but names no declared member.
	/// </summary>
	public enum StringID {
		/// <summary>
		/// Being first with no explicit value, None is 0, which is also what default(StringID)
		/// gives and what every element of a newly allocated StringID array or an unassigned
		/// StringID field holds.
		/// </summary>
		None, //The starting value so any usages of this sText.text is obvious

		/// <summary>
		/// These seven singles take values 1 through 7, Forge being 1 and Watch 7, so the first
		/// numbered run, AdvertOffer0, starts at 8.
		/// </summary>
		Forge, Place, InUse, MaxLvl, Swap, TunnelofTime, Watch,

		//This is Core UI for the Advert Offer popups
		AdvertOffer0, AdvertOffer1, AdvertOffer2, AdvertOffer3, AdvertOffer4, AdvertOffer5, 
		/// <summary>
		/// AdvertOffer0 through AdvertOffer9 hold 8 through 17, ten values; an index n from 0 to 9
		/// maps to (StringID)((int)AdvertOffer0 + n), and n = 10 already lands on AdvertError0
		/// instead of failing, so any such index must be bounded by the caller.
		/// </summary>
		AdvertOffer6, AdvertOffer7, AdvertOffer8, AdvertOffer9,

		/// <summary>
		/// Six error entries, AdvertError0 = 18 up to AdvertError5 = 23; their count differs from
		/// the ten offers, so one index cannot serve both runs without its own bound of 0 to 5.
		/// </summary>
		AdvertError0, AdvertError1, AdvertError2, AdvertError3, AdvertError4, AdvertError5,

		/// <summary>
		/// WaitingCaps = 24 stands alone between the advert errors and the message runs, so
		/// AdvertError5 plus one gives WaitingCaps and not a message entry.
		/// </summary>
		WaitingCaps,

		//IAP Messages
		MessageReady0, MessageReady1, MessageReady2, MessageReady3, MessageReady4, MessageReady5, 
		/// <summary>
		/// MessageReady has sixteen members, MessageReady0 = 25 through MessageReady15 = 40,
		/// continuing across three rows; the row breaks carry no meaning, only declaration order
		/// does.
		/// </summary>
		MessageReady6, MessageReady7, MessageReady8, MessageReady9, MessageReady10, MessageReady11, 
		/// <summary>
		/// MessageNone0 follows straight after MessageReady15, so it is 41 and equals MessageReady0
		/// plus 16; both runs can be reached from the one base if a MessageNone entry is taken as
		/// 16 plus its own number.
		/// </summary>
		MessageReady12, MessageReady13, MessageReady14, MessageReady15, MessageNone0, MessageNone1, 
		MessageNone2, MessageNone3, MessageNone4, MessageNone5, MessageNone6, MessageNone7, MessageNone8, 
		/// <summary>
		/// MessageNone10 = 51 closes an eleven-member run, five fewer than MessageReady, so a
		/// shared index above 10 has no MessageNone partner.
		/// </summary>
		MessageNone9, MessageNone10,

		//RewardMessage
		RewardMsgStart, RewardMsgEnd, RewardMsgCap,

		//Energy
		StaminaBonus,

		//Generic AD Text
		Advertisement, AdTextTDD0, AdTextTDD1, AdTextTDD2, AdTextTDD3, AdTextTDD4, AdTextTDD5,
		/// <summary>
		/// Each ad-text run has its own length (Turtles seven, 63 to 69; Monkeys and Ocean nine
		/// each; Whales five; Amphibians six) and they sit end to end, so a pick within one run
		/// needs that run's bound; overrunning AdTextTurtles6 by one gives AdTextMonkeys0 at 70.
		/// </summary>
		AdTextTurtles0, AdTextTurtles1, AdTextTurtles2, AdTextTurtles3, AdTextTurtles4, AdTextTurtles5, AdTextTurtles6,
		AdTextMonkeys0, AdTextMonkeys1, AdTextMonkeys2, AdTextMonkeys3, AdTextMonkeys4, AdTextMonkeys5, AdTextMonkeys6, AdTextMonkeys7, AdTextMonkeys8,
		AdTextOcean0, AdTextOcean1, AdTextOcean2, AdTextOcean3, AdTextOcean4, AdTextOcean5, AdTextOcean6, AdTextOcean7, AdTextOcean8,
		AdTextWhales0, AdTextWhales1, AdTextWhales2, AdTextWhales3, AdTextWhales4,
		AdTextAmphibians0, AdTextAmphibians1, AdTextAmphibians2, AdTextAmphibians3, AdTextAmphibians4, AdTextAmphibians5,
		AdTextFacebook0, AdTextFacebook1, AdTextFacebook2, AdTextFacebook3, AdTextFacebook4,
		AdTextAlbum0, AdTextAlbum1, AdTextAlbum2, AdTextAlbum3, AdTextAlbum4,
		/// <summary>
		/// AdTextReddit has seven entries, 109 to 115, followed by Wikia's five (116 to 120) and
		/// Twitter's three (121 to 123); all AdText runs together span 57 to 123, directly after
		/// Advertisement at 56.
		/// </summary>
		AdTextReddit0, AdTextReddit1, AdTextReddit2, AdTextReddit3, AdTextReddit4, AdTextReddit5, AdTextReddit6,
		AdTextWikia0, AdTextWikia1, AdTextWikia2, AdTextWikia3, AdTextWikia4,
		AdTextTwitter0, AdTextTwitter1, AdTextTwitter2,

		/// <summary>
		/// Start and End members alternate instead of forming two separate runs, so
		/// LoseText{n}Start is LoseText0Start plus 2n and its End is one more; with LoseText0Start
		/// = 124, LoseText2Start is 128 and LoseText2End is 129.
		/// </summary>
		LoseText0Start, LoseText0End, LoseText1Start, LoseText1End, LoseText2Start,
		/// <summary>
		/// Five pairs in all, n from 0 to 4, ending with LoseText4End = 133; a pair index of 5
		/// would step into DrawResult0 and DrawResult1.
		/// </summary>
		LoseText2End, LoseText3Start, LoseText3End, LoseText4Start, LoseText4End,

		/// <summary>
		/// DrawResult0 to DrawResult3 are 134 to 137, and DefaultPlayerName = 138 shares the row
		/// but is not part of that run, so a draw index must stop at 3.
		/// </summary>
		DrawResult0, DrawResult1, DrawResult2, DrawResult3, DefaultPlayerName,

		/// <summary>
		/// The Nemesis lines pair a number with a letter, and group 3 has three letters (A to C)
		/// where groups 0 to 2 have two, so no single stride from NemesisText0A reaches every
		/// group; NemesisText3A sits at offset 6 and NemesisText3C at offset 8, value 147.
		/// </summary>
		NemesisText0A, NemesisText0B, NemesisText1A, NemesisText1B, NemesisText2A, NemesisText2B,
		NemesisText3A, NemesisText3B, NemesisText3C,

		/// <summary>
		/// Seven looted-items entries, 148 to 154, followed by the single BeachValkyrieText at 155.
		/// </summary>
		LootedItemsText0, LootedItemsText1, LootedItemsText2, LootedItemsText3, LootedItemsText4, LootedItemsText5, LootedItemsText6,

		BeachValkyrieText,

		/// <summary>
		/// HeroJoinAlive0 to HeroJoinAlive9 are 156 to 165 and HeroJoinDead0 to HeroJoinDead9
		/// follow directly at 166 to 175, so the dead variant of any alive entry is exactly 10
		/// further on; that relation holds only while both runs keep ten members and stay adjacent.
		/// </summary>
		HeroJoinAlive0, HeroJoinAlive1, HeroJoinAlive2, HeroJoinAlive3, HeroJoinAlive4, HeroJoinAlive5,
		HeroJoinAlive6, HeroJoinAlive7, HeroJoinAlive8, HeroJoinAlive9,

		HeroJoinDead0, HeroJoinDead1, HeroJoinDead2, HeroJoinDead3, HeroJoinDead4, HeroJoinDead5,
		HeroJoinDead6, HeroJoinDead7, HeroJoinDead8, HeroJoinDead9,

		/// <summary>
		/// The barricade runs differ in length, four Destroy entries (176 to 179) against six
		/// Damaged entries (180 to 185), so an index valid for Damaged can run past the Destroy run
		/// into BarricadeDamaged.
		/// </summary>
		BarricadeDestroy0, BarricadeDestroy1, BarricadeDestroy2, BarricadeDestroy3,
		BarricadeDamaged0, BarricadeDamaged1, BarricadeDamaged2, BarricadeDamaged3, BarricadeDamaged4, BarricadeDamaged5,

		/// <summary>
		/// BoatName0 to BoatName13 are fourteen members, 186 to 199, wrapping onto a second row.
		/// </summary>
		BoatName0, BoatName1, BoatName2, BoatName3, BoatName4, BoatName5, BoatName6, BoatName7, BoatName8,
		BoatName9, BoatName10, BoatName11, BoatName12, BoatName13,

		//During a RAID we can slightly re-word some messages
		GiftMessage0, GiftMessage1, GiftMessage2, GiftMessage3, GiftMessage4, GiftMessage5, GiftMessage6,

		/// <summary>
		/// PackName0 to PackName6 (207 to 213) follow GiftMessage0 to GiftMessage6 (200 to 206);
		/// both have seven members, so PackName{n} is GiftMessage{n} plus 7.
		/// </summary>
		PackName0, PackName1, PackName2, PackName3, PackName4, PackName5, PackName6,

		/// <summary>
		/// Sorry0 to Sorry8 form a nine-member run, 215 to 223, placed between Hello (214) and
		/// NewNameMsg (224) on a row of otherwise unrelated names.
		/// </summary>
		Hello, Sorry0, Sorry1, Sorry2, Sorry3, Sorry4, Sorry5, Sorry6, Sorry7, Sorry8, NewNameMsg, 
		NameChanged, LootDrop, NameSwap,

		/// <summary>
		/// TieredEntryText0 to TieredEntryText3 are 228 to 231, and RewardErrorText at 232 is a
		/// single after them.
		/// </summary>
		TieredEntryText0, TieredEntryText1, TieredEntryText2, TieredEntryText3, RewardErrorText,

		//Events

		WaitServerText0, WaitServerText1, WaitServerText2, WaveTokenText, RankCaps, EvtNotStarted, 
		/// <summary>
		/// PanelText numbering begins at 2 and runs to 8, with no PanelText0 or PanelText1 member,
		/// so the member for panel number p is PanelText2 plus (p minus 2).
		/// </summary>
		PanelText2, PanelText3, PanelText4, PanelText5, PanelText6, PanelText7, PanelText8, ClaimNow, 
		GlobalRank, TimeLeft, TargetRank200, TimeLeftCaps, Play, YourProgress, TotalScore, GettingRank, 
		GettingScore, NotRanked, TimeRemaining, EvtOver, HighestWaveBeaten, Score, EvtNowOver, EvtEnd, 
		NoRankRecord, NoEvtMsg, NoServer, TimeToEvtStart, WaitingForServer, ToActivateEvt, PleaseWaitCaps,
		 /// <summary>
		 /// Event-screen names such as Event, Events, EventOver, EvtOver and EvtNowOver are all
		 /// distinct members with their own values, even where they look alike, so each must be
		 /// used by its exact name.
		 /// </summary>
		 InternalError, Rewards, Party, Event, New, CurrentEvt, LastEvtAttempted, FutureEvt,

		//Party

		Invite, PartyInviteText0, PartyInviteText1, PartyInviteText2, PartyInviteText3, PartyInviteText4, PartyInviteText5,
		/// <summary>
		/// PartyInviteText0 to PartyInviteText10 hold eleven members, with the single Invite just
		/// before PartyInviteText0 and Share just after PartyInviteText10.
		/// </summary>
		PartyInviteText6, PartyInviteText7, PartyInviteText8, PartyInviteText9, PartyInviteText10, Share, SignInCaps,
		AddToPlayer, LeaveParty, RemovePlayer, DefaultPartyLeaderName,


		//Land Battle (Game Over Menu)
		Evolved, GameOver0, GameOver1, GameWin0, GameWin1, GameWin2,

		TimeUp, GameSurvive1,

		//Tutorial Message
		TutorialText0, TutorialText1, TutorialText2,

		TeachFireButton, PortAtkText0, PortAtkText1,

		Difficulty, RelicsCaps,

		//Land Battle (Dolores Intro Text)
		SkipThis, MeetColo,

		Defended, Held,

		//Land Battle (Dolores end text)
		MaxLoot, ReasonableLoot, SomeLoot, LittleLoot, LessLoot, MinLoot,

		/// <summary>
		/// The six grades are declared in the order Perfect, Great, Good, Ok, Bad, Miss, so their
		/// integer values rise in that order; any comparison by value, such as grade &lt;= Good,
		/// follows declaration order and would change meaning if the row were reordered.
		/// </summary>
		Perfect, Great, Good, Ok, Bad, Miss,

		//Battle Others Friends Menu (both old and new UI)
		FriendSelectCancelled, Cancelled, YouNoSelectFriends, FriendsListUnchanged, SelectFriendsWarning,
		NoFriendsSelected, NoNewAdded, NoNewSelected, FriendsListUpdated, PersonRemoved, PeopleRemoved,
		FriendRemoved, FriendsRemoved, ProblemAddingFriend, ErrorAddingFriend, GetFriendInfoFromServer,

		RowMsg, Crit, MassiveDmg, NewJourney,

		//Sea Battle
		WaveCaps, Started, WarpToNearestTown, GamePaused, Distance, UseFacebook, NewBest, Beaten,
		NextWaveIn, Destroyed,

		//Sea Monster Guardians
		GuardianA0, GuardianA1, GuardianA2, GuardianA3,
		GuardianB0, GuardianB1, GuardianB2, GuardianB3,
		GuardianC0, GuardianC1, GuardianC2, GuardianC3,
		/// <summary>
		/// Guardian runs A, B and C have four members each while D to P have three, so a
		/// letter-and-number pair cannot become one offset from GuardianA0 with a fixed stride;
		/// GuardianD0 sits 12 past GuardianA0 and each later letter adds 3.
		/// </summary>
		GuardianD0, GuardianD1, GuardianD2,
		GuardianE0, GuardianE1, GuardianE2,
		GuardianF0, GuardianF1, GuardianF2,
		GuardianG0, GuardianG1, GuardianG2,
		GuardianH0, GuardianH1, GuardianH2,
		GuardianI0, GuardianI1, GuardianI2,
		GuardianJ0, GuardianJ1, GuardianJ2,
		GuardianK0, GuardianK1, GuardianK2,
		GuardianL0, GuardianL1, GuardianL2,
		GuardianM0, GuardianM1, GuardianM2,
		GuardianN0, GuardianN1, GuardianN2,
		GuardianO0, GuardianO1, GuardianO2,
		/// <summary>
		/// GuardianP2 closes the block at offset 50 from GuardianA0, fifty-one members in all; the
		/// next member, Weapon, belongs to a different group.
		/// </summary>
		GuardianP0, GuardianP1, GuardianP2,

		//Upgrade
		Weapon, Hero, GoldCaps, LootCaps, Recruits, Hacksilver, Steal20, SpecialCaps,
		/// <summary>
		/// Pet, Souls, HeroSouls, HeroSoul, Token and PetToken each have their own value; singular
		/// and plural forms such as HeroSoul and HeroSouls are not interchangeable.
		/// </summary>
		RecruitsCaps, Pet, Souls, HeroSouls, HeroSoul, Token, PetToken, Rare, VeryRare, UltraRare,
		DupHero, Damage, Evade, Buy,

		//Upgrade (all UIs)
		MaxCaps, Back, Upgrade,

		//Alchemist
		AlchemistInfo, BuyBoatSeat, BuyNewBoat, GetResources,

		/// <summary>
		/// AlchemistDefaultText0 to 4 and AlchemistCantAfford0 to 4 are five-member runs placed one
		/// after the other, so AlchemistCantAfford{n} equals AlchemistDefaultText{n} plus 5.
		/// </summary>
		AlchemistDefaultText0, AlchemistDefaultText1, AlchemistDefaultText2,
		AlchemistDefaultText3, AlchemistDefaultText4,

		AlchemistCantAfford0, AlchemistCantAfford1, AlchemistCantAfford2,
		AlchemistCantAfford3, AlchemistCantAfford4,

		//Event Menu
		AlchemistAdditional,

		//Alchemist Boat Description Text
		IncreaseBoatCap0, IncreaseBoatCap1, IncreaseBoatCap2,

		//Alchemist Boat Action Text
		CompleteBoat0, CompleteBoat1, CompleteBoat2,

		//Alchemist Weap/Boat Action Text
		CompleteUpgrade0, CompleteUpgrade1, CompleteUpgrade2,

		NotEnoughToBuyMsg, InstantUpgradeReq, UseHacksilver, GetHacksilver,

		//Hero Abilities
		NoAbilityHero,
		/// <summary>
		/// NoAbilityHero is declared immediately before HeroAbility0, so it equals HeroAbility0
		/// minus 1; the run then holds thirty-eight members, HeroAbility0 to HeroAbility37, and an
		/// offset of 38 from HeroAbility0 already reaches HeroSpecialDesA0.
		/// </summary>
		HeroAbility0, HeroAbility1, HeroAbility2, 
		HeroAbility3, HeroAbility4, HeroAbility5, HeroAbility6, 
		HeroAbility7, HeroAbility8, HeroAbility9, HeroAbility10, 
		HeroAbility11, HeroAbility12, HeroAbility13, HeroAbility14, 
		HeroAbility15, HeroAbility16, HeroAbility17, HeroAbility18, 
		HeroAbility19, HeroAbility20, HeroAbility21, HeroAbility22, 
		HeroAbility23, HeroAbility24, HeroAbility25, HeroAbility26, 
		HeroAbility27, HeroAbility28, HeroAbility29, HeroAbility30,
		HeroAbility31, HeroAbility32, HeroAbility33, HeroAbility34,
		HeroAbility35, HeroAbility36, HeroAbility37,

		/// <summary>
		/// HeroSpecialDes members pair a letter with an optional digit: most letters have 0 and 1,
		/// B and C have only 0, and N, O, Q, R, T, U, X and Y have no digit, so a position cannot
		/// be computed from the letter and each entry must be named directly.
		/// </summary>
		HeroSpecialDesA0, HeroSpecialDesA1, HeroSpecialDesB0, HeroSpecialDesC0, HeroSpecialDesD0,
		HeroSpecialDesD1, HeroSpecialDesE0, HeroSpecialDesE1, HeroSpecialDesF0, HeroSpecialDesF1,
		HeroSpecialDesG0, HeroSpecialDesG1, HeroSpecialDesH0, HeroSpecialDesH1, HeroSpecialDesI0,
		HeroSpecialDesI1, HeroSpecialDesJ0, HeroSpecialDesJ1, HeroSpecialDesK0, HeroSpecialDesK1,
		HeroSpecialDesL0, HeroSpecialDesL1, HeroSpecialDesM0, HeroSpecialDesM1, HeroSpecialDesN,
		HeroSpecialDesO, HeroSpecialDesP0, HeroSpecialDesP1, HeroSpecialDesQ, HeroSpecialDesR,
		HeroSpecialDesS0, HeroSpecialDesS1, HeroSpecialDesT, HeroSpecialDesU, HeroSpecialDesV0,
		HeroSpecialDesV1, HeroSpecialDesW0, HeroSpecialDesW1, HeroSpecialDesX, HeroSpecialDesY,

		/// <summary>
		/// NoNameViking sits directly before VikingName0, so it is VikingName0 minus 1.
		/// </summary>
		NoNameViking,

		/// <summary>
		/// VikingName0 to VikingName88 are eighty-nine consecutive members across ten rows;
		/// VikingName89_ChickenLicken and VikingName90_DogHero are declared far down the list, so
		/// VikingName0 plus 89 does not reach them and lands on VikingDescription0 instead.
		/// </summary>
		VikingName0, VikingName1, VikingName2, VikingName3, VikingName4, VikingName5, VikingName6, VikingName7,
		VikingName8, VikingName9, VikingName10, VikingName11, VikingName12, VikingName13, VikingName14, VikingName15, VikingName16,
		VikingName17, VikingName18, VikingName19, VikingName20, VikingName21, VikingName22, VikingName23, VikingName24, VikingName25,
		VikingName26, VikingName27, VikingName28, VikingName29, VikingName30, VikingName31, VikingName32, VikingName33, VikingName34,
		VikingName35, VikingName36, VikingName37, VikingName38, VikingName39, VikingName40, VikingName41, VikingName42, VikingName43,
		VikingName44, VikingName45, VikingName46, VikingName47, VikingName48, VikingName49, VikingName50, VikingName51, VikingName52,
		VikingName53, VikingName54, VikingName55, VikingName56, VikingName57, VikingName58, VikingName59, VikingName60, VikingName61,
		VikingName62, VikingName63, VikingName64, VikingName65, VikingName66, VikingName67, VikingName68, VikingName69, VikingName70,
		VikingName71, VikingName72, VikingName73, VikingName74, VikingName75, VikingName76, VikingName77, VikingName78, VikingName79,
		VikingName80, VikingName81, VikingName82, VikingName83, VikingName84, VikingName85, VikingName86, VikingName87, VikingName88,

		/// <summary>
		/// VikingDescription0 to VikingDescription87 are eighty-eight members, one fewer than the
		/// VikingName run, so a shared index lines up names and descriptions only from 0 to 87;
		/// within that range VikingDescription{n} is VikingName{n} plus 89.
		/// </summary>
		VikingDescription0, VikingDescription1, VikingDescription2, VikingDescription3, VikingDescription4, VikingDescription5,
		VikingDescription6, VikingDescription7, VikingDescription8, VikingDescription9, VikingDescription10, VikingDescription11,
		VikingDescription12, VikingDescription13, VikingDescription14, VikingDescription15, VikingDescription16, VikingDescription17,
		VikingDescription18, VikingDescription19, VikingDescription20, VikingDescription21, VikingDescription22, VikingDescription23,
		VikingDescription24, VikingDescription25, VikingDescription26, VikingDescription27, VikingDescription28, VikingDescription29,
		VikingDescription30, VikingDescription31, VikingDescription32, VikingDescription33, VikingDescription34, VikingDescription35,
		VikingDescription36, VikingDescription37, VikingDescription38, VikingDescription39, VikingDescription40, VikingDescription41,
		VikingDescription42, VikingDescription43, VikingDescription44, VikingDescription45, VikingDescription46, VikingDescription47,
		VikingDescription48, VikingDescription49, VikingDescription50, VikingDescription51, VikingDescription52, VikingDescription53,
		VikingDescription54, VikingDescription55, VikingDescription56, VikingDescription57, VikingDescription58, VikingDescription59,
		VikingDescription60, VikingDescription61, VikingDescription62, VikingDescription63, VikingDescription64, VikingDescription65,
		VikingDescription66, VikingDescription67, VikingDescription68, VikingDescription69, VikingDescription70, VikingDescription71,
		VikingDescription72, VikingDescription73, VikingDescription74, VikingDescription75, VikingDescription76, VikingDescription77,
		VikingDescription78, VikingDescription79, VikingDescription80, VikingDescription81, VikingDescription82, VikingDescription83,
		VikingDescription84, VikingDescription85, VikingDescription86, VikingDescription87,


		//Land Battle Specials
		Attack, SpeedUp, Strike, EnemyDown, PowerUp, HeroLandBattleSpecial0, HeroLandBattleSpecial1, HeroLandBattleSpecial2,

		//Please Wait Menu (IAP)
		PleaseWait,

		//Purchase Outcomes (IAP)
		PurchaseComplete, PurchaseFailed,

		//Messages for BR Menu (slow internet)
		TakingLongTimeMsg, CancelReq,

		/// <summary>
		/// Skip comes just before the intro cutscene lines, IntroCutsceneText0 to
		/// IntroCutsceneText3, a four-member run.
		/// </summary>
		Skip, IntroCutsceneText0, IntroCutsceneText1, IntroCutsceneText2, IntroCutsceneText3,

		XpPlus, Manage, SiegeTower, AddRecruitCapacity, AddHeroCapacity, BarOfChance, 

		//Training Menu (Main UI)
		TrainRecruits,

		//Train Menu
		Hi,

		/// <summary>
		/// TrainerMsg0 to TrainerMsg11 form a twelve-member run over two rows.
		/// </summary>
		TrainerMsg0, TrainerMsg1, TrainerMsg2, TrainerMsg3, TrainerMsg4, TrainerMsg5,
		TrainerMsg6, TrainerMsg7, TrainerMsg8, TrainerMsg9, TrainerMsg10, TrainerMsg11,

		/// <summary>
		/// PurchaseMsg0 to PurchaseMsg4 (five) are followed directly by SubPurchaseMsg0 to
		/// SubPurchaseMsg9 (ten), so SubPurchaseMsg0 is PurchaseMsg0 plus 5 and the two runs need
		/// different upper bounds.
		/// </summary>
		PurchaseMsg0, PurchaseMsg1, PurchaseMsg2, PurchaseMsg3, PurchaseMsg4, SubPurchaseMsg0, SubPurchaseMsg1,
		SubPurchaseMsg2, SubPurchaseMsg3, SubPurchaseMsg4, SubPurchaseMsg5, SubPurchaseMsg6, SubPurchaseMsg7,
		SubPurchaseMsg8, SubPurchaseMsg9,

		/// <summary>
		/// StratIntroText0 to StratIntroText10 give eleven members; StrategistText shares the
		/// second row as the next value after StratIntroText10 but is not part of the run.
		/// </summary>
		StratIntroText0, StratIntroText1, StratIntroText2, StratIntroText3, StratIntroText4, StratIntroText5,
		StratIntroText6, StratIntroText7, StratIntroText8, StratIntroText9, StratIntroText10, StrategistText,

		StratPurchaseText0, StratPurchaseText1, StratPurchaseText2, StratPurchaseText3, StratPurchaseText4,
		StratPurchaseText5,

		/// <summary>
		/// In the strategist sub-purchase run, steps 6 and 7 split into lettered variants (6A to
		/// 6C, 7A and 7B), so StratSubPurchaseText8 sits eleven past StratSubPurchaseText0 rather
		/// than eight.
		/// </summary>
		StratSubPurchaseText0, StratSubPurchaseText1, StratSubPurchaseText2, StratSubPurchaseText3,
		StratSubPurchaseText4, StratSubPurchaseText5, StratSubPurchaseText6A, StratSubPurchaseText6B,
		StratSubPurchaseText6C, StratSubPurchaseText7A, StratSubPurchaseText7B, StratSubPurchaseText8,
		StratSubPurchaseText9,

		/// <summary>
		/// These capacity and level labels are singles; Max here and max in the Hero Menu group are
		/// different members, since C# names are case-sensitive.
		/// </summary>
		RecruitCapacity, Level, SubLevel, HeroCapacity, Speedx, Max, StatusFrameHeading0, StatusFrameHeading1,
		StatusFrameHeading2, StatusFrameHeading3, MoreHero, SpeedToBar, toSpace, MoreRecruit, UpgradeToAdd, UpgradesFor,
		MaxHeroes, MaxRecruits, ArmyCapacity,

		/// <summary>
		/// The recruit runs are eleven intro entries, five purchase entries and ten sub-purchase
		/// entries, declared back to back in that order, so RecruitPurchaseText0 is
		/// RecruitIntroText0 plus 11.
		/// </summary>
		RecruitIntroText0, RecruitIntroText1, RecruitIntroText2, RecruitIntroText3, RecruitIntroText4, RecruitIntroText5,
		RecruitIntroText6, RecruitIntroText7, RecruitIntroText8, RecruitIntroText9, RecruitIntroText10,

		RecruitPurchaseText0, RecruitPurchaseText1, RecruitPurchaseText2, RecruitPurchaseText3, RecruitPurchaseText4,

		RecruitSubPurchaseText0, RecruitSubPurchaseText1, RecruitSubPurchaseText2, RecruitSubPurchaseText3,
		RecruitSubPurchaseText4, RecruitSubPurchaseText5, RecruitSubPurchaseText6, RecruitSubPurchaseText7,
		RecruitSubPurchaseText8, RecruitSubPurchaseText9,

		/// <summary>
		/// HeroIntroText0 to HeroIntroText20 is a twenty-one-member run, followed by five
		/// HeroPurchaseText and five HeroSubPurchaseText entries.
		/// </summary>
		HeroIntroText0, HeroIntroText1, HeroIntroText2, HeroIntroText3, HeroIntroText4, HeroIntroText5,
		HeroIntroText6, HeroIntroText7, HeroIntroText8, HeroIntroText9, HeroIntroText10, HeroIntroText11,
		HeroIntroText12, HeroIntroText13, HeroIntroText14, HeroIntroText15, HeroIntroText16, HeroIntroText17,
		HeroIntroText18, HeroIntroText19, HeroIntroText20,

		HeroPurchaseText0, HeroPurchaseText1, HeroPurchaseText2, HeroPurchaseText3, HeroPurchaseText4,

		HeroSubPurchaseText0, HeroSubPurchaseText1, HeroSubPurchaseText2, HeroSubPurchaseText3,
		HeroSubPurchaseText4,

		SetHeroes, Heroes, Barracks, Strategists, Lvl, Training,

		//Tutorial Training Menu
		LandBattleTutMsg0, LandBattleTutMsg1, LandBattleTutMsg2, LandBattleTutMsg3, LandBattleTutMsg4,
		/// <summary>
		/// LandBattleTutMsg0 to LandBattleTutMsg13 make a fourteen-member tutorial run spanning
		/// three rows.
		/// </summary>
		LandBattleTutMsg5, LandBattleTutMsg6, LandBattleTutMsg7, LandBattleTutMsg8, LandBattleTutMsg9,
		LandBattleTutMsg10, LandBattleTutMsg11, LandBattleTutMsg12, LandBattleTutMsg13,

		//Land Battle Enemy Squad Name (localisation)
		EnemySquadName0, EnemySquadName1, EnemySquadName2, EnemySquadName3, EnemySquadName4,
		/// <summary>
		/// EnemySquadName0 to EnemySquadName60 are sixty-one consecutive members;
		/// EnemySquadName61_FlamingMonkeys and EnemySquadName62_PlantationOwner are declared near
		/// the end of the list, so EnemySquadName0 plus 61 reaches War, not another squad name.
		/// </summary>
		EnemySquadName5, EnemySquadName6, EnemySquadName7, EnemySquadName8, EnemySquadName9,
		EnemySquadName10, EnemySquadName11, EnemySquadName12, EnemySquadName13, EnemySquadName14,
		EnemySquadName15, EnemySquadName16, EnemySquadName17, EnemySquadName18, EnemySquadName19,
		EnemySquadName20, EnemySquadName21, EnemySquadName22, EnemySquadName23, EnemySquadName24,
		EnemySquadName25, EnemySquadName26, EnemySquadName27, EnemySquadName28, EnemySquadName29,
		EnemySquadName30, EnemySquadName31, EnemySquadName32, EnemySquadName33, EnemySquadName34,
		EnemySquadName35, EnemySquadName36, EnemySquadName37, EnemySquadName38, EnemySquadName39,
		EnemySquadName40, EnemySquadName41, EnemySquadName42, EnemySquadName43, EnemySquadName44,
		EnemySquadName45, EnemySquadName46, EnemySquadName47, EnemySquadName48, EnemySquadName49,
		EnemySquadName50, EnemySquadName51, EnemySquadName52, EnemySquadName53, EnemySquadName54,
		EnemySquadName55, EnemySquadName56, EnemySquadName57, EnemySquadName58, EnemySquadName59,
		EnemySquadName60,

		//Common
		War, Go, Yes, Ready, Zerg,

		//Miniboss Text Popup (Localisation)
		YetiText0, YetiText1, YetiText2, YetiText3, YetiText4, YetiText5, YetiText6, YetiText7,
		/// <summary>
		/// The miniboss dialogue is one long block in which each character's run follows the
		/// previous one with no separator, and run lengths differ (Yeti eight, WhiteDragon three,
		/// ValkyrieLeader nineteen), so an index that overruns one character's run yields the next
		/// character's line without any error.
		/// </summary>
		WhiteDragonText0, WhiteDragonText1, WhiteDragonText2, ValkyrieLeaderText0, ValkyrieLeaderText1,
		ValkyrieLeaderText2, ValkyrieLeaderText3, ValkyrieLeaderText4, ValkyrieLeaderText5, ValkyrieLeaderText6,
		ValkyrieLeaderText7, ValkyrieLeaderText8, ValkyrieLeaderText9, ValkyrieLeaderText10, ValkyrieLeaderText11,
		ValkyrieLeaderText12, ValkyrieLeaderText13, ValkyrieLeaderText14, ValkyrieLeaderText15, ValkyrieLeaderText16,
		ValkyrieLeaderText17, ValkyrieLeaderText18, TribalDwellerBossText0, TribalDwellerBossText1, TribalDwellerBossText2,
		TribalDwellerBossText3, TribalDwellerBossText4, TribalDwellerBossText5, ToadBossText0, ToadBossText1, ToadBossText2,
		ToadBossText3, ToadBossText4, ToadBossText5, ToadBossText6, ToadBossText7, ToadBossText8, ToadBossText9,
		ToadBossText10, AdventurerText0, AdventurerText1, AdventurerText2, AdventurerText3, AdventurerText4,
		AdventurerText5, AdventurerText6, TeePeeVillagerText0, TeePeeVillagerText1, TeePeeVillagerText2,
		TeePeeVillagerText3, TeePeeVillagerText4, TeePeeVillagerText5, SilverGoldCastleKnightText0, SilverGoldCastleKnightText1,
		SilverGoldCastleKnightText2, SilverGoldCastleKnightText3, SilverGoldCastleKnightText4, SilverGoldCastleKnightText5,
		SecondTownForestBossText0, SecondTownForestBossText1, SecondTownForestBossText2, SecondTownForestBossText3,
		SecondTownForestBossText4, SecondTownForestBossText5, SecondTownForestBossText6, SecondTownForestBossText7,
		SecondTownForestBossText8, SecondTownForestBossText9, SasquatchText0, SasquatchText1, SasquatchText2, SasquatchText3,
		SasquatchText4, RedTowerCommanderText0, RedTowerCommanderText1, RedTowerCommanderText2, RedTowerCommanderText3,
		RedTowerCommanderText4, RedTowerCommanderText5, RedTowerCommanderText6, RedTowerCommanderText7, RedTowerCommanderText8,
		OdysseusText0, OdysseusText1, OdysseusText2, OdysseusText3, OdysseusText4, OdysseusText5, OdysseusText6, OdysseusText7,
		/// <summary>
		/// The B run (NeoTownHeroB0 to B4) is declared before the A run (NeoTownHeroA0 to A3), so
		/// NeoTownHeroA0 has the larger value; order by value does not follow the letter here.
		/// </summary>
		OdysseusText8, OdysseusText9, OdysseusText10, NeoTownHeroB0, NeoTownHeroB1, NeoTownHeroB2, NeoTownHeroB3, NeoTownHeroB4,
		NeoTownHeroA0, NeoTownHeroA1, NeoTownHeroA2, NeoTownHeroA3, NatAndHrimFaxiText0, NatAndHrimFaxiText1, NatAndHrimFaxiText2,
		NatAndHrimFaxiText3, MooseBossText0, MooseBossText1, MooseBossText2, MooseBossText3, MooseBossText4, MooseBossText5,
		MooseBossText6, MooseBossText7, MooseBossText8, MonsterBreederText0, MonsterBreederText1, MonsterBreederText2,
		MonsterBreederText3, HorusHorsesText0, HorusHorsesText1, HorusHorsesText2, HorusHorsesText3, HorusHorsesText4,
		HorusHorsesText5, HorusHorsesText6, HorusHorsesText7, HorusHorsesText8, HorusHorsesText9, HorusHorsesText10,
		GoldCastleComText0, GoldCastleComText1,  GoldCastleComText2, GoldCastleComText3, GoldCastleComText4, GoldCastleComText5,
		GiantQueenBeeText0, GiantQueenBeeText1, GiantQueenBeeText2, GiantQueenBeeText3, GiantQueenBeeText4, GiantQueenBeeText5,
		GiantQueenBeeText6, GhostVikingBossText0, GhostVikingBossText1, GhostVikingBossText2, GhostVikingBossText3,
		GhostVikingBossText4, GhostVikingBossText5, GhostVikingBossText6, GhostVikingBossText7, GhostVikingBossText8,
		FirstBossText0, FirstBossText1, FirstBossText2, FirstBossText3, FirstBossText4, FirstBossText5, FirstBossText6, FirstBossText7,
		/// <summary>
		/// DwarfKnightBossText step 2 splits into seven lettered members, 2A to 2G, so
		/// DwarfKnightBossText3 is nine past DwarfKnightBossText0, not three.
		/// </summary>
		FirstBossText8, FirstBossText9, DwarfKnightBossText0, DwarfKnightBossText1, DwarfKnightBossText2A, DwarfKnightBossText2B,
		DwarfKnightBossText2C, DwarfKnightBossText2D, DwarfKnightBossText2E, DwarfKnightBossText2F, DwarfKnightBossText2G,
		DwarfKnightBossText3, DwarfKnightBossText4, DwarfKnightBossText5, CowWhispererText0, CowWhispererText1, CowWhispererText2,
		CowWhispererText3, CowWhispererText4, CowWhispererText5, CowWhispererText6, CowWhispererText7, CowWhispererText8,
		CowWhispererText9, CastleKnights01Text0, CastleKnights01Text1, CastleKnights01Text2, CastleKnights01Text3, CastleKnights01Text4,
		CastleKnights01Text5A, CastleKnights01Text5B, BlueSkyDragonText0, BlueSkyDragonText1,  BlueSkyDragonText2,
		BlueSkyDragonText3, BlueCastleKnightsText0, BlueCastleKnightsText1, BlueCastleKnightsText2, BlueCastleKnightsText3,
		BlueCastleKnightsText4, BlueCastleKnightsText5, BlackHornLeaderText0, BlackHornLeaderText1, BlackHornLeaderText2,
		/// <summary>
		/// BenText6 likewise splits into 6A to 6F and AntHillBossText8 into 8A to 8D, so within
		/// these runs the step number stops matching the offset once the split is reached.
		/// </summary>
		BlackHornLeaderText3, BlackHornLeaderText4, BenText0, BenText1, BenText2, BenText3, BenText4, BenText5, BenText6A,
		BenText6B, BenText6C, BenText6D, BenText6E, BenText6F, AntHillBossText0, AntHillBossText1, AntHillBossText2,
		AntHillBossText3, AntHillBossText4, AntHillBossText5, AntHillBossText6, AntHillBossText7, AntHillBossText8A,
		AntHillBossText8B, AntHillBossText8C, AntHillBossText8D,

		//Battle Friends
		HasAscended, Cloth, HadNoCloth, Stole1Cloth, YouStole, PiecesClothFrom, Gold, HadNoGold, Stole1Gold,
		GoldCoinsFrom, Nails, HadNoNails, Stole1Nail, NailsFrom, Rope, HadNoRopes, Stole1Rope, RopesFrom, Wood, HadNoWood,
		Stole1Plank, PiecesWoodFrom, AllyReduceReward, PercentTo, WoodCaps, NailsCaps, ClothCaps, RopeCaps,

		//Boat Yard
		NewBoat, WeaponPlans, Iron, Steel, Copper,Tin, Mithryil, Flint, Stone, Leather, Wool, Nothing, 

		//Other
		Friend, PixCaps, Clan,

		//Relic Hunters Menu (new UI)
		Select, Ally, FindRandomOpponent, AccessArmyData, EnemyFound, WaitingMsgError,
		WaitingMsgDisconnected,

		//Relic Hunters Menu (old UI)  (new ui (PvP))
		EnterBattleAgainst, SelectOpponent, SelectNemesis, IsCurrentNemesis, Set, AsYourNemesis,
		Deselect, AsNemesis, Clear, Pick, Battle, SelectCaps,

		//Displayed when first selecting as Nemesis
		NemesisExplanation0, NemesisExplanation1, NemesisExplanation2, NemesisExplanation3,

		//Relic Hunters Menu (new UI) (creating a new UID)
		OriginalUIDGoesHere, NameCaps, VersionMessage0, VersionMessage1, VersionMessage2, VersionMessage3,
		/// <summary>
		/// VersionMessage0 to VersionMessage5 are six members, followed directly by three
		/// PurchaseServerMsg entries, 0 to 2.
		/// </summary>
		VersionMessage4, VersionMessage5, PurchaseServerMsg0, PurchaseServerMsg1, PurchaseServerMsg2,
		GhostingNotCompletedMsg, UIDSwitchedMsg,

		//Leaderboard Menu
		LeaderboardText0, LeaderboardText1, LeaderboardText2, LeaderboardText3,

		//Selvanex Services
		PhoenixProtector, PhoenixIntroText,

		//Generic Selvanex Messages
		WaitingFor, RegisteringSelvanexServer, CancelledCaps, Success, RegistrationFailed, TimeOutError,

		//Relic Hunters Menu (invalid credentials)
		SignInMsg0, SignInMsg1, SignInMsg2, SignInMsg3,

		/// <summary>
		/// PetType0 to PetType15 are sixteen consecutive members; PetType16_Chicken,
		/// PetType17_HeartBeater and PetType18_Dog appear far later, so PetType0 plus 16 gives
		/// SelectTownToRaidIt rather than a pet.
		/// </summary>
		PetType0, PetType1, PetType2, PetType3, PetType4, PetType5, PetType6, PetType7, PetType8, PetType9,
		PetType10, PetType11, PetType12, PetType13, PetType14, PetType15, 

		SelectTownToRaidIt,

		EventOver, MoreIn, NeedsServer, NotSignedInCaps, BattlesReady, NoConnection,

		/// <summary>
		/// XmasRewardMsg0 to XmasRewardMsg3 form a four-member run; YourBest and MissingName are
		/// singles on the same row.
		/// </summary>
		XmasRewardMsg0, XmasRewardMsg1, XmasRewardMsg2, XmasRewardMsg3, YourBest, MissingName,

		/// <summary>
		/// BlackHandText0 to BlackHandText2 are three consecutive members; the NeedMoreGoldMsg pair
		/// (0 and 1) and NeedMoreResourceMsg triple (0 to 2) that follow are separate short runs.
		/// </summary>
		FreeLoot, Progress, BlackHandText0, BlackHandText1, BlackHandText2, HireBlackHandReq,
		RepairWeaponReq, NotEnoughGoldMsg, NotEnoughResourceMsg, NotEnoughGoldAndRes, NeedMoreGoldMsg0,
		NeedMoreGoldMsg1, NeedMoreResourceMsg0, NeedMoreResourceMsg1, NeedMoreResourceMsg2,
		NotEnoughHacksilver, ForGold, ForBlackHand, ForRepairWeapon,

		//Failed to buy with HS Message
		BuyHacksilverReq, YouDoNotHaveEnoughGold, ToLevelUp, WeaponAlreadyEquipped, CannotEquipTwoWeap,
		SameType, ThisBoatLocked, TryAgainLater, BoatAtMaxSize, BuyNewBoatTo, ExpandYourArmy ,

		WouldYouLikeTo, RepairThisWeapon, WeaponDurability, IsFull, WeaponIsBroken, Warning, IfUnequip,
		BrokenWeapon , LostForever, AreYouSure, DestroyThisWeapon,

		WouldYouSell, ThisWeapon, GhostMerchantCaps, LevelUpHero, LevelUpHeroReq0, LevelUpHeroReq1,

		/// <summary>
		/// Requirement texts follow the action member they belong with, as in EvolveHero then
		/// EvolveHeroReq0 and EvolveHeroReq1, and GetStamina then GetStaminaReq0 and
		/// GetStaminaReq1, so each Req run starts one after its action member.
		/// </summary>
		EvolveHero, EvolveHeroReq0, EvolveHeroReq1, BuyHacksilver, GetStamina, GetStaminaReq0, GetStaminaReq1,
		GoldExchange, EquipmentInfo, Durability, Sell, EnhanceWeapon, EnhanceWeaponReq, WeaponIsLocked,
		/// <summary>
		/// NoCaps and YesCaps here, No and Yes elsewhere, and Cancel, CancelCaps, Cancelled and
		/// CancelledCaps are all distinct members, each with its own value.
		/// </summary>
		SellAllDuplicates, Confirm, AreYouSureYouWantToSpend, NoCaps, YesCaps, Hire, Repair, GetMoreResources,
		Instantly, GetMoreGold, SuccessRate, Use,ToHireBlackHand, inExchangeFor, GoldAsk,

		//Store (Pier)
		BuildSeats, NeedGold, WeaponForge, CannotEquip, ThisBoatNotUnlocked, ForPurchaseUntilRaid,
		PortContaining, BoatSeats, PurchaseNewBoat,

		//Pre-Battle/Raid (Port Menu)
		CancelSignInBackToCamp, ArmyPower, AllyPower, SelectRaidParty,

		RandomPick, BattleFriend, PickNemesis, Nemesis, PickBattleOpponent,

		/// <summary>
		/// OneFriendBattlePerCharge is a single despite the shared prefix;
		/// OneFriendBattlePerSession0 to 2 (three) and RandomPerson0 to RandomPerson10 (eleven)
		/// follow it.
		/// </summary>
		OneFriendBattlePerCharge, OneFriendBattlePerSession0, OneFriendBattlePerSession1,
		OneFriendBattlePerSession2, RandomPerson0, RandomPerson1, RandomPerson2, RandomPerson3,
		RandomPerson4, RandomPerson5, RandomPerson6, RandomPerson7, RandomPerson8, RandomPerson9,
		RandomPerson10,

		SmashRelic, ShowMercy, YouBeatFriend, SmashRelicReq, RelicSmashed, ShownLeniency, HighscoreLost, OdinText,

		//Friend words after a Relic Hunt (Defender message)
		BeatenText0A, BeatenText0B, BeatenText1A, BeatenText1B, BeatenText2A, BeatenText2B,
		/// <summary>
		/// BeatenText mixes lettered and plain steps (0 to 4 have A and B, 5 and 7 have none, 8 has
		/// A to C), so BeatenText{n}A is 2n past BeatenText0A only up to step 4; BeatenText6A, for
		/// example, is eleven past it.
		/// </summary>
		BeatenText3A, BeatenText3B, BeatenText4A, BeatenText4B, BeatenText5, BeatenText6A, BeatenText6B,
		BeatenText7, BeatenText8A, BeatenText8B, BeatenText8C, BeatenText9A, BeatenText9B,
		BeatenText10A, BeatenText10B, BeatenText11A, BeatenText11B, BeatenText12A, BeatenText12B,
		BeatenText13A, BeatenText13B, BeatenText14A, BeatenText14B, BeatenText15A, BeatenText15B,
		/// <summary>
		/// BeatenText16B closes the block; every step from 9 to 16 has exactly an A and a B member.
		/// </summary>
		BeatenText16A, BeatenText16B,

		//Town Menu Buttons
		Camp, BoatYard, Options, Town, Ocean, Loot, Valhalla ,

		//Town Menu Button (Button text is different to the actual port names)
		SongkranFestivalMsg0, SongkranFestivalMsg1, SongkranFestivalMsg2, SongkranFestival,

		Get, TapToStart, Hold, Tap, No, Look, Raid, BuyBoat, WeaponsAndHeroes, LetsShop, Leave,

		//Town Menu Upgrade Messages
		BattleOtherPlayers, BossFight, SoloAdventure, GhostMerchant, DailyRewards, Mission2,
		Unlock, Stage6, ToPlay, RaidA, VikingCamp, Wait, ComingSoonCaps, SignInTo, Server,
		Status, NextBattle, NoNew, Events, NoEvent, Available, Locked, ChanceToGet, RareLoot,
		/// <summary>
		/// Battleotherplayers here and BattleOtherPlayers at the start of this group are separate
		/// members with separate values, since C# names are case-sensitive and Enum.Parse matches
		/// case by default as well.
		/// </summary>
		RaidPlayers, SpecialEvent, RentMerc, ComingSoon, Battleotherplayers, ShipOfTheDead,
		Relics, VikingWarriors, VikingsLostInRaid, NewRecruits,

		//Level Up Effect
		NewSkillAvailableText0, NewSkillAvailableText1, NewSkillAvailableText2,
		ReachTargetLevel, ToAscend, LevelPlus, Xp,

		//Land Battle (Evac UI)
		DistanceThisRun, AutoFireDetrimentMsg, NewTokensEarned, TotalTokensNowHeld,

		//Events
		EventTimeoutErrorMsg0, EventTimeoutErrorMsg1, EventTimeoutErrorMsg2,
		/// <summary>
		/// ScoreSummaryMsg0 to 2 are three members following the three EventTimeoutErrorMsg
		/// entries, and EventComplete is a single after them.
		/// </summary>
		ScoreSummaryMsg0, ScoreSummaryMsg1, ScoreSummaryMsg2, EventComplete,

		//Land Battle (Max Army size messages)
		TroopWarningMsg0, TroopWarningMsg1, TroopWarningMsg2, TroopWarningMsg3, TroopWarningMsg4, TroopWarningMsg5, Hint,

		//Random Hero Death Message
		LostLandBattleMsg0, LostLandBattleMsg1, LostLandBattleMsg2, LostLandBattleMsg3, LostLandBattleMsg4,

		//Hero Menu
		ATK, EVA, CRT, Assign, PartyCapacity, RecruitsInCamp, Cost, Lv, BuySeat, max,

		//Hero Menu (Intro Text)
		DeadHeroMsg0, DeadHeroMsg1, DeadHeroMsg2, DeadHeroMsg3, DeadHeroMsg4,

		//Hero Menu (When no Recruits)
		SelectAHero,

		//After a Purchase
		Special,

		/// <summary>
		/// Lvl, Lv and LvlCaps are three distinct members with their own values; the shorter names
		/// are not aliases of one another.
		/// </summary>
		EvolveFor, HS, Evolve, Active, Revive, Gacha, BoatShop, GetLoot, GhostVault, Nomad, Pier, TownCaps, LvlCaps,

		//Pet
		SelectAPet, PartyFull, Unequip, Ammo, ReloadTime, FireRate, 

		//Selecting a pet
		PetStatusMsg0, PetStatusMsg1, PetStatusMsg2,
		/// <summary>
		/// EventPremiumPetMsg0 to EventPremiumPetMsg5 are six members spanning two rows, right
		/// after the three PetStatusMsg entries.
		/// </summary>
		EventPremiumPetMsg0, EventPremiumPetMsg1, EventPremiumPetMsg2,
		EventPremiumPetMsg3, EventPremiumPetMsg4, EventPremiumPetMsg5,

		//Settings UI
		RateGameMsg0, RateGameMsg1, RateGameMsg2, RateOurGame, Rate, Exit,
		/// <summary>
		/// VolumeSettingText0 to VolumeSettingText9 are ten consecutive members, declared after the
		/// six rate and exit entries.
		/// </summary>
		VolumeSettingText0, VolumeSettingText1, VolumeSettingText2, VolumeSettingText3,
		VolumeSettingText4, VolumeSettingText5, VolumeSettingText6, VolumeSettingText7,
		VolumeSettingText8, VolumeSettingText9,

		//Options
		VolPlus, SFXVolume, MusicVolume, DeveloperCheatFreeStuff, Facebook, 

		//Options (Connect Services)
		UserCodes, GooglePlay, ConnectedPlayers, ProfileCaps, EventData, NoFRiendsMsg0, NoFRiendsMsg1,

		Connected, SignIn, PlayerCodes, Players, Profile, Leaderboards, WorkingHardMsg, SignInSelvanexServer,
		PlayServices, YouHaveSignedInMsg0, YouHaveSignedInMsg1, Selvanex,
		SignInFailedMsg0, SignInFailedMsg1, SynchFrinds, SynchFriendsMsg0, SynchFriendsMsg1,
		WaitingToGetFriends, GetFriendsError, NoFriendsInAccountMsg0, NoFriendsInAccountMsg1,
		EveryoneOnFriendsListMsg0, EveryoneOnFriendsListMsg1, NewFriendsFoundMsg,
		EmptyFriendsListMsg, ResyncAchievements, ResyncActived, YourUserCode,
		NoCodeAssignedYet, NotYetRegisteredSelvanexMsg0, NotYetRegisteredSelvanexMsg1, FindUser,
		/// <summary>
		/// WaitingText0 to WaitingText8 form a nine-member run spread over two rows.
		/// </summary>
		TypeUserCodeMsg, WaitingText0, WaitingText1, WaitingText2, WaitingText3, WaitingText4,
		WaitingText5, WaitingText6, WaitingText7, WaitingText8, ConnectFacebookMsg,
		TheLastVikingsCaps, FriendInviteMsg, AlreadySignedInFacebook, AddFriends,
		PostToWall, PickNewDisplayName, Refresh, CurrentName, TheLastVikings, PosterMsg0,
		PosterMsg1, SelvanexText0, SelvanexText1, SelvanexNotOutYetMsg, RegisterSelvanexServer,
		/// <summary>
		/// FacebookSigninFailMsg0 to 4 (five) and UserConflictMsg0 to 2 (three) are declared one
		/// directly after the other.
		/// </summary>
		SignInSuccess ,SignedIn, FacebookSigninFailMsg0, FacebookSigninFailMsg1,
		FacebookSigninFailMsg2, FacebookSigninFailMsg3, FacebookSigninFailMsg4,
		UserConflictMsg0, UserConflictMsg1, UserConflictMsg2,

		//Platforms
		LaunchSelvanex, QuitBattle, CancelCaps, Waiting, InternetError, Pix, Name,
		Rank, Friends, All, Best,

		//Cloud Save Load
		DeleteData, DeleteEventProgressMsg0,
		DeleteEventProgressMsg1, DeleteEventProgressMsg2, ConfirmDelete,

		ConfirmDeleteMsg0, ConfirmDeleteMsg1, CloudSaveWaitingMsg0,
		CloudSaveWaitingMsg1, CloudSaveWaitingMsg2, CloudPlatformMsg0, CloudPlatformMsg1, CloudSaveResultMsg0,
		CloudSaveResultMsg1, Save, SaveDataMsg0, SaveDataMsg1, SaveDataMsg2, ConfirmUseThisSave,
		Cancel, TotalHeroesCollected, UniqueWeaponsFound, SaveFromCloud, SaveFromCloudMsg0, SaveFromCloudMsg1,
		SaveFromCloudMsg2, SaveFromCloudMsg3, GoogleCloud, GoogleCloudMsg0, GoogleCloudMsg1, CloudSaveExplanation,
		CloudSaveNeedToBeSignedIn, LoadComplete, LoadCancelled,  ConfirmCloudSaveLoadMsg0, ConfirmCloudSaveLoadMsg1,
		ConfirmCloudSaveLoadMsg2, ConfirmCloudSaveLoadMsg3, DownloadSuccess, SaveSuccess, CloudSaveErrorMsg0,
		/// <summary>
		/// CloudSaveErrorMsg0 to CloudSaveErrorMsg4 are five members ending the cloud save block.
		/// </summary>
		CloudSaveErrorMsg1, CloudSaveErrorMsg2, CloudSaveErrorMsg3, CloudSaveErrorMsg4,

		//Options Achievement
		AchievementLocked,
		/// <summary>
		/// PendingAchievements numbers are mostly plain, but 5 to 9 and 25 split into A and B, so
		/// PendingAchievements10 sits fifteen past PendingAchievements0; counting from the base
		/// without allowing for the splits selects the wrong entry.
		/// </summary>
		PendingAchievements0,	PendingAchievements1, PendingAchievements2, PendingAchievements3, PendingAchievements4,
		PendingAchievements5A, PendingAchievements5B, PendingAchievements6A, PendingAchievements6B, PendingAchievements7A,
		PendingAchievements7B, PendingAchievements8A, PendingAchievements8B, PendingAchievements9A, PendingAchievements9B,
		PendingAchievements10, PendingAchievements11, PendingAchievements12, PendingAchievements13, PendingAchievements14,
		PendingAchievements15, PendingAchievements16, PendingAchievements17, PendingAchievements18, PendingAchievements19,
		PendingAchievements20, PendingAchievements21, PendingAchievements22, PendingAchievements23, PendingAchievements24,
		PendingAchievements25A, PendingAchievements25B,
		PendingAchievements26, PendingAchievements27, PendingAchievements28,

		/// <summary>
		/// AchievedAchievements keeps plain numbers up to 22 and splits only 23 and 24, so its
		/// split points differ from PendingAchievements and one offset addresses the same number in
		/// both runs only for 0 to 4.
		/// </summary>
		AchievedAchievements0, AchievedAchievements1, AchievedAchievements2, AchievedAchievements3, AchievedAchievements4,
		AchievedAchievements5, AchievedAchievements6, AchievedAchievements7, AchievedAchievements8, AchievedAchievements9,
		 AchievedAchievements10,	AchievedAchievements11, AchievedAchievements12, AchievedAchievements13, AchievedAchievements14,
		AchievedAchievements15, AchievedAchievements16, AchievedAchievements17, AchievedAchievements18,
		AchievedAchievements19,	AchievedAchievements20, AchievedAchievements21, AchievedAchievements22, AchievedAchievements23A, AchievedAchievements23B,
		AchievedAchievements24A, AchievedAchievements24B,	AchievedAchievements25, AchievedAchievements26,
		/// <summary>
		/// AchievedAchievements28 ends the run with the same last number as PendingAchievements28,
		/// although the two runs hold thirty-one and thirty-five members.
		/// </summary>
		AchievedAchievements27, AchievedAchievements28,

		//Boat
		ClaimReward, ClaimRewardCaps, NewBoatSeatBuilt, ExtraVikingToBattle,
		NewBoatConstructed, NewMaxBoatSize, UpgradeBoatMsg,

		//Boat Text in Town (level up skill message after battle)
		NewBoatTextMsg0, NewBoatTextMsg1, NewBoatTextMsg2, NewBoatTextMsg3, NewBoatTextMsg4,
		/// <summary>
		/// NewBoatTextMsg0 to NewBoatTextMsg11 give twelve members, with NewBoatStartAtOneSeatMsg
		/// as a single after them.
		/// </summary>
		NewBoatTextMsg5, NewBoatTextMsg6, NewBoatTextMsg7, NewBoatTextMsg8, NewBoatTextMsg9,
		NewBoatTextMsg10, NewBoatTextMsg11, NewBoatStartAtOneSeatMsg,

		/// <summary>
		/// LastSeatMsg0 to LastSeatMsg9 and NewSeatMsg0 to NewSeatMsg9 are both ten long, but
		/// LastSeatEffectMsg sits between them, so NewSeatMsg{n} is LastSeatMsg{n} plus 11, not
		/// plus 10.
		/// </summary>
		LastSeatMsg0, LastSeatMsg1, LastSeatMsg2, LastSeatMsg3, LastSeatMsg4, LastSeatMsg5, LastSeatMsg6,
		LastSeatMsg7, LastSeatMsg8, LastSeatMsg9, LastSeatEffectMsg,

		NewSeatMsg0, NewSeatMsg1, NewSeatMsg2, NewSeatMsg3, NewSeatMsg4, NewSeatMsg5, NewSeatMsg6,
		NewSeatMsg7, NewSeatMsg8, NewSeatMsg9,

		//Events UI Message
		EventPartyRequest, PartyDisbanded, HasAddedConnectionVia, NewConnection,

		//Notification (short message box appear lower left)
		RelicDestroyed,

		//Battle Others Menu
		PlayerRaid, internetErrorMsg, InternetErrorCaps, PurchaseErrorMsg, PurchaseError,

		//Title Message
		PartyRequestMsg0, PartyRequestMsg1, PartyRequestMsg2, PartyRequestMsg3A,
		 /// <summary>
		 /// PartyRequestMsg3 and PartyKickMsg0 split into lettered variants while PartyKickMsg1 has
		 /// none, so these party titles are used individually.
		 /// </summary>
		 PartyRequestMsg3B, PartyKickMsg0A, PartyKickMsg0B, PartyKickMsg1, 

		//Title Message (PVP Loser with NO unlocks)
		PVPLoseMsg0, PVPLoseMsg1, PVPLoseMsg2, PVPLoseMsg3, PVPLoseMsg4, PVPLoseMsg5, 
		/// <summary>
		/// PVPLoseMsg has plain steps 0 to 5 and 7, while 6, 8 and 9 split into A and B; its
		/// thirteen members follow the step number as an offset only up to 5.
		/// </summary>
		PVPLoseMsg6A, PVPLoseMsg6B, PVPLoseMsg7, PVPLoseMsg8A, PVPLoseMsg8B, PVPLoseMsg9A, PVPLoseMsg9B,

		//Title Message (PVP Ally Loser) unlocked Ally Feature
		PVPAllyLoseMsg0A, PVPAllyLoseMsg0B, PVPAllyLoseMsg1A, PVPAllyLoseMsg1B, PVPAllyLoseMsg2A,
		/// <summary>
		/// The ally-loss titles split every step into lettered parts, two for most steps and three
		/// for steps 4 to 7, and PVPUnlockedMsg follows as a single member.
		/// </summary>
		PVPAllyLoseMsg2B, PVPAllyLoseMsg3A, PVPAllyLoseMsg3B, PVPAllyLoseMsg4A, PVPAllyLoseMsg4B,
		PVPAllyLoseMsg4C, PVPAllyLoseMsg5A, PVPAllyLoseMsg5B, PVPAllyLoseMsg5C, PVPAllyLoseMsg6A,
		PVPAllyLoseMsg6B, PVPAllyLoseMsg6C, PVPAllyLoseMsg7A, PVPAllyLoseMsg7B, PVPAllyLoseMsg7C, PVPAllyLoseMsg8A,
		PVPAllyLoseMsg8B, PVPAllyLoseMsg9A, PVPAllyLoseMsg9B, PVPUnlockedMsg,

		//Title Message (PVP Winner with NO unlocks)
		PVPWinMsg0, PVPWinMsg1, PVPWinMsg2, PVPWinMsg3, PVPWinMsg4A, PVPWinMsg4B,
		/// <summary>
		/// PVPWinMsg mixes plain steps (0 to 3, 6, 8, 9) with split ones (4A and 4B, 5A to 5C, 7A
		/// and 7B).
		/// </summary>
		PVPWinMsg5A, PVPWinMsg5B, PVPWinMsg5C, PVPWinMsg6, PVPWinMsg7A, PVPWinMsg7B, PVPWinMsg8, PVPWinMsg9,

		//Title Message (PVP Winner with unlocks)
		PVPAllyWinMsg0A, PVPAllyWinMsg0B, PVPAllyWinMsg1A, PVPAllyWinMsg1B, PVPAllyWinMsg2A,
		/// <summary>
		/// PVPAllyWinMsg reaches step 10, one beyond the ally-loss titles, with three-way splits
		/// only at steps 3 and 8.
		/// </summary>
		PVPAllyWinMsg2B, PVPAllyWinMsg3A, PVPAllyWinMsg3B, PVPAllyWinMsg3C, PVPAllyWinMsg4A,
		PVPAllyWinMsg4B, PVPAllyWinMsg5A, PVPAllyWinMsg5B, PVPAllyWinMsg6A, PVPAllyWinMsg6B,
		PVPAllyWinMsg7A, PVPAllyWinMsg7B, PVPAllyWinMsg8A, PVPAllyWinMsg8B, PVPAllyWinMsg8C,
		PVPAllyWinMsg9A, PVPAllyWinMsg9B, PVPAllyWinMsg10A, PVPAllyWinMsg10B,

		//Pass Message (Warning)
		TotalPVPBattlesDefended,

		//Pass Message (Failed)
		PVPNemesisWinMsg0, PVPNemesisWinMsg1, PVPNemesisWinMsg2, PVPNemesisWinMsg3,
		/// <summary>
		/// PVPNemesisWinMsg0 to PVPNemesisWinMsg9 are ten plain consecutive members.
		/// </summary>
		PVPNemesisWinMsg4, PVPNemesisWinMsg5, PVPNemesisWinMsg6, PVPNemesisWinMsg7,
		PVPNemesisWinMsg8, PVPNemesisWinMsg9,

		//Land Battle Victory Text
		LootTextTopA, LootTextTopB, NotSignedIn,

		//Battle Others Menu Message (Losing To Nemesis)
		LostToNemesisMsg1A, LostToNemesisMsg1B, LostToNemesisMsg1C, LostToNemesisMsg2A, LostToNemesisMsg2B, 

		Remaining, SmashedYourRelic, YouHaveNoRelics, Wave, RelicHasBeenDestroyed, RelicFromJourney, HasBeenDestroyed,
		RetakeLostRelics, ShowedMercy, PlayerChoseNotToSmash, OneOfYourRelics,

		//Leaderboard Relic Smash Messages
		LeaderboardRelicSmashMsg0A,LeaderboardRelicSmashMsg0B, LeaderboardRelicSmashMsg0C, LeaderboardRelicSmashMsg0D,
		/// <summary>
		/// The relic-smash leaderboard lines group by step with letter suffixes of varying depth:
		/// four letters for steps 0, 1, 2, 4, 6 and 9, six for step 3, five for steps 5 and 8, and
		/// two for step 7.
		/// </summary>
		LeaderboardRelicSmashMsg1A,LeaderboardRelicSmashMsg1B, LeaderboardRelicSmashMsg1C, LeaderboardRelicSmashMsg1D,
		LeaderboardRelicSmashMsg2A,LeaderboardRelicSmashMsg2B, LeaderboardRelicSmashMsg2C, LeaderboardRelicSmashMsg2D,
		LeaderboardRelicSmashMsg3A,LeaderboardRelicSmashMsg3B, LeaderboardRelicSmashMsg3C, LeaderboardRelicSmashMsg3D,
		LeaderboardRelicSmashMsg3E,LeaderboardRelicSmashMsg3F,
		LeaderboardRelicSmashMsg4A, LeaderboardRelicSmashMsg4B, LeaderboardRelicSmashMsg4C, LeaderboardRelicSmashMsg4D,
		LeaderboardRelicSmashMsg5A, LeaderboardRelicSmashMsg5B, LeaderboardRelicSmashMsg5C, LeaderboardRelicSmashMsg5D,
		LeaderboardRelicSmashMsg5E, LeaderboardRelicSmashMsg6A, LeaderboardRelicSmashMsg6B, LeaderboardRelicSmashMsg6C,
		LeaderboardRelicSmashMsg6D, LeaderboardRelicSmashMsg7A, LeaderboardRelicSmashMsg7B,
		LeaderboardRelicSmashMsg8A, LeaderboardRelicSmashMsg8B, LeaderboardRelicSmashMsg8C, LeaderboardRelicSmashMsg8D,
		LeaderboardRelicSmashMsg8E, LeaderboardRelicSmashMsg9A, LeaderboardRelicSmashMsg9B, LeaderboardRelicSmashMsg9C,
		LeaderboardRelicSmashMsg9D,

		//Battle Others Menu Icons (Guide)
		Resource, HeroWeapon, Open,

		//Merc Menu
		MercFirstText0, MercFirstText1, MercFirstText2, MercFirstText3, MercFirstText4,

		/// <summary>
		/// MercText0 to MercText20 are twenty-one members, following the five MercFirstText
		/// entries.
		/// </summary>
		MercText0, MercText1, MercText2, MercText3, MercText4, MercText5,
		MercText6, MercText7, MercText8, MercText9, MercText10, MercText11, MercText12, MercText13,
		MercText14, MercText15, MercText16, MercText17, MercText18, MercText19, MercText20,

		//World Map (new_UI)
		JourneyCaps, GuardianOfTheSea, YouHoldThisPortMsg0, YouHoldThisPortMsg1, YouHoldThisPortMsg2,
		/// <summary>
		/// YouHoldThisPortMsg0 to 2 and ExpandTerritoryMsg0 and 1 are short runs;
		/// PortIsCheckpointMsg and PortIsCheckpoint are separate members.
		/// </summary>
		PortIsCheckpointMsg, ExpandTerritoryMsg0, ExpandTerritoryMsg1, PortIsCheckpoint, BeatHighScoreMsg,
		RaidToReclaimPortMsg, CanStartFromThisLocation, SailFromPreviousLocationMsg,

		//Town Menu
		CheckPointCaps,

		//Land Battle Checkpoints Messages
		BarricadeDestroyed, BarricadeHP, LandBattle, SeaBattle,

		RaidToUnlockBoatPurchaseMsg, RaidToClaimSpecialRewardMsg, SpecialReward, IncreaseStaminaBarCap,

		//Battle Ready In Xs Message
		BattleReadyIn, LandBattleText0, LandBattleText1, LandBattleText2, LandBattleText3, LandBattleText4,
		/// <summary>
		/// LandBattleText0 to LandBattleText6 are seven members after BattleReadyIn, distinct from
		/// the single LandBattle member and the LandBattleTutMsg run.
		/// </summary>
		LandBattleText5, LandBattleText6,

		//Sea Monster Guardians Send Viking To Land Battle Text
		GuardianViewText0, GuardianViewText1, SailCaps, StaminaCaps,

		//Battle Messages
		ConnectToInternet, RareFindInLocation, StartCaps, WatchAdvert, ToGetMoreStamina,

		LostToOdin, NotHeld, ReclaimRelicsMsg0, ReclaimRelicsMsg1, ReclaimRelicsMsg2, ClaimRelicFirstTimeMsg0,
		ClaimRelicFirstTimeMsg1, MariaIsMissing, Disconnected, NewRelicRetrieved, PickStartingPoint, NewWeaponFound,
		HeroLocated, NewXPEarned, VikingArmy, EventResults, NewSkillUnlocked, AutofireOn, AutofireOff, SeaBattleEasyMode,

		//Land Battle Phoenix Messages
		PhoenixFeathersMsg0, PhoenixFeathersMsg1,

		//Loot Vault Intro Message
		LootVaultTutorialMsg0, LootVaultTutorialMsg1, LootVaultTutorialMsg2, LootVaultTutorialMsg3,
		/// <summary>
		/// LootVaultTutorialMsg0 to LootVaultTutorialMsg6 are seven members; Safe, AtRisk and Risk
		/// are singles after them.
		/// </summary>
		LootVaultTutorialMsg4, LootVaultTutorialMsg5, LootVaultTutorialMsg6, Safe, AtRisk, Risk,

		//Ghost Vault Menu Text
		GhostVaultHintMsg0, GhostVaultHintMsg1, GhostVaultHintMsg2,

		//Loot Vault Level (BAR is the widget in the  middle of the main bit)
		VaultLevel, ResourceSafeFromPVPRaids, VaultCanHold, NextUpgrade,

		//Messages After Loot Vault Level Upgrade
		Cap,

		//Pre Battle (No Internet UI)
		NoInternetText0, NoInternetText1, NoInternetText2, NoInternetText3, NoInternetText4, NoInternetText5,

		CheckInEveryDayFreeBonus, UntilNextDrop, QuitGame, ExitGame, ExitTheGame,

		//IAP Special
		IAPSpecialHeading0, IAPSpecialHeading1, IAPSpecialHeading2, IAPSpecialHeading3,
		/// <summary>
		/// IAPSpecialHeading0 to IAPSpecialHeading7 are eight members, and IAPInforText0 to 2
		/// follow directly as a three-member run.
		/// </summary>
		IAPSpecialHeading4, IAPSpecialHeading5, IAPSpecialHeading6, IAPSpecialHeading7,

		IAPInforText0, IAPInforText1, IAPInforText2,

		//IAP
		RandomReward, Spend, Connecting, ToServer,

		//Title Message
		JourneyCompleteMsg0, JourneyCompleteMsg1, JourneyCompleteMsg2, JourneyComplete, BoatUpgrades, BuyNewBoatSeat, OldBoatMaxSizeMsg, AddSeatMsg,

		UnlockedText0, UnlockedText1, UnlockedText2,

		//Tutorial NPC Text
		TownMenuTutDataText0, TownMenuTutDataText1,

		/// <summary>
		/// TownMenuTutCheckerText0 to TownMenuTutCheckerText17 are eighteen members, following the
		/// two TownMenuTutDataText entries.
		/// </summary>
		TownMenuTutCheckerText0, TownMenuTutCheckerText1, TownMenuTutCheckerText2, TownMenuTutCheckerText3,
		TownMenuTutCheckerText4, TownMenuTutCheckerText5, TownMenuTutCheckerText6, TownMenuTutCheckerText7,
		TownMenuTutCheckerText8, TownMenuTutCheckerText9, TownMenuTutCheckerText10,
		TownMenuTutCheckerText11, TownMenuTutCheckerText12, TownMenuTutCheckerText13, TownMenuTutCheckerText14,
		TownMenuTutCheckerText15, TownMenuTutCheckerText16, TownMenuTutCheckerText17,

		//Tutorial Squirrel Guy (Lady) Intro Text
		SquirrelGuyIntro0, SquirrelGuyIntro1, SquirrelGuyIntro2, SquirrelGuyIntro3, SquirrelGuyIntro4, SquirrelGuyIntro5,
		/// <summary>
		/// SquirrelGuyIntro0 to SquirrelGuyIntro10 are eleven members, and SquirrelGuyRecoverHero0
		/// to 9 follow with ten.
		/// </summary>
		SquirrelGuyIntro6, SquirrelGuyIntro7, SquirrelGuyIntro8, SquirrelGuyIntro9, SquirrelGuyIntro10,

		//Tutorial Squirrel Guy (Lady) Recover Hero Text
		SquirrelGuyRecoverHero0, SquirrelGuyRecoverHero1, SquirrelGuyRecoverHero2, SquirrelGuyRecoverHero3, SquirrelGuyRecoverHero4,
		SquirrelGuyRecoverHero5, SquirrelGuyRecoverHero6, SquirrelGuyRecoverHero7, SquirrelGuyRecoverHero8, SquirrelGuyRecoverHero9,

		//Squirrel Lady Interaction (AD Success)
		SquirrelGuyAdFinish0, SquirrelGuyAdFinish1, SquirrelGuyAdFinish2, SquirrelGuyAdFinish3, SquirrelGuyAdFinish4,
		/// <summary>
		/// SquirrelGuyAdFinish0 to SquirrelGuyAdFinish19 are twenty members; the ad-failure runs
		/// after them hold five (FailToPlay) and ten (FailToFinish), so one index cannot serve all
		/// three.
		/// </summary>
		SquirrelGuyAdFinish5, SquirrelGuyAdFinish6, SquirrelGuyAdFinish7, SquirrelGuyAdFinish8, SquirrelGuyAdFinish9,
		SquirrelGuyAdFinish10, SquirrelGuyAdFinish11, SquirrelGuyAdFinish12, SquirrelGuyAdFinish13, SquirrelGuyAdFinish14,
		SquirrelGuyAdFinish15, SquirrelGuyAdFinish16, SquirrelGuyAdFinish17, SquirrelGuyAdFinish18, SquirrelGuyAdFinish19,

		//Squirrel Lady Interaction (Failed To Play AD)
		SquirrelGuyAdFailToPlay0, SquirrelGuyAdFailToPlay1,
		SquirrelGuyAdFailToPlay2, SquirrelGuyAdFailToPlay3, SquirrelGuyAdFailToPlay4,

		//Squirrel Lady Interaction (Failed To Finish AD)
		SquirrelGuyAdFailToFinish0, SquirrelGuyAdFailToFinish1, SquirrelGuyAdFailToFinish2, SquirrelGuyAdFailToFinish3,
		SquirrelGuyAdFailToFinish4, SquirrelGuyAdFailToFinish5, SquirrelGuyAdFailToFinish6, SquirrelGuyAdFailToFinish7,
		SquirrelGuyAdFailToFinish8, SquirrelGuyAdFailToFinish9,

		WatchVidReviveViking,

		//Odin/Reincarnation Intro Text
		OdinIntroText0, OdinIntroText1, OdinIntroText2, OdinIntroText3, OdinIntroText4, OdinIntroText5,
		/// <summary>
		/// OdinIntroText0 to 15 and OdinSmashRelicText0 to 15 both have sixteen members and sit
		/// back to back, so OdinSmashRelicText{n} is OdinIntroText{n} plus 16.
		/// </summary>
		OdinIntroText6, OdinIntroText7, OdinIntroText8, OdinIntroText9, OdinIntroText10, OdinIntroText11,
		OdinIntroText12, OdinIntroText13, OdinIntroText14, OdinIntroText15,

		//Odin Smash Reincarnation Relic Text
		OdinSmashRelicText0, OdinSmashRelicText1, OdinSmashRelicText2, OdinSmashRelicText3, OdinSmashRelicText4, OdinSmashRelicText5,
		OdinSmashRelicText6, OdinSmashRelicText7, OdinSmashRelicText8, OdinSmashRelicText9, OdinSmashRelicText10,
		OdinSmashRelicText11, OdinSmashRelicText12, OdinSmashRelicText13, OdinSmashRelicText14, OdinSmashRelicText15,

		//Odin Reincarnation Text
		OdinReincarnationText0, OdinReincarnationText1, OdinReincarnationText2, OdinReincarnationText3, OdinReincarnationText4,
		/// <summary>
		/// OdinReincarnationText splits steps 7, 9, 10, 13, 14, 16 and 17 into lettered parts, step
		/// 9 taking three (A to C), so positions stop matching step numbers after 6.
		/// </summary>
		OdinReincarnationText5, OdinReincarnationText6, OdinReincarnationText7A, OdinReincarnationText7B, OdinReincarnationText8,
		OdinReincarnationText9A, OdinReincarnationText9B, OdinReincarnationText9C, OdinReincarnationText10A, OdinReincarnationText10B,
		OdinReincarnationText11, OdinReincarnationText12, OdinReincarnationText13A, OdinReincarnationText13B, OdinReincarnationText14A,
		OdinReincarnationText14B, OdinReincarnationText15, OdinReincarnationText16A, OdinReincarnationText16B, OdinReincarnationText17A, OdinReincarnationText17B,

		//Odin Spare Hero Text
		OdinSpareHeroText0A, OdinSpareHeroText0B, OdinSpareHeroText1A, OdinSpareHeroText1B,
		/// <summary>
		/// OdinSpareHeroText splits only steps 0 and 1 into A and B, so OdinSpareHeroText2 sits
		/// four past OdinSpareHeroText0A.
		/// </summary>
		OdinSpareHeroText2, OdinSpareHeroText3, OdinSpareHeroText4, OdinSpareHeroText5, OdinSpareHeroText6, OdinSpareHeroText7,
		OdinSpareHeroText8, OdinSpareHeroText9, OdinSpareHeroText10, OdinSpareHeroText11, OdinSpareHeroText12,
		
		//Mystical Treasure Tracker
		//Intro Text
		TreasureTrackerIntroText0, TreasureTrackerIntroText1, TreasureTrackerIntroText2, TreasureTrackerIntroText3, TreasureTrackerIntroText4,
		/// <summary>
		/// TreasureTrackerIntroText0 to 8 and TreasureTrackerPostText0 to 8 both have nine members
		/// and are adjacent, so each Post entry is its Intro entry plus 9.
		/// </summary>
		TreasureTrackerIntroText5, TreasureTrackerIntroText6, TreasureTrackerIntroText7, TreasureTrackerIntroText8,
		
		//Post Text
		TreasureTrackerPostText0, TreasureTrackerPostText1, TreasureTrackerPostText2, TreasureTrackerPostText3,
		TreasureTrackerPostText4, TreasureTrackerPostText5, TreasureTrackerPostText6, TreasureTrackerPostText7,
		TreasureTrackerPostText8,

		//Merchant Text
		//Misc
		WhatADeal,
		MerchantIAPText0A, MerchantIAPText0B, MerchantIAPText1, MerchantIAPText2,
		MerchantMonsterBoxText,

		//Rolling
		MerchantRollText0, MerchantRollText1, MerchantRollText2, MerchantRollText3, MerchantRollText4,
		/// <summary>
		/// MerchantRollText0 to 4 are five members, followed by the singles
		/// MerchantRollCompleteText and MerchantReRollText.
		/// </summary>
		MerchantRollCompleteText, MerchantReRollText,

		//Responses
		MerchantAfterTutText,
		/// <summary>
		/// MerchantOfflineText0 to 5 give six members, MerchantSayNothingText0 to 4 five, and
		/// MerchantGiftOfferText0 to 20 twenty-one, with the single MerchantTutRevealText between
		/// the offline and say-nothing runs.
		/// </summary>
		MerchantOfflineText0, MerchantOfflineText1, MerchantOfflineText2, MerchantOfflineText3,	MerchantOfflineText4, MerchantOfflineText5,
		MerchantTutRevealText,
		MerchantSayNothingText0, MerchantSayNothingText1, MerchantSayNothingText2,
		MerchantSayNothingText3, MerchantSayNothingText4,
		MerchantGiftOfferText0, MerchantGiftOfferText1, MerchantGiftOfferText2, MerchantGiftOfferText3,
		MerchantGiftOfferText4, MerchantGiftOfferText5, MerchantGiftOfferText6, MerchantGiftOfferText7,
		MerchantGiftOfferText8, MerchantGiftOfferText9, MerchantGiftOfferText10, MerchantGiftOfferText11,
		MerchantGiftOfferText12, MerchantGiftOfferText13, MerchantGiftOfferText14, MerchantGiftOfferText15,
		MerchantGiftOfferText16, MerchantGiftOfferText17, MerchantGiftOfferText18, MerchantGiftOfferText19,
		MerchantGiftOfferText20,
		
		/// <summary>
		/// MerchantIAPOfferText0 to MerchantIAPOfferText10 are eleven members, a separate run from
		/// MerchantIAPText0A, 0B, 1 and 2 above.
		/// </summary>
		MerchantIAPOfferText0, MerchantIAPOfferText1, MerchantIAPOfferText2, MerchantIAPOfferText3, MerchantIAPOfferText4,
		MerchantIAPOfferText5, MerchantIAPOfferText6, MerchantIAPOfferText7, MerchantIAPOfferText8,
		MerchantIAPOfferText9,MerchantIAPOfferText10,
		
		/// <summary>
		/// MerchantMonsterBoxOffer0 to 13 are fourteen members, separate from the single
		/// MerchantMonsterBoxText declared earlier.
		/// </summary>
		MerchantMonsterBoxOffer0, MerchantMonsterBoxOffer1, MerchantMonsterBoxOffer2, MerchantMonsterBoxOffer3,
		MerchantMonsterBoxOffer4, MerchantMonsterBoxOffer5, MerchantMonsterBoxOffer6, MerchantMonsterBoxOffer7,
		MerchantMonsterBoxOffer8, MerchantMonsterBoxOffer9, MerchantMonsterBoxOffer10, MerchantMonsterBoxOffer11,
		MerchantMonsterBoxOffer12, MerchantMonsterBoxOffer13,
		
		//Recruit Tutorial Text
		RecruitGuyEquipWeapTut0,RecruitGuyEquipWeapTut1,RecruitGuyEquipHeroTut0, RecruitGuyEquipHeroTut1,
		RecruitGuyStoreClosed,RecruitGuyStoreEquipFirstWeap,
		
		//Recruit NPC Intro Text
		RecruitGuyIntroText0, RecruitGuyIntroText1, RecruitGuyIntroText2, RecruitGuyIntroText3,
		RecruitGuyIntroText4, RecruitGuyIntroText5,	RecruitGuyIntroText6, RecruitGuyIntroText7, RecruitGuyIntroText8,
		RecruitGuyIntroText9, RecruitGuyIntroText10,

		//Hint Message
		HeroHintText0, HeroHintText1, HeroHintText2, HeroHintText3, HeroHintText4A, HeroHintText4B, HeroHintText5,
		/// <summary>
		/// HeroHintText splits step 4 into 4A and 4B, so HeroHintText5 is six past HeroHintText0;
		/// WeaponHintText0 to 3 are plain and StatsHint follows them.
		/// </summary>
		WeaponHintText0, WeaponHintText1, WeaponHintText2, WeaponHintText3, StatsHint,

		//Recruit NPC Context Text
		RecruitGuyContextText,

		//Town NPC Pier Guy Intro Text (introduce to Seats & Battle, mini skills)
		PierGuyFirstText, PierGuyBuildSeatText, PierGuyMerchantText, PierGuyLandBatteIntroText,
		PierGuyColoPostRaidText,

		/// <summary>
		/// PierGuyBoatIntroText0 to PierGuyBoatIntroText19 are twenty members over four rows.
		/// </summary>
		PierGuyBoatIntroText0, PierGuyBoatIntroText1, PierGuyBoatIntroText2, PierGuyBoatIntroText3, PierGuyBoatIntroText4,
		PierGuyBoatIntroText5, PierGuyBoatIntroText6, PierGuyBoatIntroText7, PierGuyBoatIntroText8, PierGuyBoatIntroText9,
		PierGuyBoatIntroText10, PierGuyBoatIntroText11, PierGuyBoatIntroText12, PierGuyBoatIntroText13, PierGuyBoatIntroText14,
		PierGuyBoatIntroText15, PierGuyBoatIntroText16, PierGuyBoatIntroText17, PierGuyBoatIntroText18, PierGuyBoatIntroText19,

		/// <summary>
		/// PierGuySpecialEventText0 to PierGuySpecialEventText12 are thirteen members.
		/// </summary>
		PierGuySpecialEventText0, PierGuySpecialEventText1, PierGuySpecialEventText2, PierGuySpecialEventText3,
		PierGuySpecialEventText4, PierGuySpecialEventText5, PierGuySpecialEventText6, PierGuySpecialEventText7,
		PierGuySpecialEventText8, PierGuySpecialEventText9, PierGuySpecialEventText10, PierGuySpecialEventText11, PierGuySpecialEventText12,

		PierGuyGoldLootWarning,
		PierGuyEquipWeaponText, PierGuyShowDaldaniaText, PierGuySeaBattleEquipHeroText, PierGuyRateGameText,

		//Pier Context Text
		PierGuyContextText0, PierGuyContextText1, PierGuyContextText2, PierGuyContextText3, PierGuyContextText4, PierGuyContextText5, PierGuyContextText6,
		PierGuyContextText7, PierGuyContextText8, PierGuyContextText9, PierGuyContextText10, PierGuyContextText11, PierGuyContextText12, PierGuyContextText13,
		PierGuyContextText14, PierGuyContextText15, PierGuyContextText16, PierGuyContextText17, PierGuyContextText18, PierGuyContextText19, PierGuyContextText20,
		PierGuyContextText21, PierGuyContextText22, PierGuyContextText23, PierGuyContextText24, PierGuyContextText25,

		SupportIconText,
		
		//OptionLady Intro Text
		OptionsLadyIntroText0, OptionsLadyIntroText1, OptionsLadyIntroText2, OptionsLadyIntroText3,
		/// <summary>
		/// OptionsLadyIntroText0 to 19 give twenty members, followed by three
		/// OptionsLadyLootCaveText entries and the single OptionsLadyContextText.
		/// </summary>
		OptionsLadyIntroText4, OptionsLadyIntroText5,	OptionsLadyIntroText6, OptionsLadyIntroText7, OptionsLadyIntroText8,
		OptionsLadyIntroText9, OptionsLadyIntroText10, OptionsLadyIntroText11, OptionsLadyIntroText12, OptionsLadyIntroText13,
		OptionsLadyIntroText14, OptionsLadyIntroText15,	OptionsLadyIntroText16, OptionsLadyIntroText17, OptionsLadyIntroText18,
		OptionsLadyIntroText19,

		OptionsLadyLootCaveText0, OptionsLadyLootCaveText1, OptionsLadyLootCaveText2,
		OptionsLadyContextText,

		//NPC Boat Guy
		BoatYardGuyClosedStore,
		/// <summary>
		/// BoatYardGuyIntroText0 to 19 are twenty members, with BoatYardGuyClosedStore before them
		/// and the two upgrade members after.
		/// </summary>
		BoatYardGuyIntroText0, BoatYardGuyIntroText1, BoatYardGuyIntroText2, BoatYardGuyIntroText3, BoatYardGuyIntroText4,
		BoatYardGuyIntroText5,	BoatYardGuyIntroText6, BoatYardGuyIntroText7, BoatYardGuyIntroText8,
		BoatYardGuyIntroText9, BoatYardGuyIntroText10, BoatYardGuyIntroText11, BoatYardGuyIntroText12, BoatYardGuyIntroText13,
		BoatYardGuyIntroText14, BoatYardGuyIntroText15,	BoatYardGuyIntroText16, BoatYardGuyIntroText17, BoatYardGuyIntroText18,
		BoatYardGuyIntroText19,
		BoatYardGuyUpgradeBoatText, BoatYardGuyUpgradedBoatText,

		//BoatYard Context Text (default)
		BoatYardGuyContextText0, BoatYardGuyContextText1, BoatYardGuyContextText2, BoatYardGuyContextText3, BoatYardGuyContextText4, BoatYardGuyContextText5,
		BoatYardGuyContextText6, BoatYardGuyContextText7, BoatYardGuyContextText8, BoatYardGuyContextText9, BoatYardGuyContextText10, BoatYardGuyContextText11,
		BoatYardGuyContextText12, BoatYardGuyContextText13, BoatYardGuyContextText14, BoatYardGuyContextText15, BoatYardGuyContextText16, BoatYardGuyContextText17,
		BoatYardGuyContextText18, BoatYardGuyContextText19, BoatYardGuyContextText20, BoatYardGuyContextText21, BoatYardGuyContextText22,

		BoatYardHintText0, BoatYardHintText1, BoatYardHintText2, BoatYardHintText3, BoatYardHintText4, BoatYardHintText5, BoatYardHintText6,
		
		//Town NPC Bar Guy
		//Closed Store
		BarLadyClosedStoreText0, BarLadyClosedStoreText1, BarLadyClosedStoreText2, BarLadyClosedStoreText3, BarLadyClosedStoreText4,

		//Intro Text
		BarLadyIntroText0, BarLadyIntroText1, BarLadyIntroText2, BarLadyIntroText3, BarLadyIntroText4,
		/// <summary>
		/// BarLadyIntroText0 to BarLadyIntroText9 are ten members, after the five
		/// BarLadyClosedStoreText entries.
		/// </summary>
		BarLadyIntroText5,	BarLadyIntroText6, BarLadyIntroText7, BarLadyIntroText8,
		BarLadyIntroText9,

		//Context Text
		BarLadyContextText,

		RaidCaps,

		//Battle Others Menu Post Message
		PowerNow, PowerWas,

		//Forging Weapon Results
		ForgingSuccessText0, ForgingSuccessText1, ForgingFailText0, ForgingFailText1,

		//Weapons (display loot)
		WeaponIsUnlocked, WeaponStatsDamage, WeaponStatsEvade, WeaponStatsCrititcal,

		//Weapon Names
		WeaponNameDefault, WeaponName0, WeaponName1, WeaponName2, WeaponName3, WeaponName4, WeaponName5, WeaponName6,
		/// <summary>
		/// WeaponNameDefault is declared just before WeaponName0, so it equals WeaponName0 minus 1;
		/// WeaponName0 to WeaponName49 then run for fifty members.
		/// </summary>
		WeaponName7, WeaponName8, WeaponName9, WeaponName10, WeaponName11, WeaponName12, WeaponName13, WeaponName14, WeaponName15,
		WeaponName16, WeaponName17, WeaponName18, WeaponName19, WeaponName20, WeaponName21, WeaponName22, WeaponName23, WeaponName24,
		WeaponName25, WeaponName26, WeaponName27, WeaponName28, WeaponName29, WeaponName30, WeaponName31, WeaponName32, WeaponName33,
		WeaponName34, WeaponName35, WeaponName36, WeaponName37, WeaponName38, WeaponName39, WeaponName40, WeaponName41, WeaponName42,
		WeaponName43, WeaponName44, WeaponName45, WeaponName46, WeaponName47, WeaponName48, WeaponName49,

		//Journey Location Name
		RouteName0, RouteName1, RouteName2, RouteName3, RouteName4,

		//Standard Port Name (World Map)
		TownName0, TownName1, TownName2, TownName3, TownName4, TownName5, TownName6,
		/// <summary>
		/// TownName0 to TownName24 are twenty-five members and EuropeTownName0 to EuropeTownName24
		/// follow immediately with twenty-five more, so EuropeTownName{n} is TownName{n} plus 25
		/// while both runs keep that length.
		/// </summary>
		TownName7, TownName8, TownName9, TownName10, TownName11, TownName12, TownName13,
		TownName14, TownName15, TownName16, TownName17, TownName18, TownName19, TownName20,
		TownName21, TownName22, TownName23, TownName24,

		//European Port Name (World Map)
		EuropeTownName0, EuropeTownName1, EuropeTownName2, EuropeTownName3, EuropeTownName4, EuropeTownName5, EuropeTownName6,
		EuropeTownName7, EuropeTownName8, EuropeTownName9, EuropeTownName10, EuropeTownName11, EuropeTownName12, EuropeTownName13,
		EuropeTownName14, EuropeTownName15, EuropeTownName16, EuropeTownName17, EuropeTownName18, EuropeTownName19, EuropeTownName20,
		EuropeTownName21, EuropeTownName22, EuropeTownName23, EuropeTownName24,

		//Developers Update
		DeveloperUpdateMsg0,DeveloperUpdateMsg1,DeveloperUpdate,

		//IAP Special
		VikingName89_ChickenLicken, VikingName90_DogHero,
		/// <summary>
		/// These two descriptions are declared here, not after VikingDescription87, so
		/// VikingDescription88_ChickeLicken is not VikingDescription0 plus 88.
		/// </summary>
		VikingDescription88_ChickeLicken, VikingDescription89_DogHero,

		//Summon Chances
		PercentChance, 
		/// <summary>
		/// RareHero, VeryRareHero and UltraRareHero are followed by the weapon tiers in the same
		/// order, so RareWeapon is RareHero plus 3 and each weapon tier is its hero tier plus 3.
		/// </summary>
		RareHero, VeryRareHero, UltraRareHero,
		RareWeapon, VeryRareWeapon, UltraRareWeapon,

		GameCenter, SelectedForSeaBattle,

		/// <summary>
		/// These pet members continue the PetType numbering in their names only; their values come
		/// after SelectedForSeaBattle, so they are not PetType15 plus 1 to 3.
		/// </summary>
		PetType16_Chicken, PetType17_HeartBeater, PetType18_Dog,
		
		//Enemy Names
		EnemySquadName61_FlamingMonkeys,
		/// <summary>
		/// These two squad names likewise continue the EnemySquadName numbering by name only, not
		/// by value.
		/// </summary>
		EnemySquadName62_PlantationOwner,

		/// <summary>
		/// PlantationOwnerText numbering starts at 1 and runs to 6, so PlantationOwnerText{n} is
		/// PlantationOwnerText1 plus (n minus 1).
		/// </summary>
		PlantationOwnerText1, PlantationOwnerText2, PlantationOwnerText3,
		PlantationOwnerText4, PlantationOwnerText5, PlantationOwnerText6,

		ScoreTimes, OpenIn, DaysLeft, OpenNow, AlreadyOpened, Specials,

		/// <summary>
		/// Count must stay the last member: since None is 0 and each member adds one, Count equals
		/// the number of members above it and can bound a loop or size an array over every StringID
		/// value, while any member declared after it would fall outside that range.
		/// </summary>
		Count

	}
}
