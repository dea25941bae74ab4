/*
 * Runs Odin's speech after a battle, once the valkyries have flown off. A state machine moves from
 * announcing the death, through an optional relic smash, to either reincarnating or sparing the
 * hero. It then raises a teleport flag once. Each line is picked from localized text using static
 * RandomizeRepeatLimiter instances shared by every manager. UpdateOdinTextManager is called every
 * frame. A tap while text is still printing completes it, and a tap on finished text moves to the
 * next stage.
 */
using SEngine;
using SEngine.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FendeMex.BeachBattle;
using FendeMex.HeroInfo;
using FendeMex.BeachBattle.EnvironmentData;
using SEngine.Localization;



namespace FendeMex.Vallhalla.VallhalaCharcters.OdinText
{
    /// <summary>
    /// Conversation stages in order. None means nothing has been said yet; Complete means the text
    /// box is closed and teleporting may start.
    /// </summary>
    enum ODINCURRENTLINE 
    {
        None, 

        AnnouncingDeath, 
        SmashingRelic,

        KillingHero,
        SparedViking,

        Complete,
    }


    class OdinTextManager
    {
        /// <summary>
        /// These are static, so each limiter's state carries across every manager created rather
        /// than being reset for each conversation.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForDeathText;
        static RandomizeRepeatLimiter randomizerForSmashedRelicText;
        static RandomizeRepeatLimiter randomizerForReincarnationText;
        static RandomizeRepeatLimiter randomizerSparedHero;


        /// <summary>
        /// HeroTaken is cast to HEROTYPE to name the hero in lines. A RelicTaken of -1 means no
        /// relic, and the relic stage is then skipped.
        /// </summary>
        int HeroTaken, RelicTaken;
        public bool HeroWasKiled;

        /// <summary>
        /// HasStartedTeleportingAway makes the teleport signal fire only once per manager.
        /// TeleportAwayNow is the signal itself.
        /// </summary>
        bool HasStartedTeleportingAway;
        public bool TeleportAwayNow;




       /// <summary>
       /// Starts at None, so the first update after the valkyries leave opens the conversation.
       /// </summary>
       ODINCURRENTLINE conversationstate = ODINCURRENTLINE.None;


       public OdinTextManager(int _RelicTaken, int _HeroTaken, bool HeroKilled) 
       {
           // The null check on the first limiter guards the creation of all four, so they are made
           // once, on the first construction.
           if (randomizerForDeathText == null) 
           {
               //INCREASE COUNT AND UPDATE GETTEXT IF NEED TO ADD MORE ITEMS
               randomizerForDeathText = new RandomizeRepeatLimiter(16, 16);
               randomizerForSmashedRelicText = new RandomizeRepeatLimiter(16, 16);
               randomizerForReincarnationText = new RandomizeRepeatLimiter(18, 18);
               randomizerSparedHero = new RandomizeRepeatLimiter(14, 14);

           }


           HeroTaken = _HeroTaken;
           RelicTaken = _RelicTaken;
           HeroWasKiled = HeroKilled;

           HasStartedTeleportingAway = false;
           TeleportAwayNow = false;
      }

