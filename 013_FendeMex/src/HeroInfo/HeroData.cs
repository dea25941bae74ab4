/*
 * Serves as a static, lazily filled catalogue of hero data. It holds sprite-sheet source
 * rectangles for each hero's portrait (base and evolved), the list of hero indexes the store shows
 * for a player, and per-hero stat packs with their skills. GetHeroInfo is the only path into the
 * stat table: it allocates the heroinfo array on first use and fills a hero's slot through
 * SetUpThisHeroInfo the first time that slot is asked for, then hands back the same pack on later
 * calls. GetThisHero and GetThisHeroesLandBattleHeroSkill both read through GetHeroInfo, one
 * scaling stats by level and evolution, the other picking a skill. The portrait lookup does not
 * touch that table and reports which texture to draw with through a ref parameter.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.VikingCharacters.VillagePeople;

namespace FendeMex.HeroInfo
{
    /// <summary>
    /// Has only static members, so the stat table and the store index list are shared by every
    /// caller for as long as the process runs; there is no instance state to create or reset.
    /// </summary>
    class HeroData
    {
        /// <summary>
        /// Pointed at a new list on every GetHeroDisplayIndexesForStore call, so a list handed out
        /// earlier is left as it was when a later call builds the next one.
        /// </summary>
        static List<Int32> HeroIndexesForStore;

        /// <summary>
        /// Indexed by the integer value of HEROTYPE. It is null until GetHeroInfo first runs. After
        /// that each slot stays null until that hero is requested, and from then on it holds the
        /// same HeroInfoPack for every later call.
        /// </summary>
        static HeroInfoPack[] heroinfo;

        /// <summary>
        /// Returns a fixed 15x24 source rectangle at (886, 448). Unlike the portrait lookup it
        /// reports no texture, so the caller must already know which sheet these coordinates are
        /// read from.
        /// </summary>
        internal static Rectangle GetPooRectangle()
        {
            Rectangle portrait = new Rectangle(886, 448, 15, 24);
            return portrait;
        }

        /// <summary>
        /// Looks up the source rectangle for a hero portrait and, through DrawWithThisTexture, the
        /// sheet it is cut from. The ref argument is overwritten on every call: first with
        /// PeopleSheet, then with vikingCutscene for the nine hero types at the end of the switch.
        /// The caller must therefore draw with the texture it gets back, not the one it passed in.
        /// IsEvolved picks a second rectangle for the same hero, usually of a different size, so
        /// drawing code should size from the returned Width and Height.
        /// </summary>
        internal static Rectangle GetHeroPortraitRectangle(HEROTYPE herotype, ref Texture2D DrawWithThisTexture, Boolean IsEvolved = false)
        {
            // Assigned before the switch so every path through the method leaves the ref argument
            // set, including hero types with no case below.
            DrawWithThisTexture = AssetContainer.PeopleSheet;
            //basically no hero
            Rectangle portrait = new Rectangle(0, 0, 1000, 1000); //cos no hero
            // Any herotype with no case below keeps this rectangle from the village people data
            // for the default player viking, so it draws as that viking instead of an empty frame.
            // IsEvolved has no effect on this fallback.
            portrait = VillagePeopleData.GetVillagePeopleRectum(VillagePeoplePerson.DefaaultPlayerViking);
            // Every case follows one pattern: assign the base rectangle, overwrite it only when
            // IsEvolved is true, then break. A new hero needs a case here and a separate case in
            // SetUpThisHeroInfo, because the portrait and stat tables are keyed independently.
            switch (herotype)
            {
                // Example: EricBloodaxe with IsEvolved false returns (124, 734, 20, 16) on
                // PeopleSheet. With IsEvolved true the same call returns (886, 717, 25, 27), which
                // is five pixels wider and eleven taller.
                case HEROTYPE.EricBloodaxe:
                    portrait = new Rectangle(124, 734, 20, 16);
                    if (IsEvolved)
                        portrait = new Rectangle(886, 717, 25, 27);
                    break;
                // Base frame is 30x25 and the evolved one 33x26, so the evolved portrait grows by
                // three pixels across and one down.
                case HEROTYPE.SweynForkbeard:
                    portrait = new Rectangle(488, 956, 30, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(748, 858, 33, 26);
                    break;
                case HEROTYPE.BorisOfBeard:
                    portrait = new Rectangle(593, 852, 30, 24);
                    if (IsEvolved)
                        portrait = new Rectangle(91, 708, 29, 25);
                    break;
                case HEROTYPE.RagnarTheVulgar:
                    portrait = new Rectangle(634, 903, 22, 27);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 539, 29, 28);
                    break;
                case HEROTYPE.TrogdoorTheBold:
                    portrait = new Rectangle(556, 654, 32, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(36, 563, 37, 31);
                    break;
                case HEROTYPE.ThorOfLightning:
                    portrait = new Rectangle(192, 934, 32, 29);
                    if (IsEvolved)
                        portrait = new Rectangle(26, 532, 39, 30);
                    break;
                // Poseidon's evolved frame (37x28) is five pixels wider than its base (32x27); a
                // fixed-size slot would clip or squash one of them.
                case HEROTYPE.Poseidon:
                    portrait = new Rectangle(308, 992, 32, 27);
                    if (IsEvolved)
                        portrait = new Rectangle(36, 503, 37, 28);
                    break;
                case HEROTYPE.CharlotteBraids:
                    portrait = new Rectangle(469, 905, 32, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(56, 476, 35, 26);
                    break;
                case HEROTYPE.OldorTwinSwords:
                    portrait = new Rectangle(597, 877, 29, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(71, 448, 32, 27);
                    break;
                case HEROTYPE.ColinTheAcurate:
                    portrait = new Rectangle(597, 800, 24, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(880, 690, 28, 26);
                    break;
                case HEROTYPE.BjornIronside:
                    portrait = new Rectangle(582, 827, 32, 24);
                    if (IsEvolved)
                        portrait = new Rectangle(873, 618, 29, 29);
                    break;
                case HEROTYPE.LaelTheMighty:
                    portrait = new Rectangle(721, 774, 32, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(46, 420, 37, 27);
                    break;
                case HEROTYPE.UkritTheSupreme:
                    portrait = new Rectangle(721, 722, 32, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(66, 393, 37, 26);
                    break;
                case HEROTYPE.EdgarLongSpear:
                    portrait = new Rectangle(726, 696, 20, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 511, 31, 27);
                    break;
                case HEROTYPE.ZikmundTheVictorious:
                    portrait = new Rectangle(721, 670, 31, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 482, 32, 28);
                    break;
                case HEROTYPE.HackettTheUgly:
                    portrait = new Rectangle(304, 905, 32, 28);
                    if (IsEvolved)
                        portrait = new Rectangle(0, 295, 37, 32);
                    break;
                case HEROTYPE.GalinaOfSerenity:
                    portrait = new Rectangle(721, 748, 32, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(190, 301, 34, 28);
                    break;
                case HEROTYPE.PrincessValda:
                    portrait = new Rectangle(723, 644, 27, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(866, 227, 30, 26);
                    break;
                case HEROTYPE.SharpArrowYaegar:
                    portrait = new Rectangle(721, 800, 30, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(61, 192, 34, 29);
                    break;
                // Base and evolved frames here are nearly the same size (32x30 and 34x31), so
                // switching on IsEvolved barely changes the drawn footprint.
                case HEROTYPE.BobelixTheLarge:
                    portrait = new Rectangle(312, 874, 32, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(61, 160, 34, 31);
                    break;
                case HEROTYPE.HelmetHjalmar:
                    portrait = new Rectangle(747, 826, 19, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(886, 501, 25, 27);
                    break;
                case HEROTYPE.VioletWaiola:
                    portrait = new Rectangle(357, 934, 24, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(866, 195, 29, 31);
                    break;
                case HEROTYPE.TheodorTheFriendly:
                    portrait = new Rectangle(354, 967, 26, 24);
                    if (IsEvolved)
                        portrait = new Rectangle(866, 169, 29, 25);
                    break;
                case HEROTYPE.FafnirOfGreed:
                    portrait = new Rectangle(143, 992, 32, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(0, 128, 36, 31);
                    break;
                case HEROTYPE.EgilOverlord:
                    portrait = new Rectangle(179, 904, 24, 29);
                    if (IsEvolved)
                        portrait = new Rectangle(870, 138, 30, 30);
                    break;
                case HEROTYPE.DivineProtectorAsmundr:
                    portrait = new Rectangle(557, 768, 32, 29);
                    if (IsEvolved)
                        portrait = new Rectangle(0, 96, 32, 31);
                    break;
                case HEROTYPE.BrunhildOfArmor:
                    portrait = new Rectangle(576, 685, 28, 26);
                    if (IsEvolved)
                        portrait = new Rectangle(81, 268, 29, 26);
                    break;
                case HEROTYPE.PiperKokopelli:
                    portrait = new Rectangle(576, 712, 28, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 163, 28, 25);
                    break;
                case HEROTYPE.EV_WestWindZephyrus:
                    portrait = new Rectangle(554, 738, 33, 29);
                    if (IsEvolved)
                        portrait = new Rectangle(401, 203, 30, 32);
                    break;
                case HEROTYPE.EV_PrincessVolva:
                    portrait = new Rectangle(377, 767, 35, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(231, 269, 29, 31);
                    break;
                case HEROTYPE.ShakaMulu:
                    portrait = new Rectangle(394, 737, 31, 29);
                    if (IsEvolved)
                        portrait = new Rectangle(880, 529, 28, 29);
                    break;
                // Gacha_Hercules has a 41-pixel-wide base frame but a 33-pixel evolved one, so the
                // evolved portrait is narrower than the base here.
                case HEROTYPE.Gacha_Hercules:
                    portrait = new Rectangle(366, 705, 41, 31);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 285, 33, 32);
                    break;
                case HEROTYPE.EV_Virgo:
                    portrait = new Rectangle(202, 767, 34, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(245, 238, 29, 30);
                    break;
                case HEROTYPE.HorusNebra:
                    portrait = new Rectangle(247, 798, 30, 23);
                    if (IsEvolved)
                        portrait = new Rectangle(556, 166, 32, 24);
                    break;
                case HEROTYPE.EV_HaconGrizzlebeard:
                    portrait = new Rectangle(886, 415, 26, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(880, 559, 28, 32);
                    break;
                case HEROTYPE.Mustachio:
                    portrait = new Rectangle(157, 873, 30, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 254, 30, 30);
                    break;
                case HEROTYPE.EV_SagittariusChiron:
                    portrait = new Rectangle(189, 964, 32, 27);
                    if (IsEvolved)
                        portrait = new Rectangle(881, 592, 26, 25);
                    break;
                case HEROTYPE.MaarkuGodOfWar:
                    portrait = new Rectangle(401, 798, 35, 31);
                    if (IsEvolved)
                        portrait = new Rectangle(0, 64, 32, 31);
                    break;
                case HEROTYPE.KacperTreasureHunter:
                    portrait = new Rectangle(558, 623, 32, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(556, 68, 34, 31);
                    break;
                case HEROTYPE.IcarusOfPeace:
                    portrait = new Rectangle(482, 933, 32, 22);
                    if (IsEvolved)
                        portrait = new Rectangle(239, 0, 31, 28);
                    break;
                case HEROTYPE.EV_SurtrBringerOfRagnarok:
                    portrait = new Rectangle(229, 739, 32, 27);
                    if (IsEvolved)
                        portrait = new Rectangle(391, 268, 32, 27);
                    break;
                case HEROTYPE.Gacha_JotunnFrostKnight:
                    portrait = new Rectangle(241, 705, 24, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(556, 133, 32, 32);
                    break;
                case HEROTYPE.HeydarTheLion:
                    portrait = new Rectangle(184, 672, 28, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 189, 28, 32);
                    break;
                case HEROTYPE.Gacha_BoreasNorthWind:
                    portrait = new Rectangle(391, 582, 32, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 351, 32, 32);
                    break;
                case HEROTYPE.EV_ThemisLibra:
                    portrait = new Rectangle(391, 549, 32, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(556, 249, 32, 32);
                    break;
                case HEROTYPE.EV_Pisces:
                    portrait = new Rectangle(401, 516, 30, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(401, 332, 30, 32);
                    break;
                // The base EV_Scorpio frame is only 19 pixels tall against 32 for the evolved one,
                // so vertical placement must use the returned Height to keep the two aligned.
                case HEROTYPE.EV_Scorpio:
                    portrait = new Rectangle(556, 516, 32, 19);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 318, 32, 32);
                    break;
                case HEROTYPE.EV_GeminiPollux:
                    portrait = new Rectangle(556, 536, 32, 31);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 222, 28, 31);
                    break;
                case HEROTYPE.EV_GeminiCastor:
                    portrait = new Rectangle(556, 568, 32, 22);
                    if (IsEvolved)
                        portrait = new Rectangle(556, 191, 32, 26);
                    break;
                case HEROTYPE.EV_Aries:
                    portrait = new Rectangle(556, 591, 32, 31);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 450, 32, 31);
                    break;
                case HEROTYPE.EV_Taurus:
                    portrait = new Rectangle(556, 483, 32, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 384, 32, 32);
                    break;
                case HEROTYPE.EV_Capricorn:
                    portrait = new Rectangle(401, 484, 30, 31);
                    if (IsEvolved)
                        portrait = new Rectangle(396, 236, 31, 31);
                    break;
                case HEROTYPE.EV_Cancer:
                    portrait = new Rectangle(556, 451, 32, 31);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 417, 32, 32);
                    break;
                case HEROTYPE.EV_Aquarius:
                    portrait = new Rectangle(171, 609, 32, 31);
                    if (IsEvolved)
                        portrait = new Rectangle(556, 218, 32, 30);
                    break;
                case HEROTYPE.EV_Medusa:
                    portrait = new Rectangle(171, 641, 32, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(381, 296, 34, 32);
                    break;
                case HEROTYPE.SpikeBallOlek:
                    portrait = new Rectangle(720, 595, 31, 22);
                    if (IsEvolved)
                        portrait = new Rectangle(559, 42, 30, 25);
                    break;
                case HEROTYPE.VanceOfTheMoors:
                    portrait = new Rectangle(721, 568, 32, 26);
                    if (IsEvolved)
                        portrait = new Rectangle(394, 30, 32, 28);
                    break;
                case HEROTYPE.BorghildThePoisoner:
                    portrait = new Rectangle(236, 493, 32, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(556, 100, 32, 32);
                    break;
                case HEROTYPE.PR_DaveRodden:
                    portrait = new Rectangle(723, 618, 29, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(231, 60, 31, 26);
                    break;
                case HEROTYPE.PR_QueenThornbjorg:
                    portrait = new Rectangle(226, 554, 32, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(241, 142, 29, 31);
                    break;
                case HEROTYPE.PR_CurlyHornKari:
                    portrait = new Rectangle(226, 526, 32, 27);
                    if (IsEvolved)
                        portrait = new Rectangle(236, 174, 30, 28);
                    break;
                case HEROTYPE.PR_Vermundr:
                    portrait = new Rectangle(236, 464, 32, 28);
                    if (IsEvolved)
                        portrait = new Rectangle(391, 59, 32, 28);
                    break;
                case HEROTYPE.PR_SinfjotliWolfHide:
                    portrait = new Rectangle(236, 439, 32, 24);
                    if (IsEvolved)
                        portrait = new Rectangle(371, 113, 36, 25);
                    break;
                case HEROTYPE.PR_HakiSeaKing:
                    portrait = new Rectangle(256, 408, 28, 30);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 131, 28, 31);
                    break;
                case HEROTYPE.PR_HagbardSeaKing:
                    portrait = new Rectangle(266, 382, 26, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(886, 473, 26, 27);
                    break;
                case HEROTYPE.PR_HalfdanRagnarsson:
                    portrait = new Rectangle(266, 358, 26, 23);
                    if (IsEvolved)
                        portrait = new Rectangle(721, 106, 27, 24);
                    break;
                case HEROTYPE.BlacksmithRegin:
                    portrait = new Rectangle(276, 329, 24, 28);
                    if (IsEvolved)
                        portrait = new Rectangle(116, 328, 31, 29);
                    break;
                case HEROTYPE.ShieldMaidenLagertha:
                    portrait = new Rectangle(401, 365, 30, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(216, 109, 30, 32);
                    break;
                case HEROTYPE.PR_BerserkirHaraldr:
                    portrait = new Rectangle(401, 398, 30, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(870, 105, 30, 32);
                    break;
                case HEROTYPE.PR_AlfhildrLightElf:
                    portrait = new Rectangle(401, 431, 30, 19);
                    if (IsEvolved)
                        portrait = new Rectangle(216, 87, 31, 21);
                    break;
                case HEROTYPE.EV_SantosClaws:
                    portrait = new Rectangle(218, 849, 30, 23);
                    if (IsEvolved)
                        portrait = new Rectangle(215, 824, 30, 24);
                    break;
                case HEROTYPE.PR_FasTheDruid:
                    portrait = new Rectangle(406, 451, 29, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(236, 203, 32, 32);
                    break;
                case HEROTYPE.PR_ErikTheRed:
                    portrait = new Rectangle(556, 418, 32, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(391, 170, 32, 32);
                    break;
                // PR_Eddie's frames are both short (32x18 base, 33x20 evolved), another case where
                // a fixed frame height would stretch the sprite.
                case HEROTYPE.PR_Eddie:
                    portrait = new Rectangle(556, 399, 32, 18);
                    if (IsEvolved)
                        portrait = new Rectangle(75, 248, 33, 20);
                    break;
                case HEROTYPE.PR_VidarFighterInWoods:
                    portrait = new Rectangle(556, 366, 32, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(391, 139, 32, 30);
                    break;
                case HEROTYPE.PR_FlygjurGuardianSpirit:
                    portrait = new Rectangle(556, 338, 32, 27);
                    if (IsEvolved)
                        portrait = new Rectangle(81, 222, 30, 25);
                    break;
                case HEROTYPE.PR_KingVikarr:
                    portrait = new Rectangle(556, 315, 32, 22);
                    if (IsEvolved)
                        portrait = new Rectangle(376, 88, 35, 24);
                    break;
                // The evolved rectangle (556, 133, 32, 32) is the same one used for evolved
                // Gacha_JotunnFrostKnight on the same sheet, so both heroes show the same sprite
                // once evolved.
                case HEROTYPE.PR_JotunStarkadder:
                    portrait = new Rectangle(556, 282, 32, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(556, 133, 32, 32);
                    break;
                case HEROTYPE.EV_SongTheCultivar:
                    portrait = new Rectangle(891, 286, 22, 31);
                    if (IsEvolved)
                        portrait = new Rectangle(239, 29, 30, 30);
                    break;
                case HEROTYPE.EV_PoyMalusDomestica:
                    portrait = new Rectangle(886, 318, 24, 25);
                    if (IsEvolved)
                        portrait = new Rectangle(875, 254, 29, 30);
                    break;
                // Base and evolved frames sit at the top of the sheet ((564, 4) and (399, 0)) but
                // still on PeopleSheet, as this case does not switch texture.
                case HEROTYPE.EV_SiebjornWulfmangler:
                    portrait = new Rectangle(564, 4, 32, 23);
                    if (IsEvolved)
                        portrait = new Rectangle(399, 0, 32, 28);
                    break;
                // First of the nine cases read from vikingCutscene instead of PeopleSheet; the
                // coordinates below refer to that sheet.
                case HEROTYPE.PR_Kelso:
                    portrait = new Rectangle(545, 29, 32, 27);
                    if (IsEvolved)
                        portrait = new Rectangle(545, 0, 32, 28);
                    // Set after both rectangle assignments and outside the IsEvolved check, so
                    // base and evolved Kelso portraits both come from vikingCutscene.
                    DrawWithThisTexture = AssetContainer.vikingCutscene;
                    break;
                case HEROTYPE.PR_CharlesBarkley:
                    portrait = new Rectangle(895, 194, 25, 16);
                    if (IsEvolved)
                        portrait = new Rectangle(870, 110, 30, 26);
                    // Same sheet switch as PR_Kelso. Without it these coordinates would be cut
                    // from PeopleSheet instead.
                    DrawWithThisTexture = AssetContainer.vikingCutscene;
                    break;
                case HEROTYPE.PR_Lemon:
                    portrait = new Rectangle(890, 170, 26, 23);
                    if (IsEvolved)
                        portrait = new Rectangle(860, 22, 32, 26);
                    // Switches sheet for both the base and evolved PR_Lemon frames, as in the
                    // other vikingCutscene cases.
                    DrawWithThisTexture = AssetContainer.vikingCutscene;
                    break;
                case HEROTYPE.EV_Coco:
                    portrait = new Rectangle(720, 43, 27, 28);
                    if (IsEvolved)
                        portrait = new Rectangle(860, 49, 32, 29);
                    // EV_Coco's frames are also on vikingCutscene, so this assignment must stay
                    // with the rectangles whenever either is edited.
                    DrawWithThisTexture = AssetContainer.vikingCutscene;
                    break;
                case HEROTYPE.PR_Klo:
                    portrait = new Rectangle(710, 0, 29, 19);
                    if (IsEvolved)
                        portrait = new Rectangle(860, 0, 32, 21);
                    // PR_Klo's base frame (710, 0, 29, 19) is only valid on vikingCutscene, which
                    // this line selects.
                    DrawWithThisTexture = AssetContainer.vikingCutscene;
                    break;
                case HEROTYPE.PR_Heimdallr:
                    portrait = new Rectangle(710, 20, 29, 22);
                    if (IsEvolved)
                        portrait = new Rectangle(870, 79, 30, 30);
                    // Keeps PR_Heimdallr's base and evolved frames paired with vikingCutscene.
                    DrawWithThisTexture = AssetContainer.vikingCutscene;
                    break;
                case HEROTYPE.PR_Skaukatts:
                    portrait = new Rectangle(900, 211, 24, 23);
                    if (IsEvolved)
                        portrait = new Rectangle(885, 137, 27, 32);
                    // PR_Skaukatts' evolved frame is 32 pixels tall against 23 for the base; both
                    // are read from vikingCutscene.
                    DrawWithThisTexture = AssetContainer.vikingCutscene;
                    break;
                case HEROTYPE.EV_ChickenLicken:
                    portrait = new Rectangle(530, 57, 37, 32);
                    if (IsEvolved)
                        portrait = new Rectangle(530, 90, 37, 34);
                    // EV_ChickenLicken's evolved frame (37x34) is two pixels taller than its base
                    // (37x32); both use vikingCutscene.
                    DrawWithThisTexture = AssetContainer.vikingCutscene;

                    break;
                case HEROTYPE.EV_DogHero:
                    portrait = new Rectangle(530, 152, 32, 26);
                    if (IsEvolved)
                        portrait = new Rectangle(530, 125, 38, 26);
                    // Last of the nine vikingCutscene cases; EV_DogHero's evolved frame is six
                    // pixels wider than its base (38 against 32).
                    DrawWithThisTexture = AssetContainer.vikingCutscene;

                    break;
            }
            // Rectangle is an XNA value type, so the caller receives its own copy and changing it
            // does not affect later lookups.
            return portrait;
        }

        /// <summary>
        /// Builds the list of hero indexes the store should show for this player, in ascending
        /// order with no repeats. An index is included when it is below SpikeBallOlek's value, when
        /// it equals one of five named hero types, or otherwise when the player's status for it is
        /// anything other than NeverBeenFound. The loop bound is the length of the player's
        /// herostatuses array, so a hero whose value is at or past that length is never listed,
        /// even if it is one of the five.
        /// </summary>
        internal static List<int> GetHeroDisplayIndexesForStore(Player player)
        {
            // Starting from an empty list means a second call returns a fresh result instead of
            // appending onto the previous one.
            HeroIndexesForStore = new List<int>();
            // Each index is tested once and lands in exactly one branch of the chain below, so no
            // index can be added twice.
            for (int u = 0; u < player.herostatusinfo.herostatuses.Length; u++)
            {
                // Every index below SpikeBallOlek's integer value is listed without reading the
                // player's status, so those heroes appear in the store whether or not they have
                // been found.
                if (u < (int)HEROTYPE.SpikeBallOlek)
                {
                    HeroIndexesForStore.Add(u);
                }else
                    if (u == (int)HEROTYPE.SpikeBallOlek)
                    {
                        HeroIndexesForStore.Add(u);
                    }
                    else
                        if (u == (int)HEROTYPE.VanceOfTheMoors)
                        {
                            HeroIndexesForStore.Add(u);
                        }
                        else
                            if (u == (int)HEROTYPE.BorghildThePoisoner)
                            {
                                HeroIndexesForStore.Add(u);
                            }
                            else
                                if (u == (int)HEROTYPE.BlacksmithRegin)
                                {
                                    HeroIndexesForStore.Add(u);
                                }
                                else
                                    if (u == (int)HEROTYPE.ShieldMaidenLagertha)
                                    {
                                        HeroIndexesForStore.Add(u);
                                    }
                                    else
                                        if (player.herostatusinfo.herostatuses[u].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound)
                                        {
                                            HeroIndexesForStore.Add(u);
                                        }
            }
            // Returns the instance now held in HeroIndexesForStore. A caller that modifies the
            // returned list also changes that field, until the next call replaces it.
            return HeroIndexesForStore;
        }

        /// <summary>
        /// Builds a GenericAttackUnit whose AttackDmg, Critical and Evade are interpolated linearly
        /// between the hero's minimum and maximum stats by Level, then multiplied by an evolution
        /// factor. Level runs from 0 to MaximumHeroLevel_StartsAtZero. With Min 10, Max 20 and
        /// Level 3, the step is (20 - 10) / 5 = 2, giving 10 + 2 * 3 = 16. Level 0 gives the
        /// minimum and Level 5 the maximum. EvolutionLevel is taken zero-based and shifted by one
        /// before use.
        /// </summary>
        internal static FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit GetThisHero(HEROTYPE heroptype, Int32 Level, Int32 EvolutionLevel)
        {
            // After the shift, input 0 becomes 1 and skips the multiply below; input 1 becomes 2
            // and doubles each stat; input 2 becomes 3 and triples them.
            EvolutionLevel++;
            // Reading through GetHeroInfo means the pack is built on first request, so nothing has
            // to prepare the stat table before this call.
            FendeMex.HeroInfo.HeroInfoPack heroInfo = HeroData.GetHeroInfo(heroptype);

            FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit myHero = new FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit();
            // The spread is divided by the static MaximumHeroLevel_StartsAtZero and then
            // multiplied by Level. Changing that field therefore rescales every hero's growth per
            // level, and a value of zero would make this a division by zero.
            myHero.AttackDmg = heroInfo.HeroAttackStatsMin.AttackDmg + (((heroInfo.HeroAttackStatsMax.AttackDmg - heroInfo.HeroAttackStatsMin.AttackDmg) / HeroData.MaximumHeroLevel_StartsAtZero) * Level);
            // Critical follows the same formula as AttackDmg, so a hero whose minimum and maximum
            // Critical are equal gets that value at every level.
            myHero.Critical = heroInfo.HeroAttackStatsMin.Critical + (((heroInfo.HeroAttackStatsMax.Critical - heroInfo.HeroAttackStatsMin.Critical) / HeroData.MaximumHeroLevel_StartsAtZero) * Level);
            // Evade is interpolated the same way, so a hero whose minimum and maximum Evade are
            // both zero has zero Evade at every level and after any evolution multiply.
            myHero.Evade = heroInfo.HeroAttackStatsMin.Evade + (((heroInfo.HeroAttackStatsMax.Evade - heroInfo.HeroAttackStatsMin.Evade) / HeroData.MaximumHeroLevel_StartsAtZero) * Level);
            // Example: a level-3 AttackDmg of 16 with input EvolutionLevel 1 becomes 16 * 2 = 32,
            // and Critical and Evade are multiplied by the same 2.
            if (EvolutionLevel > 1)
            {
                myHero.AttackDmg *= EvolutionLevel;
                myHero.Critical *= EvolutionLevel;
                myHero.Evade *= EvolutionLevel;
            }
            // A new unit is built per call from computed values, so callers can change it without
            // touching the cached HeroInfoPack.
            return myHero;
        }

        /// <summary>
        /// Shared divisor for the level interpolation in GetThisHero. Because it is a mutable
        /// static, any assignment to it changes the stats of every hero computed afterwards.
        /// </summary>
        static internal int MaximumHeroLevel_StartsAtZero = 5;
        /// <summary>
        /// Returns a skill from the hero's list that HeroSpecialsLandBattle accepts as a
        /// land-battle skill. It returns HEROSKILL.None when no entry qualifies, including when the
        /// list is empty.
        /// </summary>
        internal static HEROSKILL GetThisHeroesLandBattleHeroSkill(HEROTYPE herotypetoretrieve)
        {
            FendeMex.HeroInfo.HEROSKILL retval = HEROSKILL.None;
            FendeMex.HeroInfo.HeroInfoPack infotoretrieve = HeroData.GetHeroInfo(herotypetoretrieve);
            // HeroSkillSet starts false and is not assigned inside the loop, so the guard below
            // passes on every iteration and each qualifying skill overwrites the one before it.
            Boolean HeroSkillSet = false;
            for (Int32 i = 0; i < infotoretrieve.heroskills.Count; i++)
            {
                if (!HeroSkillSet)
                {
                    // Example: for BobelixTheLarge's three skills, if the second and third both
                    // qualified, retval would be set at i = 1 and again at i = 2, and the third
                    // would be returned. The order of the Add calls in SetUpThisHeroInfo therefore
                    // decides which skill wins.
                    if (HeroSpecialsLandBattle.IsThisHeroSkillALandBattleSkill(infotoretrieve.heroskills[i].heroskill))
                    {
                        retval = infotoretrieve.heroskills[i].heroskill;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Single access point to the hero stat table. The array is created on the first call, and
        /// a hero's pack is built only when its slot is first found empty. Later calls return the
        /// same object, so any change a caller makes to the returned pack is seen by every later
        /// caller. The integer value of herotypetoretrieve must be below 91, the array length, or
        /// indexing throws IndexOutOfRangeException.
        /// </summary>
        internal static HeroInfoPack GetHeroInfo(HEROTYPE herotypetoretrieve)
        {
            // Must run before the slot check below, because indexing a null array throws
            // NullReferenceException.
            if (heroinfo == null)
            {
                SetUpEmptyHeroInfo();
            }
            // If SetUpThisHeroInfo has no case for this type, the slot stays null. Null is then
            // returned, and the next call for the same type runs the switch again.
            if (heroinfo[(Int32)herotypetoretrieve] == null)
            {
                SetUpThisHeroInfo(herotypetoretrieve);
            }
            return heroinfo[(Int32)herotypetoretrieve];
        }

        /// <summary>
        /// Only allocates the array. Every slot starts null and is filled per hero on demand, and a
        /// HEROTYPE value of 91 or more has no slot in this table.
        /// </summary>
        static void SetUpEmptyHeroInfo()
        {
            heroinfo = new HeroInfoPack[91];
        }


        /// <summary>
        /// Creates the HeroInfoPack for one hero and appends its skills, each a HeroSkillAndStats
        /// holding a skill and two float values. Each case must write to the slot named by its own
        /// label, because GetHeroInfo reads back the slot for the type it asked about; writing
        /// elsewhere would leave the requested slot null. The method relies on heroinfo already
        /// being allocated, which GetHeroInfo ensures by calling SetUpEmptyHeroInfo first. Because
        /// a case replaces the whole pack, running it twice for a hero produces a fresh skill list
        /// rather than doubled entries.
        /// </summary>
        static void SetUpThisHeroInfo(HEROTYPE herotype)
        {
            switch (herotype)
            {
                #region Viking Heroes
                case HEROTYPE.EricBloodaxe:
                    // Has a single skill, so the land-battle lookup returns CanonStrike_LB if the
                    // land-battle check accepts it, and None otherwise.
                    heroinfo[(int)HEROTYPE.EricBloodaxe] = new HeroInfoPack(0, 0, 1, 1, 1, 10, 5, 5);
                    heroinfo[(int)HEROTYPE.EricBloodaxe].heroskills.Add(new HeroSkillAndStats(HEROSKILL.CanonStrike_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.SweynForkbeard:
                    // Two skills are added; if both passed the land-battle check, Nordicalypse_LB
                    // would be returned because it is added second.
                    heroinfo[(int)HEROTYPE.SweynForkbeard] = new HeroInfoPack(75, 0, 1, 2, 4, 5, 14, 8);
                    heroinfo[(int)HEROTYPE.SweynForkbeard].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MerchantSUpport_Daldania__SWEEP, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.SweynForkbeard].heroskills.Add(new HeroSkillAndStats(HEROSKILL.Nordicalypse_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.TrogdoorTheBold:
                    // Both skills here are ammo-related entries with small pairs (2 to 10 and 1 to
                    // 5), unlike the 50 to 100 pair used by most _LB skills in this table.
                    heroinfo[(int)HEROTYPE.TrogdoorTheBold] = new HeroInfoPack(50, 0, 3, 3, 0, 20, 24, 0);
                    heroinfo[(int)HEROTYPE.TrogdoorTheBold].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreAmmoCapacity, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.TrogdoorTheBold].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreStartingAmmo, 1.0f, 5.0f));

                    break;// better amoooo
                case HEROTYPE.RagnarTheVulgar:
                    // The first two constructor values are 65 and 0; as in every case except
                    // BorghildThePoisoner, the second value is 0.
                    heroinfo[(int)HEROTYPE.RagnarTheVulgar] = new HeroInfoPack(65, 0, 0, 3, 1, 0, 20, 7);
                    heroinfo[(int)HEROTYPE.RagnarTheVulgar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreAmmoCapacity, 3.0f, 15.0f));
                    heroinfo[(int)HEROTYPE.RagnarTheVulgar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.Trident_Wave_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.BorisOfBeard:
                    // Single skill: FireWave_LB, also given to LaelTheMighty, EgilOverlord and
                    // HeydarTheLion with the same 50 to 100 pair.
                    heroinfo[(int)HEROTYPE.BorisOfBeard] = new HeroInfoPack(50, 0, 0, 3, 3, 0, 22, 10);
                    heroinfo[(int)HEROTYPE.BorisOfBeard].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FireWave_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.ThorOfLightning:
                    // LightningSpecialAttack_LB uses 5 to 25 here rather than the 50 to 100 pair
                    // most _LB skills get; EV_SurtrBringerOfRagnarok uses 3 to 15 for the same
                    // skill.
                    heroinfo[(int)HEROTYPE.ThorOfLightning] = new HeroInfoPack(10, 0, 2, 4, 4, 6, 28, 8);
                    heroinfo[(int)HEROTYPE.ThorOfLightning].heroskills.Add(new HeroSkillAndStats(HEROSKILL.LightningSpecialAttack_LB, 5.0f, 25.0f));
                    break;
                case HEROTYPE.Poseidon:
                    // Three skills; their Add order decides the land-battle lookup result when
                    // more than one qualifies, with the last qualifying entry winning.
                    heroinfo[(int)HEROTYPE.Poseidon] = new HeroInfoPack(10, 0, 0, 6, 3, 0, 40, 5);
                    heroinfo[(int)HEROTYPE.Poseidon].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoatDonotStopWhenMissRow__TRAIL, 20.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.Poseidon].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentChanceOfOneHitKill__EXPLOSION_ONHIT, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.Poseidon].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWater_WaterSpecialAttack_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.CharlotteBraids:
                    // Neither skill here is named with an _LB suffix; whether the land-battle
                    // lookup accepts either is decided only by HeroSpecialsLandBattle.
                    heroinfo[(int)HEROTYPE.CharlotteBraids] = new HeroInfoPack(85, 0, 1, 4, 0, 7, 20, 0);
                    heroinfo[(int)HEROTYPE.CharlotteBraids].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BoatStartingSpeed, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.CharlotteBraids].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 10.0f, 30.0f));
                    break;
                case HEROTYPE.OldorTwinSwords:
                    heroinfo[(int)HEROTYPE.OldorTwinSwords] = new HeroInfoPack(70, 0, 1, 1, 3, 8, 15, 8);
                    // PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT runs 10 to 30 here,
                    // while PiperKokopelli, EV_Virgo and Gacha_JotunnFrostKnight use 10 to 50 and
                    // EV_Pisces 15 to 75.
                    heroinfo[(int)HEROTYPE.OldorTwinSwords].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT, 10.0f, 30.0f));
                    break;
                case HEROTYPE.ColinTheAcurate:
                    // Same single skill and pair as SweynForkbeard's second entry
                    // (Nordicalypse_LB, 50 to 100).
                    heroinfo[(int)HEROTYPE.ColinTheAcurate] = new HeroInfoPack(70, 0, 1, 1, 2, 15, 10, 8);
                    heroinfo[(int)HEROTYPE.ColinTheAcurate].heroskills.Add(new HeroSkillAndStats(HEROSKILL.Nordicalypse_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.BjornIronside:
                    // EarnPercentMoreResources_LB 5 to 25 is shared with EV_GeminiPollux,
                    // EV_GeminiCastor and BorghildThePoisoner.
                    heroinfo[(int)HEROTYPE.BjornIronside] = new HeroInfoPack(35, 0, 2, 4, 1, 8, 20, 3);
                    heroinfo[(int)HEROTYPE.BjornIronside].heroskills.Add(new HeroSkillAndStats(HEROSKILL.EarnPercentMoreResources_LB, 5.0f, 25.0f));
                    break;
                case HEROTYPE.BobelixTheLarge:
                    // Three skills with MeteeorStorm_LB added last, so it is returned if it passes
                    // the land-battle check, whatever the first two do.
                    heroinfo[(int)HEROTYPE.BobelixTheLarge] = new HeroInfoPack(50, 0, 0, 3, 2, 0, 23, 7);
                    heroinfo[(int)HEROTYPE.BobelixTheLarge].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 10.0f, 30.0f));
                    heroinfo[(int)HEROTYPE.BobelixTheLarge].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BoatSpeed__TRAIL, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.BobelixTheLarge].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MeteeorStorm_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.TheodorTheFriendly:
                    // Second of three heroes pairing PercentChanceOfOneHitKill__EXPLOSION_ONHIT 2
                    // to 10 with another skill; SharpArrowYaegar has the same two skills in the
                    // same order.
                    heroinfo[(int)HEROTYPE.TheodorTheFriendly] = new HeroInfoPack(10, 0, 1, 5, 2, 3, 30, 8);
                    heroinfo[(int)HEROTYPE.TheodorTheFriendly].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentChanceOfOneHitKill__EXPLOSION_ONHIT, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.TheodorTheFriendly].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoonPull_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.LaelTheMighty:
                    // PercentageBoatDonotStopWhenMissRow__TRAIL uses 20 to 100 here, as for
                    // Poseidon; HelmetHjalmar, BrunhildOfArmor, HeydarTheLion and
                    // EV_SiebjornWulfmangler use 10 to 50.
                    heroinfo[(int)HEROTYPE.LaelTheMighty] = new HeroInfoPack(60, 0, 1, 4, 0, 8, 25, 0);
                    heroinfo[(int)HEROTYPE.LaelTheMighty].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoatDonotStopWhenMissRow__TRAIL, 20.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.LaelTheMighty].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FireWave_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.HackettTheUgly:
                    // Single skill, WindsOfNjord__TRAIL_LB 50 to 100, the same entry IcarusOfPeace
                    // adds second.
                    heroinfo[(int)HEROTYPE.HackettTheUgly] = new HeroInfoPack(75, 0, 5, 2, 0, 22, 12, 0);
                    heroinfo[(int)HEROTYPE.HackettTheUgly].heroskills.Add(new HeroSkillAndStats(HEROSKILL.WindsOfNjord__TRAIL_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EdgarLongSpear:
                    // Highest first constructor value in the table (95); the remaining non-zero
                    // values are 2, 2, 15 and 10.
                    heroinfo[(int)HEROTYPE.EdgarLongSpear] = new HeroInfoPack(95, 0, 0, 2, 2, 0, 15, 10);
                    heroinfo[(int)HEROTYPE.EdgarLongSpear].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerAmmoZone, 10.0f, 30.0f));
                    break;
                case HEROTYPE.UkritTheSupreme:
                    // TeleportToNextCity 3 to 15 is shared with EV_Capricorn; PR_AlfhildrLightElf
                    // uses 5 to 25 for it.
                    heroinfo[(int)HEROTYPE.UkritTheSupreme] = new HeroInfoPack(10, 0, 1, 5, 2, 5, 31, 10);
                    heroinfo[(int)HEROTYPE.UkritTheSupreme].heroskills.Add(new HeroSkillAndStats(HEROSKILL.TeleportToNextCity, 3.0f, 15.0f));
                    heroinfo[(int)HEROTYPE.UkritTheSupreme].heroskills.Add(new HeroSkillAndStats(HEROSKILL.CanonStrike_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.VioletWaiola:
                    // Three skills ending with FloralBarrage_LB, so that entry is the one returned
                    // when it qualifies.
                    heroinfo[(int)HEROTYPE.VioletWaiola] = new HeroInfoPack(8, 0, 1, 7, 2, 8, 32, 8);
                    heroinfo[(int)HEROTYPE.VioletWaiola].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AmmunitionCollectionIncreasedByX, 1.0f, 5.0f));
                    heroinfo[(int)HEROTYPE.VioletWaiola].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreAmmoCapacity, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.VioletWaiola].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FloralBarrage_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.ZikmundTheVictorious:
                    // PercentageChanceGet10AmmoEveryTimeYouTakeDamage 50 to 100 also appears for
                    // GalinaOfSerenity, ShakaMulu, Gacha_Hercules and PR_JotunStarkadder;
                    // PR_HalfdanRagnarsson uses 10 to 50.
                    heroinfo[(int)HEROTYPE.ZikmundTheVictorious] = new HeroInfoPack(60, 0, 1, 3, 1, 5, 20, 5);
                    heroinfo[(int)HEROTYPE.ZikmundTheVictorious].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage, 50.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.ZikmundTheVictorious].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ValkyrieShield__SHIELD_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.FafnirOfGreed:
                    // The constructor values (25, 0, 4, 4, 3, 12, 25, 4) are identical to
                    // BrunhildOfArmor's, so those two heroes differ in stats only through their
                    // skills.
                    heroinfo[(int)HEROTYPE.FafnirOfGreed] = new HeroInfoPack(25, 0, 4, 4, 3, 12, 25, 4);
                    heroinfo[(int)HEROTYPE.FafnirOfGreed].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWeapons_MoreChanceOfFindingWeapons, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.FafnirOfGreed].heroskills.Add(new HeroSkillAndStats(HEROSKILL.VortextOfShadows_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.IcarusOfPeace:
                    // Shares WindsOfNjord__TRAIL_LB 50 to 100 with HackettTheUgly, but adds
                    // BiggerBoostZone 10 to 30 ahead of it.
                    heroinfo[(int)HEROTYPE.IcarusOfPeace] = new HeroInfoPack(85, 0, 4, 2, 0, 20, 10, 0);
                    heroinfo[(int)HEROTYPE.IcarusOfPeace].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 10.0f, 30.0f));
                    heroinfo[(int)HEROTYPE.IcarusOfPeace].heroskills.Add(new HeroSkillAndStats(HEROSKILL.WindsOfNjord__TRAIL_LB, 50.0f, 100.0f));

                    break;
                case HEROTYPE.GalinaOfSerenity:
                    // Two non-_LB skills. ChanceAmmunitionWontBeSpentWhenFiring 10 to 50 is also
                    // used by EV_HaconGrizzlebeard and PR_HalfdanRagnarsson.
                    heroinfo[(int)HEROTYPE.GalinaOfSerenity] = new HeroInfoPack(20, 0, 1, 5, 3, 5, 28, 10);
                    heroinfo[(int)HEROTYPE.GalinaOfSerenity].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ChanceAmmunitionWontBeSpentWhenFiring, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.GalinaOfSerenity].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PrincessValda:
                    // Single skill, ValkyrieShield__SHIELD_LB 50 to 100, the same entry used by
                    // ZikmundTheVictorious, DivineProtectorAsmundr, BrunhildOfArmor,
                    // Gacha_Hercules and EV_Taurus.
                    heroinfo[(int)HEROTYPE.PrincessValda] = new HeroInfoPack(30, 0, 2, 4, 2, 7, 30, 5);
                    heroinfo[(int)HEROTYPE.PrincessValda].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ValkyrieShield__SHIELD_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.SharpArrowYaegar:
                    // Same two skills and order as TheodorTheFriendly; only the constructor values
                    // differ.
                    heroinfo[(int)HEROTYPE.SharpArrowYaegar] = new HeroInfoPack(5, 0, 1, 6, 3, 8, 32, 12);
                    heroinfo[(int)HEROTYPE.SharpArrowYaegar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentChanceOfOneHitKill__EXPLOSION_ONHIT, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.SharpArrowYaegar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoonPull_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.KacperTreasureHunter:
                    // GodOfWeapons_MoreChanceOfFindingWeapons runs 1 to 5 here against 2 to 10 for
                    // FafnirOfGreed.
                    heroinfo[(int)HEROTYPE.KacperTreasureHunter] = new HeroInfoPack(10, 0, 1, 6, 1, 5, 35, 7);
                    heroinfo[(int)HEROTYPE.KacperTreasureHunter].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWeapons_MoreChanceOfFindingWeapons, 1.0f, 5.0f));
                    heroinfo[(int)HEROTYPE.KacperTreasureHunter].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWealthbetterGoldLootDrop, 5.0f, 25.0f));

                    break;
                case HEROTYPE.EgilOverlord:
                    // Single FireWave_LB skill on a pack whose third and fifth values are 0, as in
                    // LaelTheMighty.
                    heroinfo[(int)HEROTYPE.EgilOverlord] = new HeroInfoPack(60, 0, 1, 4, 0, 5, 28, 0);
                    heroinfo[(int)HEROTYPE.EgilOverlord].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FireWave_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.MaarkuGodOfWar:
                    // Only skill is AutoFireRateOfFire with 2.0 then 0.4. Every AutoFireRateOfFire
                    // entry in this table uses that same descending pair, while all other entries
                    // have a first value no larger than the second.
                    heroinfo[(int)HEROTYPE.MaarkuGodOfWar] = new HeroInfoPack(5, 0, 1, 6, 3, 5, 38, 8);
                    heroinfo[(int)HEROTYPE.MaarkuGodOfWar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    break;
                case HEROTYPE.DivineProtectorAsmundr:
                    // Single ValkyrieShield__SHIELD_LB entry; the pack's first value is 5, like
                    // MaarkuGodOfWar, SharpArrowYaegar and HorusNebra.
                    heroinfo[(int)HEROTYPE.DivineProtectorAsmundr] = new HeroInfoPack(5, 0, 2, 5, 3, 12, 33, 7);
                    heroinfo[(int)HEROTYPE.DivineProtectorAsmundr].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ValkyrieShield__SHIELD_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.HelmetHjalmar:
                    // PercentageBoostsAreUpgraded 10 to 50 is shared with PR_DaveRodden.
                    // EV_WestWindZephyrus and PR_HagbardSeaKing use 5 to 25, BlacksmithRegin and
                    // PR_FasTheDruid 25 to 100, and PR_FlygjurGuardianSpirit 15 to 75.
                    heroinfo[(int)HEROTYPE.HelmetHjalmar] = new HeroInfoPack(35, 0, 1, 5, 0, 5, 22, 3);
                    heroinfo[(int)HEROTYPE.HelmetHjalmar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoostsAreUpgraded, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.HelmetHjalmar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoatDonotStopWhenMissRow__TRAIL, 10.0f, 50.0f));
                    break;
                case HEROTYPE.BrunhildOfArmor:
                    // Identical constructor values to FafnirOfGreed; see that case.
                    heroinfo[(int)HEROTYPE.BrunhildOfArmor] = new HeroInfoPack(25, 0, 4, 4, 3, 12, 25, 4);
                    heroinfo[(int)HEROTYPE.BrunhildOfArmor].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoatDonotStopWhenMissRow__TRAIL, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.BrunhildOfArmor].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ValkyrieShield__SHIELD_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PiperKokopelli:
                    // MeteeorStorm_LB is added second, after the vehicle damage skill, so it wins
                    // the land-battle lookup if both qualify.
                    heroinfo[(int)HEROTYPE.PiperKokopelli] = new HeroInfoPack(20, 0, 1, 6, 2, 5, 27, 8);
                    heroinfo[(int)HEROTYPE.PiperKokopelli].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.PiperKokopelli].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MeteeorStorm_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_WestWindZephyrus:
                    // Four skills, the most added for any hero here alongside
                    // Gacha_BoreasNorthWind. BoatSpeed__TRAIL uses 2.0 to 25 here, against 5 to 25
                    // for Gacha_BoreasNorthWind and PR_VidarFighterInWoods.
                    heroinfo[(int)HEROTYPE.EV_WestWindZephyrus] = new HeroInfoPack(0, 0, 1, 3, 3, 6, 25, 10);
                    heroinfo[(int)HEROTYPE.EV_WestWindZephyrus].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BoatSpeed__TRAIL, 2.00f, 25.0f));
                    heroinfo[(int)HEROTYPE.EV_WestWindZephyrus].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BoatStartingSpeed, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.EV_WestWindZephyrus].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoostsAreUpgraded, 5.0f, 25.0f));
                    heroinfo[(int)HEROTYPE.EV_WestWindZephyrus].heroskills.Add(new HeroSkillAndStats(HEROSKILL.WindsOfNjord__TRAIL_LB, 50.0f, 100.0f));

                    break;
                case HEROTYPE.EV_PrincessVolva:
                    // Single skill: GodOfWealthbetterGoldLootDrop 4 to 20, the same pair used by
                    // EV_Medusa and PR_KingVikarr.
                    heroinfo[(int)HEROTYPE.EV_PrincessVolva] = new HeroInfoPack(0, 0, 1, 4, 2, 4, 28, 8);
                    heroinfo[(int)HEROTYPE.EV_PrincessVolva].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWealthbetterGoldLootDrop, 4.0f, 20.0f));
                    break;
                case HEROTYPE.ShakaMulu:
                    // The third, fifth, sixth and eighth constructor values are all 0 here.
                    heroinfo[(int)HEROTYPE.ShakaMulu] = new HeroInfoPack(35, 0, 0, 6, 0, 0, 35, 0);
                    heroinfo[(int)HEROTYPE.ShakaMulu].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage, 50.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.ShakaMulu].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AmmunitionCollectionIncreasedByX, 1.0f, 5.0f));
                    break;
                case HEROTYPE.Gacha_Hercules:
                    // Three skills; Nordicalypse_LB is last, so it is returned ahead of
                    // ValkyrieShield__SHIELD_LB when both pass the land-battle check.
                    heroinfo[(int)HEROTYPE.Gacha_Hercules] = new HeroInfoPack(0, 0, 3, 5, 1, 20, 28, 5);
                    heroinfo[(int)HEROTYPE.Gacha_Hercules].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ValkyrieShield__SHIELD_LB, 50.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.Gacha_Hercules].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage, 50.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.Gacha_Hercules].heroskills.Add(new HeroSkillAndStats(HEROSKILL.Nordicalypse_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_Virgo:
                    // Constructor values (0, 0, 1, 7, 2, 8, 36, 8) match EV_SagittariusChiron and
                    // EV_Pisces exactly.
                    heroinfo[(int)HEROTYPE.EV_Virgo] = new HeroInfoPack(0, 0, 1, 7, 2, 8, 36, 8);
                    heroinfo[(int)HEROTYPE.EV_Virgo].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.EV_Virgo].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    heroinfo[(int)HEROTYPE.EV_Virgo].heroskills.Add(new HeroSkillAndStats(HEROSKILL.VortextOfShadows_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.HorusNebra:
                    // ExtraStatIncreasePerBoatSeat__VIKINGPARTICLES uses the fractional pair 0.1
                    // to 0.5, shared with EV_HaconGrizzlebeard and EV_ThemisLibra.
                    heroinfo[(int)HEROTYPE.HorusNebra] = new HeroInfoPack(5, 0, 0, 5, 5, 3, 30, 15);
                    heroinfo[(int)HEROTYPE.HorusNebra].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ExtraStatIncreasePerBoatSeat__VIKINGPARTICLES, 0.1f, 0.5f));
                    break;
                case HEROTYPE.EV_HaconGrizzlebeard:
                    // Three skills ending in Nordicalypse_LB; the first is the same fractional 0.1
                    // to 0.5 entry as HorusNebra.
                    heroinfo[(int)HEROTYPE.EV_HaconGrizzlebeard] = new HeroInfoPack(0, 0, 1, 5, 3, 5, 28, 10);
                    heroinfo[(int)HEROTYPE.EV_HaconGrizzlebeard].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ExtraStatIncreasePerBoatSeat__VIKINGPARTICLES, 0.1f, 0.5f));
                    heroinfo[(int)HEROTYPE.EV_HaconGrizzlebeard].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ChanceAmmunitionWontBeSpentWhenFiring, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.EV_HaconGrizzlebeard].heroskills.Add(new HeroSkillAndStats(HEROSKILL.Nordicalypse_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.Mustachio:
                    // RainOfSpiders_LB is added last and also appears, with the same pair, for
                    // PR_Heimdallr.
                    heroinfo[(int)HEROTYPE.Mustachio] = new HeroInfoPack(45, 0, 2, 3, 1, 10, 24, 5);
                    heroinfo[(int)HEROTYPE.Mustachio].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreAmmoCapacity, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.Mustachio].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 10.0f, 30.0f));
                    heroinfo[(int)HEROTYPE.Mustachio].heroskills.Add(new HeroSkillAndStats(HEROSKILL.RainOfSpiders_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_SagittariusChiron:
                    // Same constructor values as EV_Virgo. The two skills are AutoFireRateOfFire
                    // with the descending 2.0 to 0.4 pair and GodOfWater_WaterSpecialAttack_LB.
                    heroinfo[(int)HEROTYPE.EV_SagittariusChiron] = new HeroInfoPack(0, 0, 1, 7, 2, 8, 36, 8);
                    heroinfo[(int)HEROTYPE.EV_SagittariusChiron].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    heroinfo[(int)HEROTYPE.EV_SagittariusChiron].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWater_WaterSpecialAttack_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_SurtrBringerOfRagnarok:
                    // Eighth constructor value is 20, shared only with PR_QueenThornbjorg,
                    // PR_FasTheDruid and PR_Klo.
                    heroinfo[(int)HEROTYPE.EV_SurtrBringerOfRagnarok] = new HeroInfoPack(0, 0, 1, 4, 5, 5, 25, 20);
                    heroinfo[(int)HEROTYPE.EV_SurtrBringerOfRagnarok].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.00f, 0.4f));
                    heroinfo[(int)HEROTYPE.EV_SurtrBringerOfRagnarok].heroskills.Add(new HeroSkillAndStats(HEROSKILL.LightningSpecialAttack_LB, 3.0f, 15.0f));
                    break;
                case HEROTYPE.Gacha_JotunnFrostKnight:
                    // Three skills with VortextOfShadows_LB last, the same ordering pattern
                    // EV_Virgo uses.
                    heroinfo[(int)HEROTYPE.Gacha_JotunnFrostKnight] = new HeroInfoPack(0, 0, 2, 4, 2, 8, 27, 8);
                    heroinfo[(int)HEROTYPE.Gacha_JotunnFrostKnight].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.Gacha_JotunnFrostKnight].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentChanceOfOneHitKill__EXPLOSION_ONHIT, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.Gacha_JotunnFrostKnight].heroskills.Add(new HeroSkillAndStats(HEROSKILL.VortextOfShadows_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.HeydarTheLion:
                    // Same three-skill layout as other heroes ending in an _LB entry; here
                    // FireWave_LB is the last one added.
                    heroinfo[(int)HEROTYPE.HeydarTheLion] = new HeroInfoPack(35, 0, 0, 5, 2, 0, 29, 8);
                    heroinfo[(int)HEROTYPE.HeydarTheLion].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreAmmoCapacity, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.HeydarTheLion].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoatDonotStopWhenMissRow__TRAIL, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.HeydarTheLion].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FireWave_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.Gacha_BoreasNorthWind:
                    // WindsOfNjord__TRAIL_LB is given 5 to 25 here, while every other hero with
                    // that skill gets 50 to 100.
                    heroinfo[(int)HEROTYPE.Gacha_BoreasNorthWind] = new HeroInfoPack(0, 0, 1, 3, 4, 3, 26, 12);
                    heroinfo[(int)HEROTYPE.Gacha_BoreasNorthWind].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BoatSpeed__TRAIL, 5.0f, 25.0f));
                    heroinfo[(int)HEROTYPE.Gacha_BoreasNorthWind].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BoatStartingSpeed, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.Gacha_BoreasNorthWind].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 10.0f, 30.0f));
                    heroinfo[(int)HEROTYPE.Gacha_BoreasNorthWind].heroskills.Add(new HeroSkillAndStats(HEROSKILL.WindsOfNjord__TRAIL_LB, 5.0f, 25.0f));

                    break;
                case HEROTYPE.EV_ThemisLibra:
                    // Constructor values match EV_Aquarius exactly (0, 0, 1, 6, 3, 6, 33, 10).
                    heroinfo[(int)HEROTYPE.EV_ThemisLibra] = new HeroInfoPack(0, 0, 1, 6, 3, 6, 33, 10);
                    heroinfo[(int)HEROTYPE.EV_ThemisLibra].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ExtraStatIncreasePerBoatSeat__VIKINGPARTICLES, 0.1f, 0.5f));
                    heroinfo[(int)HEROTYPE.EV_ThemisLibra].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FloralBarrage_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_Pisces:
                    // Vehicle damage skill at 15 to 75, the widest pair for that skill in this
                    // table.
                    heroinfo[(int)HEROTYPE.EV_Pisces] = new HeroInfoPack(0, 0, 1, 7, 2, 8, 36, 8);
                    heroinfo[(int)HEROTYPE.EV_Pisces].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT, 15.0f, 75.0f));
                    heroinfo[(int)HEROTYPE.EV_Pisces].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AxeCrescendo_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_Scorpio:
                    // Third value 2 and seventh 36; the skill list pairs AutoFireRateOfFire with
                    // FloralBarrage_LB.
                    heroinfo[(int)HEROTYPE.EV_Scorpio] = new HeroInfoPack(0, 0, 2, 7, 1, 12, 36, 5);
                    heroinfo[(int)HEROTYPE.EV_Scorpio].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    heroinfo[(int)HEROTYPE.EV_Scorpio].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FloralBarrage_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_GeminiPollux:
                    // Constructor values match PR_FlygjurGuardianSpirit exactly (0, 0, 0, 7, 3, 0,
                    // 33, 14).
                    heroinfo[(int)HEROTYPE.EV_GeminiPollux] = new HeroInfoPack(0, 0, 0, 7, 3, 0, 33, 14);
                    heroinfo[(int)HEROTYPE.EV_GeminiPollux].heroskills.Add(new HeroSkillAndStats(HEROSKILL.EarnPercentMoreResources_LB, 5.0f, 25.0f));
                    break;
                case HEROTYPE.EV_GeminiCastor:
                    // Fifth and eighth constructor values are 0, unlike its counterpart
                    // EV_GeminiPollux, which has 0 in the third and sixth places instead.
                    heroinfo[(int)HEROTYPE.EV_GeminiCastor] = new HeroInfoPack(0, 0, 3, 7, 0, 18, 34, 0);
                    heroinfo[(int)HEROTYPE.EV_GeminiCastor].heroskills.Add(new HeroSkillAndStats(HEROSKILL.EarnPercentMoreResources_LB, 5.0f, 25.0f));
                    break;
                case HEROTYPE.EV_Aries:
                    // Single AutoFireRateOfFire skill, like MaarkuGodOfWar; the seventh value, 40,
                    // is the joint highest with Poseidon and PR_VidarFighterInWoods.
                    heroinfo[(int)HEROTYPE.EV_Aries] = new HeroInfoPack(0, 0, 1, 8, 1, 5, 40, 5);
                    heroinfo[(int)HEROTYPE.EV_Aries].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    break;
                case HEROTYPE.EV_Taurus:
                    // ValkyrieShield__SHIELD_LB follows AutoFireRateOfFire, so it is the one
                    // returned if both qualify.
                    heroinfo[(int)HEROTYPE.EV_Taurus] = new HeroInfoPack(0, 0, 1, 8, 1, 5, 38, 6);
                    heroinfo[(int)HEROTYPE.EV_Taurus].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    heroinfo[(int)HEROTYPE.EV_Taurus].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ValkyrieShield__SHIELD_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_Capricorn:
                    // TeleportToNextCity 3 to 15 matches UkritTheSupreme's entry.
                    heroinfo[(int)HEROTYPE.EV_Capricorn] = new HeroInfoPack(0, 0, 1, 7, 2, 9, 35, 8);
                    heroinfo[(int)HEROTYPE.EV_Capricorn].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    heroinfo[(int)HEROTYPE.EV_Capricorn].heroskills.Add(new HeroSkillAndStats(HEROSKILL.TeleportToNextCity, 3.0f, 15.0f));
                    break;
                case HEROTYPE.EV_Cancer:
                    // GodOfFire_FireSpecialAttack_LB 50 to 100 also appears for PR_Kelso.
                    heroinfo[(int)HEROTYPE.EV_Cancer] = new HeroInfoPack(0, 0, 1, 7, 2, 10, 34, 8);
                    heroinfo[(int)HEROTYPE.EV_Cancer].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    heroinfo[(int)HEROTYPE.EV_Cancer].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfFire_FireSpecialAttack_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_Aquarius:
                    // Same constructor values as EV_ThemisLibra but a different second skill,
                    // GodOfWater_WaterSpecialAttack_LB.
                    heroinfo[(int)HEROTYPE.EV_Aquarius] = new HeroInfoPack(0, 0, 1, 6, 3, 6, 33, 10);
                    heroinfo[(int)HEROTYPE.EV_Aquarius].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AutoFireRateOfFire, 2.0f, 0.4f));
                    heroinfo[(int)HEROTYPE.EV_Aquarius].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWater_WaterSpecialAttack_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_Medusa:
                    // Three skills; GodOfWealthbetterGoldLootDrop is added last, after
                    // FloralBarrage_LB.
                    heroinfo[(int)HEROTYPE.EV_Medusa] = new HeroInfoPack(0, 0, 0, 5, 4, 0, 32, 15);
                    heroinfo[(int)HEROTYPE.EV_Medusa].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FloralBarrage_LB, 50.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.EV_Medusa].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentChanceOfOneHitKill__EXPLOSION_ONHIT, 2.0f, 10.0f));
                    heroinfo[(int)HEROTYPE.EV_Medusa].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWealthbetterGoldLootDrop, 4.0f, 20.0f));
                    break;
                case HEROTYPE.SpikeBallOlek:
                    // MoreAmmoCapacity 1 to 5 and BiggerBoostZone 5 to 15, both smaller ranges
                    // than the 2 to 10 and 10 to 30 given to several earlier heroes.
                    heroinfo[(int)HEROTYPE.SpikeBallOlek] = new HeroInfoPack(60, 0, 1, 4, 1, 5, 22, 4);
                    heroinfo[(int)HEROTYPE.SpikeBallOlek].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreAmmoCapacity, 1.0f, 5.0f));
                    heroinfo[(int)HEROTYPE.SpikeBallOlek].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 5.0f, 15.0f));
                    break;
                case HEROTYPE.VanceOfTheMoors:
                    // BiggerAmmoZone and BiggerBoostZone both at 5 to 15, the same pair
                    // PR_HakiSeaKing uses for them.
                    heroinfo[(int)HEROTYPE.VanceOfTheMoors] = new HeroInfoPack(45, 0, 2, 3, 2, 8, 24, 7);
                    heroinfo[(int)HEROTYPE.VanceOfTheMoors].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerAmmoZone, 5.0f, 15.0f));
                    heroinfo[(int)HEROTYPE.VanceOfTheMoors].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 5.0f, 15.0f));
                    break;
                case HEROTYPE.BorghildThePoisoner:
                    // The only pack in this table with a non-zero second constructor argument
                    // (35); every other case passes 0 there.
                    heroinfo[(int)HEROTYPE.BorghildThePoisoner] = new HeroInfoPack(0, 35, 2, 4, 2, 6, 18, 12);
                    heroinfo[(int)HEROTYPE.BorghildThePoisoner].heroskills.Add(new HeroSkillAndStats(HEROSKILL.EarnPercentMoreResources_LB, 5.0f, 25.0f));
                    break;
                #endregion Viking Heroes
                #region Potential Heroes
                case HEROTYPE.PR_DaveRodden:
                    // Constructor values match PR_HakiSeaKing exactly (0, 0, 2, 5, 3, 10, 28, 10).
                    // CrossOver_LB appears only for this hero.
                    heroinfo[(int)HEROTYPE.PR_DaveRodden] = new HeroInfoPack(0, 0, 2, 5, 3, 10, 28, 10);
                    heroinfo[(int)HEROTYPE.PR_DaveRodden].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoostsAreUpgraded, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.PR_DaveRodden].heroskills.Add(new HeroSkillAndStats(HEROSKILL.CrossOver_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_QueenThornbjorg:
                    // Single GodOfWealthbetterGoldLootDrop entry at 5 to 25, the same pair
                    // KacperTreasureHunter uses.
                    heroinfo[(int)HEROTYPE.PR_QueenThornbjorg] = new HeroInfoPack(0, 0, 1, 3, 5, 3, 20, 20);
                    heroinfo[(int)HEROTYPE.PR_QueenThornbjorg].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWealthbetterGoldLootDrop, 5.0f, 25.0f));
                    break;
                case HEROTYPE.PR_CurlyHornKari:
                    // MerchantSUpport_Daldania__SWEEP uses 20 to 100 here, as for
                    // PR_BerserkirHaraldr and PR_Eddie; SweynForkbeard and PR_KingVikarr use 10 to
                    // 50.
                    heroinfo[(int)HEROTYPE.PR_CurlyHornKari] = new HeroInfoPack(0, 0, 5, 2, 2, 15, 24, 8);
                    heroinfo[(int)HEROTYPE.PR_CurlyHornKari].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MerchantSUpport_Daldania__SWEEP, 20.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.PR_CurlyHornKari].heroskills.Add(new HeroSkillAndStats(HEROSKILL.WindsOfNjord__TRAIL_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_Vermundr:
                    // Single AxeCrescendo_LB skill, also given to EV_Pisces, PR_BerserkirHaraldr,
                    // PR_ErikTheRed and PR_Skaukatts.
                    heroinfo[(int)HEROTYPE.PR_Vermundr] = new HeroInfoPack(0, 0, 1, 7, 2, 9, 32, 8);
                    heroinfo[(int)HEROTYPE.PR_Vermundr].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AxeCrescendo_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_SinfjotliWolfHide:
                    // VortextOfShadows_LB added second, after the ammo collection skill.
                    heroinfo[(int)HEROTYPE.PR_SinfjotliWolfHide] = new HeroInfoPack(0, 0, 1, 6, 3, 8, 30, 6);
                    heroinfo[(int)HEROTYPE.PR_SinfjotliWolfHide].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AmmunitionCollectionIncreasedByX, 1.0f, 5.0f));
                    heroinfo[(int)HEROTYPE.PR_SinfjotliWolfHide].heroskills.Add(new HeroSkillAndStats(HEROSKILL.VortextOfShadows_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_HakiSeaKing:
                    // Three skills, none named with an _LB suffix; all three use the smallest
                    // pairs given to those skills here.
                    heroinfo[(int)HEROTYPE.PR_HakiSeaKing] = new HeroInfoPack(0, 0, 2, 5, 3, 10, 28, 10);
                    heroinfo[(int)HEROTYPE.PR_HakiSeaKing].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerAmmoZone, 5.0f, 15.0f));
                    heroinfo[(int)HEROTYPE.PR_HakiSeaKing].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 5.0f, 15.0f));
                    heroinfo[(int)HEROTYPE.PR_HakiSeaKing].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreAmmoCapacity, 1.0f, 5.0f));
                    break;
                case HEROTYPE.PR_HagbardSeaKing:
                    // PercentageBoostsAreUpgraded at 5 to 25 matches EV_WestWindZephyrus.
                    heroinfo[(int)HEROTYPE.PR_HagbardSeaKing] = new HeroInfoPack(0, 0, 1, 4, 4, 3, 25, 14);
                    heroinfo[(int)HEROTYPE.PR_HagbardSeaKing].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoostsAreUpgraded, 5.0f, 25.0f));
                    heroinfo[(int)HEROTYPE.PR_HagbardSeaKing].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 5.0f, 15.0f));
                    break;
                case HEROTYPE.PR_HalfdanRagnarsson:
                    // Both skills relate to ammunition; the damage-triggered ammo skill is 10 to
                    // 50 here rather than the 50 to 100 used elsewhere.
                    heroinfo[(int)HEROTYPE.PR_HalfdanRagnarsson] = new HeroInfoPack(0, 0, 1, 6, 2, 8, 29, 10);
                    heroinfo[(int)HEROTYPE.PR_HalfdanRagnarsson].heroskills.Add(new HeroSkillAndStats(HEROSKILL.ChanceAmmunitionWontBeSpentWhenFiring, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.PR_HalfdanRagnarsson].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage, 10.0f, 50.0f));
                    break;
                case HEROTYPE.BlacksmithRegin:
                    // This is one of the five heroes GetHeroDisplayIndexesForStore lists without
                    // checking the player's status.
                    heroinfo[(int)HEROTYPE.BlacksmithRegin] = new HeroInfoPack(10, 0, 1, 4, 3, 5, 30, 6);
                    heroinfo[(int)HEROTYPE.BlacksmithRegin].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoostsAreUpgraded, 25.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.BlacksmithRegin].heroskills.Add(new HeroSkillAndStats(HEROSKILL.CanonStrike_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.ShieldMaidenLagertha:
                    // Also one of the five heroes always listed by GetHeroDisplayIndexesForStore;
                    // it has a single ammo collection skill at 1 to 5.
                    heroinfo[(int)HEROTYPE.ShieldMaidenLagertha] = new HeroInfoPack(30, 0, 1, 5, 1, 5, 22, 5);
                    heroinfo[(int)HEROTYPE.ShieldMaidenLagertha].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AmmunitionCollectionIncreasedByX, 1.0f, 5.0f));
                    break;
                case HEROTYPE.PR_BerserkirHaraldr:
                    // AxeCrescendo_LB follows the merchant skill, so it is returned if both pass
                    // the land-battle check.
                    heroinfo[(int)HEROTYPE.PR_BerserkirHaraldr] = new HeroInfoPack(0, 0, 1, 8, 1, 4, 36, 4);
                    heroinfo[(int)HEROTYPE.PR_BerserkirHaraldr].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MerchantSUpport_Daldania__SWEEP, 20.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.PR_BerserkirHaraldr].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AxeCrescendo_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_AlfhildrLightElf:
                    // TeleportToNextCity at 5 to 25 is the largest pair for that skill here.
                    heroinfo[(int)HEROTYPE.PR_AlfhildrLightElf] = new HeroInfoPack(0, 0, 1, 6, 2, 6, 30, 10);
                    heroinfo[(int)HEROTYPE.PR_AlfhildrLightElf].heroskills.Add(new HeroSkillAndStats(HEROSKILL.TeleportToNextCity, 5.0f, 25.0f));
                    heroinfo[(int)HEROTYPE.PR_AlfhildrLightElf].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoonPull_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_SantosClaws:
                    // GodOfWealthbetterGoldLootDrop 10 to 50 is the same pair used by
                    // EV_ChickenLicken and EV_DogHero.
                    heroinfo[(int)HEROTYPE.EV_SantosClaws] = new HeroInfoPack(0, 0, 0, 5, 1, 2, 25, 6);
                    heroinfo[(int)HEROTYPE.EV_SantosClaws].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWealthbetterGoldLootDrop, 10.0f, 50.0f));
                    break;
                case HEROTYPE.PR_FasTheDruid:
                    // Third value 4 and eighth value 20; the skills are
                    // PercentageBoostsAreUpgraded 25 to 100 followed by FloralBarrage_LB.
                    heroinfo[(int)HEROTYPE.PR_FasTheDruid] = new HeroInfoPack(0, 0, 4, 1, 5, 15, 19, 20);
                    heroinfo[(int)HEROTYPE.PR_FasTheDruid].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoostsAreUpgraded, 25.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.PR_FasTheDruid].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FloralBarrage_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_ErikTheRed:
                    // BiggerAmmoZone 10 to 30 matches EdgarLongSpear's entry.
                    heroinfo[(int)HEROTYPE.PR_ErikTheRed] = new HeroInfoPack(0, 0, 0, 7, 1, 3, 34, 7);
                    heroinfo[(int)HEROTYPE.PR_ErikTheRed].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerAmmoZone, 10.0f, 30.0f));
                    heroinfo[(int)HEROTYPE.PR_ErikTheRed].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AxeCrescendo_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_Eddie:
                    // MeteeorStorm_LB added last, after the merchant skill at 20 to 100.
                    heroinfo[(int)HEROTYPE.PR_Eddie] = new HeroInfoPack(0, 0, 1, 5, 2, 6, 27, 11);
                    heroinfo[(int)HEROTYPE.PR_Eddie].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MerchantSUpport_Daldania__SWEEP, 20.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.PR_Eddie].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MeteeorStorm_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_VidarFighterInWoods:
                    // Three non-_LB movement and boost skills; the pack's values are mostly 0 or
                    // 1, apart from 8 and 40.
                    heroinfo[(int)HEROTYPE.PR_VidarFighterInWoods] = new HeroInfoPack(0, 0, 0, 8, 0, 1, 40, 1);
                    heroinfo[(int)HEROTYPE.PR_VidarFighterInWoods].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BoatSpeed__TRAIL, 5.0f, 25.0f));
                    heroinfo[(int)HEROTYPE.PR_VidarFighterInWoods].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BoatStartingSpeed, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.PR_VidarFighterInWoods].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerBoostZone, 10.0f, 30.0f));
                    break;
                case HEROTYPE.PR_FlygjurGuardianSpirit:
                    // Same constructor values as EV_GeminiPollux; the skills here are a boost
                    // upgrade at 15 to 75 and VortextOfShadows_LB.
                    heroinfo[(int)HEROTYPE.PR_FlygjurGuardianSpirit] = new HeroInfoPack(0, 0, 0, 7, 3, 0, 33, 14);
                    heroinfo[(int)HEROTYPE.PR_FlygjurGuardianSpirit].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoostsAreUpgraded, 15.0f, 75.0f));
                    heroinfo[(int)HEROTYPE.PR_FlygjurGuardianSpirit].heroskills.Add(new HeroSkillAndStats(HEROSKILL.VortextOfShadows_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_KingVikarr:
                    // Constructor values (0, 0, 3, 7, 0, 16, 35, 0) resemble EV_GeminiCastor's;
                    // both have 0 in the fifth and eighth places.
                    heroinfo[(int)HEROTYPE.PR_KingVikarr] = new HeroInfoPack(0, 0, 3, 7, 0, 16, 35, 0);
                    heroinfo[(int)HEROTYPE.PR_KingVikarr].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MerchantSUpport_Daldania__SWEEP, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.PR_KingVikarr].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWealthbetterGoldLootDrop, 4.0f, 20.0f));
                    break;
                case HEROTYPE.PR_JotunStarkadder:
                    // AmmunitionCollectionIncreasedByX runs 6 to 10 here, against 1 to 5 for every
                    // other hero with that skill.
                    heroinfo[(int)HEROTYPE.PR_JotunStarkadder] = new HeroInfoPack(0, 0, 2, 7, 1, 8, 36, 5);
                    heroinfo[(int)HEROTYPE.PR_JotunStarkadder].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage, 50.0f, 100.0f));
                    heroinfo[(int)HEROTYPE.PR_JotunStarkadder].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AmmunitionCollectionIncreasedByX, 6.0f, 10.0f));
                    break;

                case HEROTYPE.EV_SongTheCultivar:
                    // EV_SongTheCultivar and EV_PoyMalusDomestica add the same two skills with the
                    // same pairs; only their constructor values differ.
                    heroinfo[(int)HEROTYPE.EV_SongTheCultivar] = new HeroInfoPack(0, 0, 2, 3, 3, 8, 25, 7);
                    heroinfo[(int)HEROTYPE.EV_SongTheCultivar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerAmmoZone, 4.0f, 20.0f));
                    heroinfo[(int)HEROTYPE.EV_SongTheCultivar].heroskills.Add(new HeroSkillAndStats(HEROSKILL.Trident_Wave_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_PoyMalusDomestica:
                    // Same skills as EV_SongTheCultivar; the third and fifth constructor values
                    // are 3 and 2 here instead of 2 and 3.
                    heroinfo[(int)HEROTYPE.EV_PoyMalusDomestica] = new HeroInfoPack(0, 0, 3, 3, 2, 7, 25, 8);
                    heroinfo[(int)HEROTYPE.EV_PoyMalusDomestica].heroskills.Add(new HeroSkillAndStats(HEROSKILL.BiggerAmmoZone, 4.0f, 20.0f));
                    heroinfo[(int)HEROTYPE.EV_PoyMalusDomestica].heroskills.Add(new HeroSkillAndStats(HEROSKILL.Trident_Wave_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_SiebjornWulfmangler:
                    // MoonPull_LB is given 10 to 50 here; every other hero with MoonPull_LB gets
                    // 50 to 100.
                    heroinfo[(int)HEROTYPE.EV_SiebjornWulfmangler] = new HeroInfoPack(0, 0, 1, 4, 3, 6, 28, 8);
                    heroinfo[(int)HEROTYPE.EV_SiebjornWulfmangler].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoreAmmoCapacity, 1.0f, 5.0f));
                    heroinfo[(int)HEROTYPE.EV_SiebjornWulfmangler].heroskills.Add(new HeroSkillAndStats(HEROSKILL.PercentageBoatDonotStopWhenMissRow__TRAIL, 10.0f, 50.0f));
                    heroinfo[(int)HEROTYPE.EV_SiebjornWulfmangler].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoonPull_LB, 10.0f, 50.0f));
                    break;
                case HEROTYPE.PR_Kelso:
                    // First of the heroes whose portrait is read from vikingCutscene; its single
                    // skill is GodOfFire_FireSpecialAttack_LB.
                    heroinfo[(int)HEROTYPE.PR_Kelso] = new HeroInfoPack(0, 0, 1, 4, 4, 5, 22, 13);
                    heroinfo[(int)HEROTYPE.PR_Kelso].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfFire_FireSpecialAttack_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_CharlesBarkley:
                    // Single WindsOfNjord__TRAIL_LB skill at the common 50 to 100 pair.
                    heroinfo[(int)HEROTYPE.PR_CharlesBarkley] = new HeroInfoPack(0, 0, 1, 6, 3, 7, 31, 9);
                    heroinfo[(int)HEROTYPE.PR_CharlesBarkley].heroskills.Add(new HeroSkillAndStats(HEROSKILL.WindsOfNjord__TRAIL_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_Lemon:
                    // Eighth constructor value 17; single GodOfWater_WaterSpecialAttack_LB skill.
                    heroinfo[(int)HEROTYPE.PR_Lemon] = new HeroInfoPack(0, 0, 1, 3, 5, 3, 22, 17);
                    heroinfo[(int)HEROTYPE.PR_Lemon].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWater_WaterSpecialAttack_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_Coco:
                    // Single FloralBarrage_LB skill at 50 to 100.
                    heroinfo[(int)HEROTYPE.EV_Coco] = new HeroInfoPack(0, 0, 3, 4, 3, 10, 28, 12);
                    heroinfo[(int)HEROTYPE.EV_Coco].heroskills.Add(new HeroSkillAndStats(HEROSKILL.FloralBarrage_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_Klo:
                    // Fourth value 3 and fifth 6, with the eighth at 20; single MoonPull_LB skill.
                    heroinfo[(int)HEROTYPE.PR_Klo] = new HeroInfoPack(0, 0, 0, 3, 6, 0, 22, 20);
                    heroinfo[(int)HEROTYPE.PR_Klo].heroskills.Add(new HeroSkillAndStats(HEROSKILL.MoonPull_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_Heimdallr:
                    // Single RainOfSpiders_LB skill, shared with Mustachio at the same pair.
                    heroinfo[(int)HEROTYPE.PR_Heimdallr] = new HeroInfoPack(0, 0, 5, 4, 1, 15, 25, 8);
                    heroinfo[(int)HEROTYPE.PR_Heimdallr].heroskills.Add(new HeroSkillAndStats(HEROSKILL.RainOfSpiders_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.PR_Skaukatts:
                    // Single AxeCrescendo_LB skill at 50 to 100.
                    heroinfo[(int)HEROTYPE.PR_Skaukatts] = new HeroInfoPack(0, 0, 1, 7, 1, 3, 36, 6);
                    heroinfo[(int)HEROTYPE.PR_Skaukatts].heroskills.Add(new HeroSkillAndStats(HEROSKILL.AxeCrescendo_LB, 50.0f, 100.0f));
                    break;
                case HEROTYPE.EV_ChickenLicken:
                    // Same single skill and pair as EV_DogHero and EV_SantosClaws.
                    heroinfo[(int)HEROTYPE.EV_ChickenLicken] = new HeroInfoPack(0, 0, 0, 4, 2, 2, 22, 8);
                    heroinfo[(int)HEROTYPE.EV_ChickenLicken].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWealthbetterGoldLootDrop, 10.0f, 50.0f));
                    break;
                case HEROTYPE.EV_DogHero:
                    // Constructor values match SpikeBallOlek's except for the first (0 here, 60
                    // there); the single skill is gold loot at 10 to 50.
                    heroinfo[(int)HEROTYPE.EV_DogHero] = new HeroInfoPack(0, 0, 1, 4, 1, 5, 22, 4);
                    heroinfo[(int)HEROTYPE.EV_DogHero].heroskills.Add(new HeroSkillAndStats(HEROSKILL.GodOfWealthbetterGoldLootDrop, 10.0f, 50.0f));
                    break;
                #endregion Potential Heroes
            }
        }
    }
}
