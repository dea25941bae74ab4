using SEngine.Localization;

namespace FendeMex.HeroInfo
{
    /// <summary>
    /// Maps each hero type to its localized description text. Description ids run one per hero in
    /// case order, with the last two heroes using a separate id range.
    /// </summary>
    class HeroDescriptions
    {

        /// <summary>
        /// Any hero type without a case here, including None, gets an empty string. Callers that
        /// display the result should expect that.
        /// </summary>
        internal static string GetHeroDescriotion(HEROTYPE herotype)
        {
            // Starts empty so an unmatched hero returns "" rather than null.
            string text = "";
            switch (herotype)
            { 
                // The description ids sit 88 above the matching name ids for most heroes
                // (EricBloodaxe 543 -> 631). BorisOfBeard, RagnarTheVulgar and TrogdoorTheBold are
                // listed in a different order here than in HeroNames, so do not derive one id from
                // the other.
                case HEROTYPE.EricBloodaxe:
                    text = Localization.GetText(631);//Text of hero description
                    break;

                case HEROTYPE.SweynForkbeard:
                    text = Localization.GetText(632);//Text of hero description
                    break;

                case HEROTYPE.BorisOfBeard:
                    text = Localization.GetText(633);//Text of hero description 
                    break;

                case HEROTYPE.RagnarTheVulgar:
                    text = Localization.GetText(634);//Text of hero description 
                    break;

                case HEROTYPE.TrogdoorTheBold:
                    text = Localization.GetText(635);//Text of hero description 
                    break;

                case HEROTYPE.ThorOfLightning:
                    text = Localization.GetText(636);//Text of hero description 
                    break;

                case HEROTYPE.Poseidon:
                    text = Localization.GetText(637);//Text of hero description 
                    break;

                case HEROTYPE.CharlotteBraids:
                    text = Localization.GetText(638);//Text of hero description 
                    break;

                case HEROTYPE.OldorTwinSwords:
                    text = Localization.GetText(639);//Text of hero description 
                    break;

                case HEROTYPE.ColinTheAcurate:
                    text = Localization.GetText(640);//Text of hero description 
                    break;

                case HEROTYPE.BjornIronside:
                    text = Localization.GetText(641);//Text of hero description 
                    break;

                case HEROTYPE.BobelixTheLarge:
                    text = Localization.GetText(642);//Text of hero description 
                    break;

                case HEROTYPE.TheodorTheFriendly:
                    text = Localization.GetText(643);//Text of hero description 
                    break;

                case HEROTYPE.LaelTheMighty:
                    text = Localization.GetText(644);//Text of hero description 
                    break;

                case HEROTYPE.HackettTheUgly:
                    text = Localization.GetText(645);//Text of hero description 
                    break;

                case HEROTYPE.EdgarLongSpear:
                    text = Localization.GetText(646);//Text of hero description 
                    break;

                case HEROTYPE.UkritTheSupreme:
                    text = Localization.GetText(647);//Text of hero description 
                    break;

                case HEROTYPE.VioletWaiola:
                    text = Localization.GetText(648);//Text of hero description 
                    break;

                case HEROTYPE.ZikmundTheVictorious:
                    text = Localization.GetText(649);//Text of hero description 
                    break;

                case HEROTYPE.FafnirOfGreed:
                    text = Localization.GetText(650);//Text of hero description 
                    break;

                case HEROTYPE.IcarusOfPeace:
                    text = Localization.GetText(651);//Text of hero description 
                    break;

                case HEROTYPE.GalinaOfSerenity:
                    text = Localization.GetText(652);//Text of hero description 
                    break;

                case HEROTYPE.PrincessValda:
                    text = Localization.GetText(653);//Text of hero description 
                    break;

                case HEROTYPE.SharpArrowYaegar:
                    text = Localization.GetText(654);//Text of hero description 
                    break;

                case HEROTYPE.KacperTreasureHunter:
                    text = Localization.GetText(655);//Text of hero description 
                    break;

                case HEROTYPE.EgilOverlord:
                    text = Localization.GetText(656);//Text of hero description 
                    break;

                case HEROTYPE.MaarkuGodOfWar:
                    text = Localization.GetText(657);//Text of hero description 
                    break;

                case HEROTYPE.DivineProtectorAsmundr:
                    text = Localization.GetText(658);//Text of hero description 
                    break;

                case HEROTYPE.HelmetHjalmar:
                    text = Localization.GetText(659);//Text of hero description 
                    break;

                case HEROTYPE.BrunhildOfArmor:
                    text = Localization.GetText(660);//Text of hero description 
                    break;

                case HEROTYPE.PiperKokopelli:
                    text = Localization.GetText(661);//Text of hero description 
                    break;

                case HEROTYPE.EV_WestWindZephyrus:
                    text = Localization.GetText(662);//Text of hero description 
                    break;

                case HEROTYPE.EV_PrincessVolva:
                    text = Localization.GetText(663);//Text of hero description 
                    break;

                case HEROTYPE.ShakaMulu:
                    text = Localization.GetText(664);//Text of hero description 
                    break;

                case HEROTYPE.Gacha_Hercules:
                    text = Localization.GetText(665);//Text of hero description 
                    break;

                case HEROTYPE.EV_Virgo:
                    text = Localization.GetText(666);//Text of hero description 
                    break;

                case HEROTYPE.HorusNebra:
                    text = Localization.GetText(667);//Text of hero description 
                    break;

                case HEROTYPE.EV_HaconGrizzlebeard:
                    text = Localization.GetText(668);//Text of hero description 
                    break;

                case HEROTYPE.Mustachio:
                    text = Localization.GetText(669);//Text of hero description 
                    break;

                case HEROTYPE.EV_SagittariusChiron:
                    text = Localization.GetText(670);//Text of hero description 
                    break;

                case HEROTYPE.EV_SurtrBringerOfRagnarok:
                    text = Localization.GetText(671);//Text of hero description 
                    break;

                case HEROTYPE.Gacha_JotunnFrostKnight:
                    text = Localization.GetText(672);//Text of hero description 
                    break;

                case HEROTYPE.HeydarTheLion:
                    text = Localization.GetText(673);//Text of hero description 
                    break;

                case HEROTYPE.Gacha_BoreasNorthWind:
                    text = Localization.GetText(674);//Text of hero description 
                    break;

                case HEROTYPE.EV_ThemisLibra:
                    text = Localization.GetText(675);//Text of hero description 
                    break;

                case HEROTYPE.EV_Pisces:
                    text = Localization.GetText(676);//Text of hero description 
                    break;

                case HEROTYPE.EV_Scorpio:
                    text = Localization.GetText(677);//Text of hero description 
                    break;

                case HEROTYPE.EV_GeminiPollux:
                    text = Localization.GetText(678);//Text of hero description 
                    break;

                case HEROTYPE.EV_GeminiCastor:
                    text = Localization.GetText(679);//Text of hero description 
                    break;

                case HEROTYPE.EV_Aries:
                    text = Localization.GetText(680);//Text of hero description 
                    break;

                case HEROTYPE.EV_Taurus:
                    text = Localization.GetText(681);//Text of hero description 
                    break;

                case HEROTYPE.EV_Capricorn:
                    text = Localization.GetText(682);//Text of hero description 
                    break;

                case HEROTYPE.EV_Cancer:
                    text = Localization.GetText(683);//Text of hero description 
                    break;

                case HEROTYPE.EV_Aquarius:
                    text = Localization.GetText(684);//Text of hero description 
                    break;

                case HEROTYPE.EV_Medusa:
                    text = Localization.GetText(685);//Text of hero description 
                    break;

                case HEROTYPE.SpikeBallOlek:
                    text = Localization.GetText(686);//Text of hero description 
                    break;

                case HEROTYPE.VanceOfTheMoors:
                    text = Localization.GetText(687);//Text of hero description 
                    break;

                case HEROTYPE.BorghildThePoisoner:
                    text = Localization.GetText(688);//Text of hero description 
                    break;

                case HEROTYPE.PR_DaveRodden:
                    text = Localization.GetText(689);//Text of hero description 
                    break;

                case HEROTYPE.PR_QueenThornbjorg:
                    text = Localization.GetText(690);//Text of hero description 
                    break;

                case HEROTYPE.PR_CurlyHornKari:
                    text = Localization.GetText(691);//Text of hero description 
                    break;

                case HEROTYPE.PR_Vermundr:
                    text = Localization.GetText(692);//Text of hero description 
                    break;

                case HEROTYPE.PR_SinfjotliWolfHide:
                    text = Localization.GetText(693);//Text of hero description 
                    break;

                case HEROTYPE.PR_HakiSeaKing:
                    text = Localization.GetText(694);//Text of hero description 
                    break;

                case HEROTYPE.PR_HagbardSeaKing:
                    text = Localization.GetText(695);//Text of hero description 
                    break;

                case HEROTYPE.PR_HalfdanRagnarsson:
                    text = Localization.GetText(696);//Text of hero description 
                    break;

                case HEROTYPE.BlacksmithRegin:
                    text = Localization.GetText(697);//Text of hero description 
                    break;

                case HEROTYPE.ShieldMaidenLagertha:
                    text = Localization.GetText(698);//Text of hero description 
                    break;

                case HEROTYPE.PR_BerserkirHaraldr:
                    text = Localization.GetText(699);//Text of hero description 
                    break;

                case HEROTYPE.PR_AlfhildrLightElf:
                    text = Localization.GetText(700);//Text of hero description 
                    break;

                case HEROTYPE.EV_SantosClaws:
                    text = Localization.GetText(701);//Text of hero description 
                    break;

                case HEROTYPE.PR_FasTheDruid:
                    text = Localization.GetText(702);//Text of hero description 
                    break;

                case HEROTYPE.PR_ErikTheRed:
                    text = Localization.GetText(703);//Text of hero description 
                    break;

                case HEROTYPE.PR_Eddie:
                    text = Localization.GetText(704);//Text of hero description 
                    break;

                case HEROTYPE.PR_VidarFighterInWoods:
                    text = Localization.GetText(705);//Text of hero description 
                    break;

                case HEROTYPE.PR_FlygjurGuardianSpirit:
                    text = Localization.GetText(706);//Text of hero description 
                    break;

                case HEROTYPE.PR_KingVikarr:
                    text = Localization.GetText(707);//Text of hero description 
                    break;

                case HEROTYPE.PR_JotunStarkadder:
                    text = Localization.GetText(708);//Text of hero description 
                    break;

                case HEROTYPE.EV_SongTheCultivar:
                    text = Localization.GetText(709);//Text of hero description 
                    break;

                case HEROTYPE.EV_PoyMalusDomestica:
                    text = Localization.GetText(710);//Text of hero description 
                    break;

                case HEROTYPE.EV_SiebjornWulfmangler:
                    text = Localization.GetText(711);//Text of hero description 
                    break;

                case HEROTYPE.PR_Kelso:
                    text = Localization.GetText(712);//Text of hero description 
                    break;

                case HEROTYPE.PR_CharlesBarkley:
                    text = Localization.GetText(713);//Text of hero description 
                    break;

                case HEROTYPE.PR_Lemon:
                    text = Localization.GetText(714);//Text of hero description 
                    break;

                case HEROTYPE.EV_Coco:
                    text = Localization.GetText(715);//Text of hero description 
                    break;

                case HEROTYPE.PR_Klo:
                    text = Localization.GetText(716);//Text of hero description 
                    break;

                case HEROTYPE.PR_Heimdallr:
                    text = Localization.GetText(717);//Text of hero description 
                    break;

                case HEROTYPE.PR_Skaukatts:
                    text = Localization.GetText(718);//Text of hero description 
                    break;
                    
                // These two heroes use ids outside the 631..718 block. Keep them in step with the
                // name ids 2732 and 2733.
                case HEROTYPE.EV_ChickenLicken:
                    text = Localization.GetText(2734);//Text of hero description 
                    break;

                case HEROTYPE.EV_DogHero:
                    text = Localization.GetText(2735);//Text of hero description 
                    break;
            }
            // An empty localized string is passed through unchanged. Unlike HeroNames, there is no
            // placeholder text.
            return text;
        }
    }
}
