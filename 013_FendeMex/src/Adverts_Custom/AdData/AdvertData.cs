/*
 * Supplies the content for one in-game advert scene, picked from eleven fixed sets. GetAdInfo asks
 * a shared RandomizeRepeatLimiter, created on first use, for an index drawn with Game1.Rnd. A
 * switch maps that index to one of the private builder methods. Each builder makes a fresh list of
 * CharacterText lines, pairing each line with the hero type that speaks it. It then wraps the
 * list, the scene settings, a title, an address string and an ExternalLinks value in a new AdInfo.
 * The only state kept between calls is the limiter in the static field.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;
using SEngine.Localization;
using FendeMex.Adverts_Custom.AdWorld;



namespace FendeMex.Adverts_Custom.AdData
{
    /// <summary>
    /// Every member is static, and the limiter field is the only state, so all callers draw from
    /// the same selection object.
    /// </summary>
    class AdvertData
    {
        /// <summary>
        /// Returns a newly built AdInfo for one of the eleven sets. The result starts as the
        /// SetUpTinyDieDungeon set so that something is returned even when the index matches no
        /// case. For example, an index of 11 or -1 reaches no case and returns that default
        /// unchanged. Indices 0 to 9 replace the default, and 10 builds the same set again.
        /// </summary>
        internal static AdInfo GetAdInfo()
        {
            AdInfo toRet = SetUpTinyDieDungeon();
            // The limiter is created only on the first call and then kept in the static field, so
            // every later call reuses the same limiter object instead of starting a new one.
            if (randomizerForIntro == null)
            {
                // Both constructor arguments are 11, the same as the number of cases the switch
                // below handles.
                randomizerForIntro = new RandomizeRepeatLimiter(11, 11);
                toRet = SetUpTinyDieDungeon();
            }


            // Game1.Rnd is passed to the limiter as its source of randomness. For example, a
            // returned 3 leads to case 3, so the result becomes the SetUpWhales set with four
            // lines and the water floor.
            int choose = randomizerForIntro.GetNextIndex(Game1.Rnd);

            // Index to builder: 0 SetUpTurtles, 1 SetUpMonekys, 2 SetUpOceans, 3 SetUpWhales, 4
            // SetUpAmphibians, 5 SetUpFACEBOOK, 6 SetUpVikingsAlbum, 7 SetUpREddit, 8 SetUpWikia,
            // 9 SetUpTwitter, 10 SetUpTinyDieDungeon. A new set needs its own case here, because
            // without one its index would return the default.
            switch(choose)
            {
                case 0:
                    {
                        toRet = SetUpTurtles();
                        break;
                    }

                case 1:
                    {
                        toRet = SetUpMonekys();
                        break;
                    }

                case 2:
                    {
                        toRet = SetUpOceans();
                        break;
                    }

                case 3:
                    {
                        toRet = SetUpWhales();
                        break;
                    }

                case 4:
                    {
                        toRet = SetUpAmphibians();
                        break;
                    }

                case 5:
                    {
                        toRet = SetUpFACEBOOK();
                        break;
                    }


                case 6:
                    {
                        toRet = SetUpVikingsAlbum();
                        break;
                    }

                case 7:
                    {
                        toRet = SetUpREddit();
                        break;
                    }
                case 8:
                    {
                        toRet = SetUpWikia();
                        break;
                    }
                case 9:
                    {
                        toRet = SetUpTwitter();
                        break;
                    }

                case 10:
                    {
                        toRet = SetUpTinyDieDungeon();
                        break;
                    }
            }
            // Each result is a separate object with its own list, so changing the lines of one
            // result does not touch any other result.
            return toRet;
        }

        /// <summary>
        /// Shared by every call and every caller. It stays null until the first GetAdInfo call
        /// creates it.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForIntro = null;

        /// <summary>
        /// Builds the default set: five localized lines, all spoken by one hero type, plus a
        /// localized title. It is the only set that passes an empty address string together with an
        /// ExternalLinks value other than ExternalLinks.None.
        /// </summary>
        static AdInfo SetUpTinyDieDungeon()
        {
            // A new list is made on each call, so no two returned AdInfo objects share the same
            // list of lines.
            List<CharacterText> Text = new List<CharacterText>();

            // Each line is looked up through Localization.GetText, with its TEXT_IDENTIFIERS value
            // cast to int. The lookup runs on every call, and nothing is cached in this class.
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_ADVERT_DIEDUNGEON_TEXT_0), FendeMex.HeroInfo.HEROTYPE.EricBloodaxe));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_ADVERT_DIEDUNGEON_TEXT_1), FendeMex.HeroInfo.HEROTYPE.EricBloodaxe));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_ADVERT_DIEDUNGEON_TEXT_2), FendeMex.HeroInfo.HEROTYPE.EricBloodaxe));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_ADVERT_DIEDUNGEON_TEXT_3), FendeMex.HeroInfo.HEROTYPE.EricBloodaxe));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_ADVERT_DIEDUNGEON_TEXT_4), FendeMex.HeroInfo.HEROTYPE.EricBloodaxe));

            // Arguments in order: floor, sky type, AdverBitsType, a flag, the lines, the title, an
            // address string and an ExternalLinks value. This set uses the Beach floor, the
            // VikingCutScene sky, Rocket bits and false for the flag.
            AdInfo TTDDInfo = new AdInfo
            (
                AD_WORLD_FLOOR.Beach,
                ADVERT_SKYTYPE.VikingCutScene,
                AdverBitsType.Rocket,
                false,
                Text,
                Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_ADVERT_DIEDUNGEON_TITLE),
                "",
                ExternalLinks.TinyDiceDungeon
            );
            return TTDDInfo;
        }

        /// <summary>
        /// Six localized lines: the first is spoken by one hero type and the other five by a
        /// second. The title is also localized.
        /// </summary>
        static AdInfo SetUpTurtles()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_TURTLE_TEXT_0), FendeMex.HeroInfo.HEROTYPE.EV_SurtrBringerOfRagnarok));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_TURTLE_TEXT_1), FendeMex.HeroInfo.HEROTYPE.Gacha_Hercules));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_TURTLE_TEXT_2), FendeMex.HeroInfo.HEROTYPE.Gacha_Hercules));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_TURTLE_TEXT_3), FendeMex.HeroInfo.HEROTYPE.Gacha_Hercules));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_TURTLE_TEXT_4), FendeMex.HeroInfo.HEROTYPE.Gacha_Hercules));
            Text.Add(new CharacterText(Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_TURTLE_TEXT_5), FendeMex.HeroInfo.HEROTYPE.Gacha_Hercules));

                

            // Uses the SandyDirt floor, the ABurner sky and Atlantis bits, with the flag set to
            // false. It passes a real address string and ExternalLinks.None, as every builder
            // except the default one does.
            AdInfo TurtlesInfo = new AdInfo
            (
                AD_WORLD_FLOOR.SandyDirt,
                ADVERT_SKYTYPE.ABurner,
                AdverBitsType.Atlantis,
                false,
                Text,
                Localization.GetText((int)FendeMex.Localization_Enums.TEXT_IDENTIFIERS.ADVERT_TURTLE_TITLE),
                "http://www.seaturtlefoundation.org/",
                ExternalLinks.None
            );
            return TurtlesInfo;
        }

        /// <summary>
        /// From this builder on, lines and titles are literal uppercase English strings rather than
        /// Localization.GetText lookups, so their text does not change with the selected language.
        /// This set has eight lines: the first from one hero type and the other seven from another.
        /// </summary>
        static AdInfo SetUpMonekys()
        {
            List<CharacterText> Text = new List<CharacterText>();

            // Each CharacterText keeps the literal text exactly as written, and the list holds the
            // lines in the order they are added.
            Text.Add(new CharacterText
                (
                "MONKEYS... THEY ARE AMAZING RIGHT? WRONG.. THEY ARE THE CURSE OF THE PLANET.",
                FendeMex.HeroInfo.HEROTYPE.Gacha_Hercules
                )
                );

            Text.Add(new CharacterText
                (
                "I THINK YOU MAY HAVE MET MY FRIEND WHO TALKS ABOUT TURTLES... WELL LET ME TELL YOU SOMETHING, I WAS IN THE TUNNEL OF TIME, AND I SAW THESE MOVING IMAGES ON THE TIME TRAVELLER'S PORTABLE DEVICE.",
                FendeMex.HeroInfo.HEROTYPE.EV_SurtrBringerOfRagnarok
                )
                );

            Text.Add(new CharacterText
                (
                "NOW SIT DOWN. THIS IS SCARY...",
                FendeMex.HeroInfo.HEROTYPE.EV_SurtrBringerOfRagnarok
                )
                );

            Text.Add(new CharacterText
                (
                "ARE YOU SITTING DOWN? YES? GOOD... OK WHAT I AM ABOUT TO TELL YOU MAY SHOCK YOU.",
                FendeMex.HeroInfo.HEROTYPE.EV_SurtrBringerOfRagnarok
                )
                );

            Text.Add(new CharacterText
                (
                "IN THE FUTURE, MONKEYS WILL LEARN TO TALK. THEY WILL PICK UP THINGS CALLED GUNS AND ENGAGE IN A BLOODY WAR AGAINST OUR KIND.",
                FendeMex.HeroInfo.HEROTYPE.EV_SurtrBringerOfRagnarok
                )
                );

            Text.Add(new CharacterText
                (
                "THERE WILL BE A WHOLE PLANET OF APES, AT LEAST THAT'S WHAT THE SCREEN FROM THE FUTURE TOLD ME. APES ARE BAD... THEY WILL DESTROY US ALL!",
                FendeMex.HeroInfo.HEROTYPE.EV_SurtrBringerOfRagnarok
                )
                );

            Text.Add(new CharacterText
                (
                "THERE WILL BE MANY STORIES TOLD IN THE FUTURE ABOUT THESE PLANETS OF APES, AND IT'S IN OUR BEST INTERESTS TO STOP THE APES NOW, BEFORE THINGS GET OUT OF HAND.",
                FendeMex.HeroInfo.HEROTYPE.EV_SurtrBringerOfRagnarok
                )
                );

            Text.Add(new CharacterText
                (
                "THERE IS A BUTTON THERE, THAT TAKES YOU TO AN ENEMY WEBSITE. GO THERE AND STUDY THE ENEMY SO YOU MAY DEFEAT IT. PLAYER OF THIS GAME, WHO RESIDES IN THE FUTURE... I ASK YOU TO STOP THIS ORANGE MENACE BEFORE IT'S TOO LATE!",
                FendeMex.HeroInfo.HEROTYPE.EV_SurtrBringerOfRagnarok
                )
                );
            // Soil floor, NMSky sky and Palms bits, with true for the flag. This is one of four
            // sets that pass true, along with SetUpAmphibians, SetUpWikia and SetUpTwitter.
            AdInfo MonkeyInfo = new AdInfo
            (
                AD_WORLD_FLOOR.Soil,
                ADVERT_SKYTYPE.NMSky,
                AdverBitsType.Palms,
                true,
                Text,
                "ORANGUTANS: THE ORANGE MENACE",
                "https://orangutan.org/",
                ExternalLinks.None
            );
            return MonkeyInfo;
        }

        /// <summary>
        /// Eight lines, all from one hero type. This set and SetUpMonekys have the most lines,
        /// eight each.
        /// </summary>
        static AdInfo SetUpOceans()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText
            (
            "AS A VIKING, I MAKE ALL OF MY LIVING FROM THE OCEAN.",
            FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
             )
             );
            Text.Add(new CharacterText
          (
          "I WANT TO PROTECT MY LIVELIHOOD AND THE INCOME OF MY GREAT GRANDCHILDREN. FIRST LET ME TELL YOU ABOUT PLASTICS.",
          FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
           )
           );
            Text.Add(new CharacterText
            (
            "IN THE VIKING AGE, WE DON'T HAVE PLASTICS, WE DON'T EVEN KNOW WHAT THEY ARE. BUT THEY WILL BE IMPORTANT IN THE FUTURE FOR MAKING NOVELTY VIKING HATS AND OTHER IMPORTANT ITEMS.",
            FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
             ));
            Text.Add(new CharacterText
        (
        "UNFORTUNATELY PLASTICS DON'T BREAK DOWN LIKE OTHER THINGS, AND SOMETIMES PLASTIC VIKING HATS ARE LOST AT SEA. THESE ITEMS CAUSE GREAT HARM TO THE OCEANS.",
        FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
         ));

            Text.Add(new CharacterText
              (
              "PLASTICS END UP EATEN BY ANIMALS AND ARE ALMOST EVERYWHERE IN THE SEA. THE LEVEL OF THIS POLLUTION IS ASTOUNDING!",
              FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
               ));
            Text.Add(new CharacterText
              (
              "SO, AS I AM IN THE PAST, I CAN TELL YOU IN THE FUTURE TO TRY TO DISCOVER PLASTIC IN THE FIRST PLACE... BUT IF YOU DO, THEN PLEASE BE CAREFUL WITH THEM, TRY TO AVOID USING THEM AS MUCH AS POSSIBLE.",
              FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
               ));
            Text.Add(new CharacterText
                (
                "I HEAR VIDEO GAME CONSOLES WILL BE MADE FROM PLASTIC. AND THAT WITHOUT THEM, THE WORLD WILL END. SO SOME USES OF PLASTIC ARE OK.",
                FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
                 ));
            Text.Add(new CharacterText
                (
                "ANYWAY LEARN MORE ABOUT THE SEA BY GOING TO THAT WEBSITE.",
                FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
                 ));

            // Decking floor, which no other set uses, with the OutRn sky, JeepAndGas bits and
            // false for the flag.
            AdInfo OceansInfo = new AdInfo
            (
                AD_WORLD_FLOOR.Decking,
                ADVERT_SKYTYPE.OutRn,
                AdverBitsType.JeepAndGas,
                false,
                Text,
                "SAVE OUR SEAS",
                "http://saveourseas.com/",
               ExternalLinks.None
            );
            return OceansInfo;
        }

        /// <summary>
        /// Four lines, all from a single hero type.
        /// </summary>
        static AdInfo SetUpWhales()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText
                (
                "WHAT IS BIGGER THAN A VIKING SHIP? THE HELLISH BEAST KNOWN AS A WHALE!!",
                FendeMex.HeroInfo.HEROTYPE.PrincessValda
                 ));
            Text.Add(new CharacterText
          (
          "WHILE I DON'T TAKE TOO KINDLY TO WHALES COMING UP AND NUZZLING MY BOAT, I DO RESPECT THAT THEY HAVE A RIGHT TO BE DOING WHAT EVER IT IS THEY LIKE TO DO IN THE OCEAN.",
          FendeMex.HeroInfo.HEROTYPE.PrincessValda
           ));
            Text.Add(new CharacterText
              (
              "SO, WHY IS IT THAT THIS WEBSITE HAS ONLY COLLECTED 2500 SIGNATURES TO STOP PEOPLE BATTLING WHALES? I DON'T KNOW. BUT YOU COULD ADD TO THEM.",
              FendeMex.HeroInfo.HEROTYPE.PrincessValda
               ));
            Text.Add(new CharacterText
            (
            "WHALES, LIKE DRAGONS NEED TO BE KEPT AROUND FOREVER. CAN YOU IMAGINE A WORLD WITHOUT DRAGONS? I SHUDDER WHEN I THINK ABOUT IT, THAT MAJESTIC BEAUTY AND POWER, ALL BUT A MEMORY.",
            FendeMex.HeroInfo.HEROTYPE.PrincessValda
             ));

            // Water floor and the VikingCutScene sky, which the default set and SetUpTwitter also
            // use. FarGreyBuildings bits, flag false.
            AdInfo WhalesInfo = new AdInfo
            (
                AD_WORLD_FLOOR.Water,
                ADVERT_SKYTYPE.VikingCutScene,
                AdverBitsType.FarGreyBuildings,
                false,
                Text,
                "WHALES THE DRAGONS OF THE SEA",
                "http://us.whales.org/act-right-now",
               ExternalLinks.None
            );
            return WhalesInfo;
        }

        /// <summary>
        /// Five lines: the first from one hero type and the other four from a second.
        /// </summary>
        static AdInfo SetUpAmphibians()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText
                (
                "I HAVE A THEORY ABOUT LIZARDS, THEY ARE MADE OF LIQUID... I THINK I HAVE PROOF, SO HEAR ME OUT.",
                FendeMex.HeroInfo.HEROTYPE.MaarkuGodOfWar
                 ));

            Text.Add(new CharacterText
          (
          "A MILLION OR SO YEARS AGO, THERE WERE THESE BIG BIG LIZARDS CALLED DINOSAURS, THEN A HUGE ROCK FELL FROM THE SKY AND BLASTED THEM ALL IN TO PIECES.",
          FendeMex.HeroInfo.HEROTYPE.GalinaOfSerenity
           ));
            Text.Add(new CharacterText
             (
             "BUT WHAT PEOPLE DON'T KNOW, IS THAT THEY DIDNT DIE! THEY JUST BECAME LOTS OF SMALLER LIZARDS. SO WHILE THERE MIGHT NOT BE ANY MORE T-REX TO BE TERRIFIED OF, THEY ARE STILL HERE.",
             FendeMex.HeroInfo.HEROTYPE.GalinaOfSerenity
              ));
            Text.Add(new CharacterText
             (
             "GO TO A HOT COUNTRY AND YOU WILL SEE LITTLE LIZARDS ALL OVER THE PLACE! NOW DON'T TELL ME THEY JUST EVOLVED LIKE THAT, I KNOW THE TRUTH, THEY ARE ALL LIVING DINOSAUR FRAGMENTS WAITING TO BECOME ONE AGAIN.",
             FendeMex.HeroInfo.HEROTYPE.GalinaOfSerenity
              ));
            Text.Add(new CharacterText
             (
             "SO, IF YOU GET ENOUGH SMALL LIZARDS TOGETHER THEY WILL FORM A TRICERATOPS, JUST LIKE DROPS OF WATER FORM AN OCEAN. IF YOU DON'T BELIVE ME, YOU CAN STUDY THEM FOR YOURSELF AT THAT WATER LIZARD FOCUSED WEBSITE FLOATING IN THE SKY.",
                FendeMex.HeroInfo.HEROTYPE.GalinaOfSerenity
              ));

            // SandyDirt floor as in SetUpTurtles, NMSky sky as in SetUpMonekys, RedTrees bits, and
            // true for the flag.
            AdInfo AmphibiansInfo = new AdInfo
            (
                AD_WORLD_FLOOR.SandyDirt,
                ADVERT_SKYTYPE.NMSky,
                AdverBitsType.RedTrees,
                true,
                Text,
                "AMPHIBIANS",
                "http://www.amphibians.org/",
                ExternalLinks.None
            );
            return AmphibiansInfo;
        }

        /// <summary>
        /// Four lines, all from one hero type. The title and the address string are literal values,
        /// like those of the builders after it.
        /// </summary>
        static AdInfo SetUpFACEBOOK()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText
                (
                "DO YOU LIKE THIS GAME OR HATE IT? I ONLY FOUND OUT IT WAS A GAME THE OTHER DAY, AND I WAS TOLD NOT TO TELL ANYONE ELSE AS IT WOULD CAUSE WIDESPREAD PANIC.",
                FendeMex.HeroInfo.HEROTYPE.HelmetHjalmar
                 ));
            Text.Add(new CharacterText
          (
          "IMAGINE FINDING OUT THAT THE REALITY YOU THOUGHT WAS REAL IS IN FACT NOT REAL... BUT IT IS REAL, JUST A DIFFERENT KIND OF REAL... IT'S PRETTY CONFUSING, BUT MY EXCEPTIONALY TALL BRAIN IS MORE THAN CAPABLE OF HANDLING SUCH THINGS.",
          FendeMex.HeroInfo.HEROTYPE.HelmetHjalmar
           ));
            Text.Add(new CharacterText
              (
              "ANYWAY, TO HELP SUPPORT US IN OUR UNEXPECTED PREDICAMENT OF BEING REAL BUT NOT REAL, YOU CAN GO AND LIKE OUR FACEBOOK PAGE.",
              FendeMex.HeroInfo.HEROTYPE.HelmetHjalmar
               ));
            Text.Add(new CharacterText
              (
              "FACEBOOK, IT'S THE WEIRDEST BOOK I HAVE EVER SEEN... I READ THIS THING - THE GREATEST VIKING LEADERS, AND IT TOLD ME I WOULDN'T BELIEVE WHO WAS NUMBER TEN. WELL I DID, AS IT WAS ME. I AM PLEASED FACEBOOK IS TRAPPED IN THE FUTURE, WHERE IT BELONGS.",
              FendeMex.HeroInfo.HEROTYPE.HelmetHjalmar
               ));
            // Soil floor, OutRn sky, VeryFarGreyBuildings bits, flag false.
            AdInfo FacebookInfo = new AdInfo
            (
                AD_WORLD_FLOOR.Soil,
                ADVERT_SKYTYPE.OutRn,
                AdverBitsType.VeryFarGreyBuildings,
                false,
                Text,
                "THE LAST VIKINGS, FACEBOOK PAGE",
                "https://vikingsgame.example/facebook",
                ExternalLinks.None
            );
            return FacebookInfo;
        }

        /// <summary>
        /// Four lines: the first from one hero type and the other three from another.
        /// </summary>
        static AdInfo SetUpVikingsAlbum()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText
                (
                "THE MUSICIANS IN THE TAVERN ARE REALLY LOUD. I KNOW WE NEVER SEE THEM, BUT WOW, CAN WE HEAR THEM!",
                FendeMex.HeroInfo.HEROTYPE.GalinaOfSerenity
                 ));
            Text.Add(new CharacterText
          (
          "EVERYWHERE I GO I HEAR THEIR MUSIC WHETHER IT BE IN THE TOWN, OUT IN A BATTLE, OR EVEN IN THE LAND OF ODIN! THEY JUST NEVER EVER STOP PLAYING!",
          FendeMex.HeroInfo.HEROTYPE.MaarkuGodOfWar
           ));
            Text.Add(new CharacterText
              (
              "WHAT MAKES IT WORSE IS THAT THEY ONLY SEEM TO KNOW TEN OR SO PIECES OF MUSIC! I WISH THEY WOULD STOP.",
             FendeMex.HeroInfo.HEROTYPE.MaarkuGodOfWar
               ));
            Text.Add(new CharacterText
              (
              "IF YOU WANT TO KNOW WHAT I AM TALKING ABOUT WHY NOT GO AND DOWNLOAD THEIR MUSIC SO YOU CAN SHARE MY PAIN! IT'S JUST AWFUL!",
              FendeMex.HeroInfo.HEROTYPE.MaarkuGodOfWar
               ));
            // PortSide floor, which no other set uses, with the ABurner sky, ShopHouses bits and
            // false for the flag.
            AdInfo VikingsAlbumInfo = new AdInfo
            (
                AD_WORLD_FLOOR.PortSide,
                ADVERT_SKYTYPE.ABurner,
                AdverBitsType.ShopHouses,
                false,
                Text,
                "THE LAST VIKINGS, SOUNDTRACK ON BANDCAMP",
                "https://vikingsgame.example/soundtrack",
               ExternalLinks.None
            );
            return VikingsAlbumInfo;
        }

        /// <summary>
        /// Six lines, all from one hero type. Some strings contain tilde characters, which are
        /// stored unchanged as part of the text.
        /// </summary>
        static AdInfo SetUpREddit()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText
                (
                "WHY IS IT CALLED REDDIT?",
                FendeMex.HeroInfo.HEROTYPE.EV_Taurus
                 ));
            Text.Add(new CharacterText
          (
          "THERE IS A LAST VIKINGS PAGE THERE, HAVE YOU READ IT?~~I GUESS THAT'S WHY IT'S CALLED REDDIT, BECAUSE OF READ IT.~I HAD NEVER REALLY THOUGHT ABOUT IT BEFORE NOW.",
          FendeMex.HeroInfo.HEROTYPE.EV_Taurus
           ));
            Text.Add(new CharacterText
              (
              "WHAT OTHER CLEVER NAMES ARE THERE? MAYBE LONG BOAT, BUT NO, THAT'S LESS CLEVER AND MORE LITERAL. YOU PEOPLE OF THE FUTURE MUST THINK OUR GRASP OF ENGLISH IS TERRIBLE AND UNIMAGINATVE... WELL LET ME TELL YOU SOMETHING...",
              FendeMex.HeroInfo.HEROTYPE.EV_Taurus
               ));
            Text.Add(new CharacterText
              (
              "VIKINGS DON'T SPEAK ENGLISH!! ALL THE WORDS IN THIS GAME WERE CAREFULLY TRANSLATED IN TO ENGLISH FROM DONSK TUNGA, OR AS YOU WOULD CALL IT OLD NORSE.",
               FendeMex.HeroInfo.HEROTYPE.EV_Taurus
               ));
            Text.Add(new CharacterText
                (
                "FUNNY THING IS, BEFORE ENGLISH WAS ENGLISH, PEOPLE IN THE BRITSIH ISLES (THE ISLANDS OF OUR ENEMIES) SPOKE OLD NORSE.~~OUR LANGUAGE IS EVERYWHERE, IF IT WERENT FOR THE FATE THAT BEFELL US INSIDE THIS GAME, YOU WOULD PROBABLY ALL BE SPEAKING DONSK TUNGA NOW!",
                FendeMex.HeroInfo.HEROTYPE.EV_Taurus
                 ));
            Text.Add(new CharacterText
                (
                "THIS GAME IS ACTUALLY A TRICK, THE MORE OF US YOU SAVE, THE MORE YOU CHANGE HISTORY. LIKE THAT MOVIE WITH MICHAEL J FOX(Y) AS YOU PLAY, MORE OF US ARE SAVED, AND YOUR FUTURE SLOWLY CHANGES, THE WORDS YOU UNDERSTAND WILL CHANGE FROM ORO SKIIJA MAL.",
                FendeMex.HeroInfo.HEROTYPE.EV_Taurus
                 ));
            // Beach floor as in the default set, with the OutRn sky, SandMountains bits and false
            // for the flag.
            AdInfo REdditInfo = new AdInfo
            (
                AD_WORLD_FLOOR.Beach,
                ADVERT_SKYTYPE.OutRn,
                AdverBitsType.SandMountains,
                false,
                Text,
                "THE LAST VIKINGS REDDIT",
                "https://vikingsgame.example/reddit",
               ExternalLinks.None
            );
            return REdditInfo;
        }

        /// <summary>
        /// Four lines, all from one hero type.
        /// </summary>
        static AdInfo SetUpWikia()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText
                (
                "YOU KNOW WHAT WOULD BE GOOD, IF THERE WAS AN ENCYCLOPEDIA OF OUR WORLD! A PLACE WHERE EVERY SMALL FACT WAS COLLECTED, SO PEOPLE LIKE ME COULD INSTANTLY KNOW EVERYTHING ABOUT EVERYTHING, WITH THAT KIND OF KNOWLEDGE, I COULD RULE THE WORLD!",
                FendeMex.HeroInfo.HEROTYPE.EV_HaconGrizzlebeard
                 ));
            Text.Add(new CharacterText
          (
          "I HEARD THAT THE PEOPLE OF THE FUTURE ARE COMBINING THEIR STRENGTHS TO MAKE SUCH A TOME OF INFORMATION. BUT I HEAR I CANNOT READ IT AS A TRADITIONAL BOOK.",
          FendeMex.HeroInfo.HEROTYPE.EV_HaconGrizzlebeard
           ));
            Text.Add(new CharacterText
              (
              "THE INFORMATION IS COLLATED IN A WIKI, THE KNOWLEDGE CONTAINED THEREIN WOULD MAKE ME MORE POWERFUL THAN ODIN HIMSELF!",
              FendeMex.HeroInfo.HEROTYPE.EV_HaconGrizzlebeard
               ));
            Text.Add(new CharacterText
              (
              "ALL I KNOW IS I NEED SOMETHING CALLED THE INTERNET TO READ IT. IF ONLY I HAD THE INTERNET... DO YOU HAVE THE INTERNET?",
              FendeMex.HeroInfo.HEROTYPE.EV_HaconGrizzlebeard
               ));
            // Same floor, Palms bits and true flag as SetUpMonekys, but with the ABurner sky.
            AdInfo WikiaInfo = new AdInfo
            (
                AD_WORLD_FLOOR.Soil,
                ADVERT_SKYTYPE.ABurner,
                AdverBitsType.Palms,
                true,
                Text,
                "THE LAST VIKINGS WIKI",
                "https://vikingsgame.example/wiki",
                ExternalLinks.None
            );
            return WikiaInfo;
        }

        /// <summary>
        /// The shortest set: two lines, both from one hero type.
        /// </summary>
        static AdInfo SetUpTwitter()
        {
            List<CharacterText> Text = new List<CharacterText>();

            Text.Add(new CharacterText
                (
                "I TELL YOU WHAT, I AM TIRED. I JUST FIND IT TIRING THINKING OF NEW THINGS TO SAY. MAYBE YOU DON'T? BUT FOR ME, THINKING IS TIRING. THIS IS WHY YOU WILL SEE US ALL REPEATING OURSELVES QUITE A LOT!",
                FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
                 ));
            Text.Add
            (
                new CharacterText
                (
                "YEP! NOTHING TO SAY APART FROM, I WISH THERE WERE SOME VIDEOS TO WATCH SO I DIDN'T HAVE TO THINK. I AM GUESSING OTHER PEOPLE HAVE THINGS TO SAY... FOR NOW JUST IGNORE ME!",
                FendeMex.HeroInfo.HEROTYPE.PR_BerserkirHaraldr
                 )
            );

            // Water floor and VikingCutScene sky as in SetUpWhales, SandMountains bits as in
            // SetUpREddit, and true for the flag.
            AdInfo TwitterInfo = new AdInfo
            (
                AD_WORLD_FLOOR.Water,
                ADVERT_SKYTYPE.VikingCutScene,
                AdverBitsType.SandMountains,
                true,
                Text,
                "WHERE PEOPLE SAY THINGS",
                "https://vikingsgame.example/twitter",
                ExternalLinks.None
            );

            return TwitterInfo;
        }
    }
}