        /// <summary>
        /// Does nothing until ValkyriesHaveFlownOff is true; after that each call reads the tap and
        /// text state and handles the current stage.
        /// </summary>
        public void UpdateOdinTextManager(Odin odin, Player player,  bool ValkyriesHaveFlownOff, HeroGuy heroguy)
       {

           if (ValkyriesHaveFlownOff) 
           {


               if (conversationstate == ODINCURRENTLINE.None)
               {
                   //first bit
                   conversationstate = ODINCURRENTLINE.AnnouncingDeath;
                   // The intro line starts in the same update as the state change, so the checks
                   // below already see its text box.
                   odin.Odincharacter.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.UP, AssetContainer.TextBoxTextSize, GetIntroText(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1f);

               }



               //checker for teleporting away
               this.TeleportAwayNow = false;


               bool textComplete = odin.Odincharacter.personalTextBox.textbox.paragraph.ParagraphIsComplete;
               // A nonnegative X in the first tap slot counts as a tap in this update; a negative
               // X means none.
               bool isTouchingScreen = player.player.touchinput.MultiTouchTapArray[0].X >= 0;

               //for speeding up text
               if (conversationstate == ODINCURRENTLINE.AnnouncingDeath)
               {
                   // The first tap only finishes the typing. The stage advances on a later tap
                   // once the paragraph is complete, so one tap never both skips text and moves
                   // on.
                   if (isTouchingScreen && !textComplete)
                   {
                       isTouchingScreen = false;
                       odin.Odincharacter.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                       odin.Odincharacter.personalTextBox.textbox.AutoCompleteParagraph();
                   }

                   //second bit
                   else if (isTouchingScreen)
                   {
                       // With a relic taken, Odin smashes it and says a relic line; otherwise the
                       // flow goes straight to the hero's fate.
                       if (RelicTaken > -1) //if 0 or 1
                       {
                           conversationstate = ODINCURRENTLINE.SmashingRelic;
                           odin.SmashRelicNow();
                           odin.Odincharacter.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.UP, AssetContainer.TextBoxTextSize, GetSmahsedRelicText(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1f);
                       }
                       else
                       {
                           GoToVikingDeathState(heroguy, odin, player);
                       }

                       isTouchingScreen = false;
                   }
               }

               else
                   if (conversationstate == ODINCURRENTLINE.SmashingRelic)
                   {

                       if (isTouchingScreen && !textComplete)
                       {
                           isTouchingScreen = false;
                           odin.Odincharacter.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                       }

                       else if (isTouchingScreen)
                       {
                           // After the relic stage, the hero's fate depends on HeroWasKiled.
                           GoToVikingDeathState(heroguy, odin, player);
                       }
                   }

               else
                  if (conversationstate == ODINCURRENTLINE.KillingHero)
                  {

                      if (isTouchingScreen && !textComplete)
                      {
                          isTouchingScreen = false;
                          odin.Odincharacter.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                      }

                      else if (isTouchingScreen)
                      {
                          odin.Odincharacter.StopTalkingAndCloseTextBox(true); //need to do this now so that it doesn't have any issues.
                          // Complete is reached from both the killing and the sparing stages; the
                          // next update then handles the teleport.
                          conversationstate = ODINCURRENTLINE.Complete;


                      }
                  }

                  else
                      if (conversationstate == ODINCURRENTLINE.SparedViking)
                      {

                          if (isTouchingScreen && !textComplete)
                          {
                              isTouchingScreen = false;
                              odin.Odincharacter.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                          }

                          else if (isTouchingScreen)
                          {
                              odin.Odincharacter.StopTalkingAndCloseTextBox(true); //need to do this now so that it doesn't have any issues.
                              conversationstate = ODINCURRENTLINE.Complete;

                          }
                      }

                      else
                          if (conversationstate == ODINCURRENTLINE.Complete)
                          {
                              // This guard keeps TeleportAwayNow from being raised again on later
                              // updates while the state stays Complete.
                              if (!HasStartedTeleportingAway)
                              {
                                  HasStartedTeleportingAway = true;

                                  //start teleporting away
                                  TeleportAwayNow = true;

                              }
                          }



           
           }
       
       }

        /// <summary>
        /// Chooses the hero's ending. A killed hero gets a reincarnation line and turns into a
        /// star; otherwise Odin says a spared line and the hero walks away. Each branch sets the
        /// stage whose later tap leads to Complete.
        /// </summary>
        private void GoToVikingDeathState(HeroGuy heroguy, Odin odin, Player player)
        {
            if (HeroWasKiled)
            {
                conversationstate = ODINCURRENTLINE.KillingHero;
                odin.Odincharacter.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.UP, AssetContainer.TextBoxTextSize, GetReincarnationText(player), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1f);
                heroguy.TurnInToStar();
            }
            else
            {
                odin.Odincharacter.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.UP, AssetContainer.TextBoxTextSize, GetSparedHeroText(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1f);
                conversationstate = ODINCURRENTLINE.SparedViking;
                heroguy.WalkAwayToFreedom();

            }
        }

       /// <summary>
       /// Starts from a default localized line and replaces it when the limiter returns 0 to 14;
       /// any other index keeps the default. The other text getters follow the same pattern.
       /// </summary>
       private string GetIntroText() 
       {
           string text = Localization.GetText(2256);
           int value = randomizerForDeathText.GetNextIndex(Game1.Rnd);

           switch (value) 
           {


               case 0:
                   text = Localization.GetText(2257);
                   break;

               case 1:
                   text = Localization.GetText(2258);
                   break;

               case 2:
                   text = Localization.GetText(2259);
                   break;

               case 3:
                   text = Localization.GetText(2260);
                   break;

               case 4:
                   text = Localization.GetText(2261);
                   break;

               case 5:
                   text = Localization.GetText(2262);
                   break;

               case 6:
                   text = Localization.GetText(2263);
                   break;

               case 7:
                   text = Localization.GetText(2264);
                   break;

               case 8:
                   text = Localization.GetText(2265);
                   break;
               case 9:
                   text = Localization.GetText(2266);
                   break;
               case 10:
                   text = Localization.GetText(2267);
                   break;
               case 11:
                   text = Localization.GetText(2268);
                   break;
               case 12:
                   text = Localization.GetText(2269);
                   break;
               case 13:
                   text = Localization.GetText(2270);
                   break;
               case 14:
                   text = Localization.GetText(2271);
                   break;

           }

           return text;
       
       }



