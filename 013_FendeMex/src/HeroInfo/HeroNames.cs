using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;


namespace FendeMex.HeroInfo
{
    /// <summary>
    /// Maps each hero type to its localized display name.
    /// </summary>
    class HeroNames
    {
        /// <summary>
        /// An unlisted hero type falls through with "Beowulf" kept as its name. A listed hero whose
        /// localized text is empty gets the placeholder below instead.
        /// </summary>
        internal static string GetHeroTypeToString(HEROTYPE herotype)
        {
            string text = "Beowulf";
            switch (herotype)
            {
                // Name ids run 543..630 in case order. This is the same hero order as
                // HeroDescriptions except for the first few entries.
                case HEROTYPE.EricBloodaxe:
                    text = Localization.GetText(543);//Text of hero name
                    break;
                case HEROTYPE.SweynForkbeard:
                    text = Localization.GetText(544);//Text of hero name
                    break;
                case HEROTYPE.TrogdoorTheBold:
                    text = Localization.GetText(545);//Text of hero name
                    break;
                case HEROTYPE.RagnarTheVulgar:
                    text = Localization.GetText(546);//Text of hero name
                    break;
                case HEROTYPE.BorisOfBeard:
                    text = Localization.GetText(547);//Text of hero name
                    break;
                case HEROTYPE.ThorOfLightning:
                    text = Localization.GetText(548);//Text of hero name
                    break;
                case HEROTYPE.Poseidon:
                    text = Localization.GetText(549);//Text of hero name
                    break;
                case HEROTYPE.CharlotteBraids:
                    text = Localization.GetText(550);//Text of hero name
                    break;
                case HEROTYPE.OldorTwinSwords:
                    text = Localization.GetText(551);//Text of hero name
                    break;
                case HEROTYPE.ColinTheAcurate:
                    text = Localization.GetText(552);//Text of hero name
                    break;
                case HEROTYPE.BjornIronside:
                    text = Localization.GetText(553);//Text of hero name
                    break;
                case HEROTYPE.BobelixTheLarge:
                    text = Localization.GetText(554);//Text of hero name
                    break;
                case HEROTYPE.TheodorTheFriendly:
                    text = Localization.GetText(555);//Text of hero name
                    break;
                case HEROTYPE.LaelTheMighty:
                    text = Localization.GetText(556);//Text of hero name
                    break;
                case HEROTYPE.HackettTheUgly:
                    text = Localization.GetText(557);//Text of hero name
                    break;
                case HEROTYPE.EdgarLongSpear:
                    text = Localization.GetText(558);//Text of hero name
                    break;
                case HEROTYPE.UkritTheSupreme:
                    text = Localization.GetText(559);//Text of hero name
                    break;
                case HEROTYPE.VioletWaiola:
                    text = Localization.GetText(560);//Text of hero name
                    break;
                case HEROTYPE.ZikmundTheVictorious:
                    text = Localization.GetText(561);//Text of hero name
                    break;
                case HEROTYPE.FafnirOfGreed:
                    text = Localization.GetText(562);//Text of hero name
                    break;
                case HEROTYPE.IcarusOfPeace:
                    text = Localization.GetText(563);//Text of hero name
                    break;
                case HEROTYPE.GalinaOfSerenity:
                    text = Localization.GetText(564);//Text of hero name
                    break;
                case HEROTYPE.PrincessValda:
                    text = Localization.GetText(565);//Text of hero name
                    break;
                case HEROTYPE.SharpArrowYaegar:
                    text = Localization.GetText(566);//Text of hero name
                    break;
                case HEROTYPE.KacperTreasureHunter:
                    text = Localization.GetText(567);//Text of hero name
                    break;
                case HEROTYPE.EgilOverlord:
                    text = Localization.GetText(568);//Text of hero name
                    break;
                case HEROTYPE.MaarkuGodOfWar:
                    text = Localization.GetText(569);//Text of hero name
                    break;
                case HEROTYPE.DivineProtectorAsmundr:
                    text = Localization.GetText(570);//Text of hero name
                    break;
                case HEROTYPE.HelmetHjalmar:
                    text = Localization.GetText(571);//Text of hero name
                    break;
                case HEROTYPE.BrunhildOfArmor:
                    text = Localization.GetText(572);//Text of hero name
                    break;
                case HEROTYPE.PiperKokopelli:
                    text = Localization.GetText(573);//Text of hero name
                    break;
                case HEROTYPE.EV_WestWindZephyrus:
                    text = Localization.GetText(574);//Text of hero name
                    break;
                case HEROTYPE.EV_PrincessVolva:
                    text = Localization.GetText(575);//Text of hero name
                    break;
                case HEROTYPE.ShakaMulu:
                    text = Localization.GetText(576);//Text of hero name
                    break;
                case HEROTYPE.Gacha_Hercules:
                    text = Localization.GetText(577);//Text of hero name
                    break;
                case HEROTYPE.EV_Virgo:
                    text = Localization.GetText(578);//Text of hero name
                    break;
                case HEROTYPE.HorusNebra:
                    text = Localization.GetText(579);//Text of hero name
                    break;
                case HEROTYPE.EV_HaconGrizzlebeard:
                    text = Localization.GetText(580);//Text of hero name
                    break;
                case HEROTYPE.Mustachio:
                    text = Localization.GetText(581);//Text of hero name
                    break;
                case HEROTYPE.EV_SagittariusChiron:
                    text = Localization.GetText(582);//Text of hero name
                    break;
                case HEROTYPE.EV_SurtrBringerOfRagnarok:
                    text = Localization.GetText(583);//Text of hero name
                    break;
                case HEROTYPE.Gacha_JotunnFrostKnight:
                    text = Localization.GetText(584);//Text of hero name
                    break;
                case HEROTYPE.HeydarTheLion:
                    text = Localization.GetText(585);//Text of hero name
                    break;
                case HEROTYPE.Gacha_BoreasNorthWind:
                    text = Localization.GetText(586);//Text of hero name
                    break;
                case HEROTYPE.EV_ThemisLibra:
                    text = Localization.GetText(587);//Text of hero name
                    break;
                case HEROTYPE.EV_Pisces:
                    text = Localization.GetText(588);//Text of hero name
                    break;
                case HEROTYPE.EV_Scorpio:
                    text = Localization.GetText(589);//Text of hero name
                    break;
                case HEROTYPE.EV_GeminiPollux:
                    text = Localization.GetText(590);//Text of hero name
                    break;
                case HEROTYPE.EV_GeminiCastor:
                    text = Localization.GetText(591);//Text of hero name
                    break;
                case HEROTYPE.EV_Aries:
                    text = Localization.GetText(592);//Text of hero name
                    break;
                case HEROTYPE.EV_Taurus:
                    text = Localization.GetText(593);//Text of hero name
                    break;
                case HEROTYPE.EV_Capricorn:
                    text = Localization.GetText(594);//Text of hero name
                    break;
                case HEROTYPE.EV_Cancer:
                    text = Localization.GetText(595);//Text of hero name
                    break;
                case HEROTYPE.EV_Aquarius:
                    text = Localization.GetText(596);//Text of hero name
                    break;
                case HEROTYPE.EV_Medusa:
                    text = Localization.GetText(597);//Text of hero name
                    break;
                case HEROTYPE.SpikeBallOlek:
                    text = Localization.GetText(598);//Text of hero name
                    break;
                case HEROTYPE.VanceOfTheMoors:
                    text = Localization.GetText(599);//Text of hero name
                    break;
                case HEROTYPE.BorghildThePoisoner:
                    text = Localization.GetText(600);//Text of hero name
                    break;
                case HEROTYPE.PR_DaveRodden:
                    text = Localization.GetText(601);//Text of hero name
                    break;
                case HEROTYPE.PR_QueenThornbjorg:
                    text = Localization.GetText(602);//Text of hero name
                    break;
                case HEROTYPE.PR_CurlyHornKari:
                    text = Localization.GetText(603);//Text of hero name
                    break;
                case HEROTYPE.PR_Vermundr:
                    text = Localization.GetText(604);//Text of hero name
                    break;
                case HEROTYPE.PR_SinfjotliWolfHide:
                    text = Localization.GetText(605);//Text of hero name
                    break;
                case HEROTYPE.PR_HakiSeaKing:
                    text = Localization.GetText(606);//Text of hero name
                    break;
                case HEROTYPE.PR_HagbardSeaKing:
                    text = Localization.GetText(607);//Text of hero name
                    break;
                case HEROTYPE.PR_HalfdanRagnarsson:
                    text = Localization.GetText(608);//Text of hero name
                    break;
                case HEROTYPE.BlacksmithRegin:
                    text = Localization.GetText(609);//Text of hero name
                    break;
                case HEROTYPE.ShieldMaidenLagertha:
                    text = Localization.GetText(610);//Text of hero name
                    break;
                case HEROTYPE.PR_BerserkirHaraldr:
                    text = Localization.GetText(611);//Text of hero name
                    break;
                case HEROTYPE.PR_AlfhildrLightElf:
                    text = Localization.GetText(612);//Text of hero name
                    break;
                case HEROTYPE.EV_SantosClaws:
                    text = Localization.GetText(613);//Text of hero name
                    break;
                case HEROTYPE.PR_FasTheDruid:
                    text = Localization.GetText(614);//Text of hero name
                    break;
                case HEROTYPE.PR_ErikTheRed:
                    text = Localization.GetText(615);//Text of hero name
                    break;
                case HEROTYPE.PR_Eddie:
                    text = Localization.GetText(616);//Text of hero name
                    break;
                case HEROTYPE.PR_VidarFighterInWoods:
                    text = Localization.GetText(617);//Text of hero name
                    break;
                case HEROTYPE.PR_FlygjurGuardianSpirit:
                    text = Localization.GetText(618);//Text of hero name
                    break;
                case HEROTYPE.PR_KingVikarr:
                    text = Localization.GetText(619);//Text of hero name
                    break;
                case HEROTYPE.PR_JotunStarkadder:
                    text = Localization.GetText(620);//Text of hero name
                    break;
                case HEROTYPE.EV_SongTheCultivar:
                    text = Localization.GetText(621);//Text of hero name
                    break;
                case HEROTYPE.EV_PoyMalusDomestica:
                    text = Localization.GetText(622);//Text of hero name
                    break;
                case HEROTYPE.EV_SiebjornWulfmangler:
                    text = Localization.GetText(623);//Text of hero name
                    break;
                case HEROTYPE.PR_Kelso:
                    text = Localization.GetText(624);//Text of hero name
                    break;
                case HEROTYPE.PR_CharlesBarkley:
                    text = Localization.GetText(625);//Text of hero name
                    break;
                case HEROTYPE.PR_Lemon:
                    text = Localization.GetText(626);//Text of hero name
                    break;
                case HEROTYPE.EV_Coco:
                    text = Localization.GetText(627);//Text of hero name
                    break;
                case HEROTYPE.PR_Klo:
                    text = Localization.GetText(628);//Text of hero name
                    break;
                case HEROTYPE.PR_Heimdallr:
                    text = Localization.GetText(629);//Text of hero name
                    break;
                case HEROTYPE.PR_Skaukatts:
                    text = Localization.GetText(630);//Text of hero name
                    break;
                // These two heroes use ids outside the 543..630 block. Keep them in step with
                // description ids 2734 and 2735.
                case HEROTYPE.EV_ChickenLicken:
                    text = Localization.GetText(2732);//Text of hero name
                    break;
                case HEROTYPE.EV_DogHero:
                    text = Localization.GetText(2733);//Text of hero name
                    break;
            }
            // Only an empty localized result is replaced. The "Beowulf" default is not empty, so
            // it is returned as is.
            if (text == "")
            {
                text = "Viking With No Name Yet";
            }

            return text;
        }
    }
}
