/*
 * Draws an "XP:" label and a "current/target" line under it for the primary selected hero. The XP
 * figure climbs as an outside counter falls. On each update, the drop in the counter since the
 * last call is added to XP, halved under auto-fire. The value is capped at the level target, and
 * the colour changes. XPBarManager calls XPWrap_LevelUp when the bar wraps; it moves to the next
 * sub-level's target and resets XP to zero. "MAX" replaces the numbers once the hero is ready to
 * ascend or is at the top ascension level.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;


namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay
{
    class CurrentXPText : GameObject
    {
        string Text;
        /// <summary>
        /// The float copy keeps halves from auto-fire. For example, two drops of 1 add 0.5 each,
        /// and the displayed int goes up by 1 only after the second.
        /// </summary>
        float StartingXPAsFloat; int StartingXP;
        int MaxXP;
        /// <summary>
        /// The last counter value seen; update compares the new value with it to find how much XP
        /// to add.
        /// </summary>
        int NumberLerperStartVal;
        LerpHandler_Float scalelerper;
        Vector3 TextClr;
        bool PlayerIsOnHalfXP;
        Vector2 PositionForSecondString;
        float SecondLineScale;
        int SubAssencion_XPLevel;
        int AsscensionLevel;
        bool IsReadyToAscend;

        public CurrentXPText(Player player, int NumberLerperStartingValue,float BarCenter)
        {
            NumberLerperStartVal = NumberLerperStartingValue;
            SubAssencion_XPLevel = player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].SubAssencion_XPLevel;
            AsscensionLevel = player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel();
          
            // The lookup also sets IsReadyToAscend through the out parameter, which switches the
            // display to "MAX".
            MaxXP = FendeMex.HeroInfo.HeroXPData.GetXPTarget_ForNextLevel(SubAssencion_XPLevel, AsscensionLevel,out IsReadyToAscend);
            
            StartingXP=player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].XP;
            StartingXPAsFloat = StartingXP;
            Text = "XP:";
            TextClr = GenericUI.ColourData.GoldTextColour;
            scalelerper = new LerpHandler_Float();
            SecondLineScale = 4f;

            // The second line is measured from the counter's start value plus the hero's XP, then
            // halved and scaled by 4 for centring.
            string dsf= (NumberLerperStartVal + StartingXP).ToString() + "/" + MaxXP.ToString();
           PositionForSecondString = SpringFontUtil.MeasureString(dsf, AssetContainer.PixelFont);
          
            PositionForSecondString.X *= SecondLineScale * -0.5f;

            vLocation.Y = 260;
            scale = 6;
            Vector2 Dsdf = SpringFontUtil.MeasureString(Text, AssetContainer.PixelFont);
            vLocation.X -= scale * Dsdf.X * 0.5f;

            // Stores the second line's X relative to the label. Label at -6*w/2 plus this value
            // gives -4*s/2, so after BarCenter is added the second line is centred on BarCenter
            // too.
            PositionForSecondString.X -= vLocation.X;

                vLocation.X += BarCenter;
            SetAllColours(TextClr.X, TextClr.Y, TextClr.Z);

            // A hero at the top ascension level always shows "MAX", whatever the XP lookup
            // reported.
            if (player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel() >= HeroInfo.HeroData.MaximumHeroLevel_StartsAtZero)
            {
                IsReadyToAscend = true;
            }

            PlayerIsOnHalfXP = player.stats.IsUsingAutoFire;
        }

        public void XPWrap_LevelUp()
        {
            SubAssencion_XPLevel++;
            int XPForLevel= FendeMex.HeroInfo.HeroXPData.GetXPTarget_ForNextLevel(SubAssencion_XPLevel, AsscensionLevel, out IsReadyToAscend);

            // When the next level reports ready-to-ascend, the old MaxXP is kept, and the draw
            // shows "MAX" because of the flag.
            if (IsReadyToAscend)
            {
            }
            else
            {
                MaxXP = XPForLevel;
            }
            StartingXP = 0;
            StartingXPAsFloat = 0;
        }

        public void UpdateCurrentXPText(int NumberLerperValue,float DeltaTime)
        {
            // Acts only when the outside counter has changed; otherwise it just advances the
            // colour and scale lerps.
            if (NumberLerperStartVal != NumberLerperValue)
            {
                scalelerper.SetLerp(true, 1, 0, 4);

                // The counter counts down, so the XP earned is the old value minus the new value.
                int XPToGive = NumberLerperStartVal-NumberLerperValue;
                if (PlayerIsOnHalfXP == true)
                {
                    StartingXPAsFloat += XPToGive * 0.5f;
                }
                else
                {
                    StartingXPAsFloat += XPToGive;
                }
                  StartingXP = (int)StartingXPAsFloat;
                  NumberLerperStartVal = NumberLerperValue;

                  // The display is capped at the target until XPWrap_LevelUp resets it for the
                  // next level.
                  if (StartingXP >= MaxXP)
                  {
                      StartingXP = MaxXP;
                      if (IsReadyToAscend)
                      {
                          // Three different colour transitions mark three cases: capped and ready
                          // to ascend, capped but able to level, and still below the target.
                          SetColours(false, 0.3f, 0.7f, 0, 0, TextClr.X, TextClr.Y, TextClr.Z);
                      }
                      else
                      {
                          SetColours(false, 0.3f, 1f, 1, 1, TextClr.X, TextClr.Y, TextClr.Z);
                      }
                  }
                  else
                  {
                      SetColours(false, 0.3f, 0.3f, 0.9f, 0f, TextClr.X, TextClr.Y, TextClr.Z);
                  }
            }
            UpdateColours(DeltaTime);
            scalelerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawCurrentXPText(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The label scale is reduced by the screen ratio's Y multiplier so that it fits on
            // screen.
            TextFunctions.DrawTextWithDropShadow(Text, scale * Sengine.ScreenRationReductionMultiplier.Y, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false,false);
            string DrawText = StartingXP.ToString() + "/" + MaxXP.ToString();
            if (IsReadyToAscend == true)
            {
                DrawText = "MAX";
            }
            // The second line is drawn 40 units below the label, at the centred X offset worked
            // out in the constructor.
            TextFunctions.DrawTextWithDropShadow(DrawText, SecondLineScale* Sengine.ScreenRationReductionMultiplier.Y, vLocation + Offset + new Vector2(PositionForSecondString.X, 40), GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
       }
    }
}