       private string GetSmahsedRelicText()
       {
           string text = Localization.GetText(2272);
           // The index comes from randomizerForDeathText, the same limiter GetIntroText uses, so
           // both draws advance that one limiter.
           int value = randomizerForDeathText.GetNextIndex(Game1.Rnd);

           switch (value)
           {


               case 0:
                   text = Localization.GetText(2273);
                   break;

               case 1:
                   text = Localization.GetText(2274);
                   break;

               case 2:
                   text = Localization.GetText(2275);
                   break;

               case 3:
                   text = Localization.GetText(2276);
                   break;

               case 4:
                   text = Localization.GetText(2277);
                   break;

               case 5:
                   text = Localization.GetText(2278);
                   break;

               case 6:
                   text = Localization.GetText(2279);
                   break;

               case 7:
                   text = Localization.GetText(2280);
                   break;

               case 8:
                   text = Localization.GetText(2281);
                   break;

               case 9:
                   text = Localization.GetText(2282);
                   break;

               case 10:
                   text = Localization.GetText(2283);
                   break;

               case 11:
                   text = Localization.GetText(2284);
                   break;

               case 12:
                   text = Localization.GetText(2285);
                   break;

               case 13:
                   text = Localization.GetText(2286);
                   break;

               case 14:
                   text = Localization.GetText(2287);
                   break;
           }

           return text;
       }


       private string GetReincarnationText(Player player)
        {
            // The hero's name comes from the HeroTaken index and is filled into the format strings
            // used by several cases below.
            string heroname = HeroNames.GetHeroTypeToString((HEROTYPE)HeroTaken);

            string text = Localization.GetText(2288);
            int value = randomizerForReincarnationText.GetNextIndex(Game1.Rnd);

            switch (value)
            {

                case 0:
                    text = Localization.GetText(2289);
                    break;

                case 1:
                    text = Localization.GetText(2290);
                    break;

                case 2:
                    text = Localization.GetText(2291);
                    break;

                case 3:
                    text = Localization.GetText(2292);
                    break;

                case 4:
                    text = Localization.GetText(2293);
                    break;

                case 5:
                    text = Localization.GetText(2294);
                    break;
                case 6:
                    text = string.Format(Localization.GetText(2295), heroname);
                    break;

                case 7:
                    text = string.Format(Localization.GetText(2297), heroname);
                    break;

                case 8:
                    // Without a set display name, this case keeps the default text. With one, the
                    // line formats in both the hero name and the player's main display name, then
                    // appends a further localized string.
                    if (player.socialData.DisplayNameHasBeenSet)
                    {
                        text = string.Format(Localization.GetText(2298), heroname, player.socialData.GetMainDisplayName()) + Localization.GetText(2300);

                    }


                    break;


                case 9:
                    text = string.Format(Localization.GetText(2301), heroname);
                    break;

                case 10:
                    text = Localization.GetText(2303);
                    break;

                case 11:
                    text = Localization.GetText(2304);
                    break;

                case 12:
                    // Some cases join a plain localized prefix to a formatted string that names
                    // the hero.
                    text = Localization.GetText(2305) + string.Format(Localization.GetText(2306), heroname);
                    break;

                case 13:
                    text = string.Format(Localization.GetText(2307), heroname);
                    break;

                case 14:
                    text = Localization.GetText(2309);
                    break;


                case 15:
                    text = string.Format(Localization.GetText(2310), heroname);
                    break;

                case 16:
                    text = Localization.GetText(2312) + string.Format(Localization.GetText(2313), heroname);
                    break;

            }

            return text;

        }


        private string GetSparedHeroText()
        {
            string heroname = HeroNames.GetHeroTypeToString((HEROTYPE)HeroTaken);

            // Unlike the other getters, the default line here itself names the hero; any index
            // without a case keeps it.
            string text = string.Format(Localization.GetText(2314), heroname);
            int value = randomizerSparedHero.GetNextIndex(Game1.Rnd);

            switch (value)
            {
                case 0:
                    text = Localization.GetText(2316) + string.Format(Localization.GetText(2317), heroname);

                    break;

                case 1:
                    text = Localization.GetText(2318);
                    break;

                case 2:
                    text = Localization.GetText(2319);
                    break;

                case 3:
                    text = Localization.GetText(2320);
                    break;

                case 4:
                    text = Localization.GetText(2321);
                    break;

                case 5:
                    text = Localization.GetText(2322);
                    break;

                case 6:
                    text = Localization.GetText(2323);
                    break;

                case 7:
                    text = Localization.GetText(2324);
                    break;

                case 8:
                    text = Localization.GetText(2325);
                    break;

                case 9:
                    text = Localization.GetText(2326);
                    break;

                case 10:
                    text = Localization.GetText(2327);
                    break;

                case 11:
                    text = Localization.GetText(2328);
                    break;


            }

            return text;
        }

    }
}
