/*
 * Shows a seasonal present in the camp scene that counts down to an event day and, when tapped on
 * or after that day, grants an event hero once. The constructor picks the sprite, date window and
 * reward hero from the season flags. Update runs only in the camp-fire menu state: it builds the
 * countdown text, hit-tests taps, asks the time manager for the date, and then bounces the
 * present, calls doReward, or keeps retrying the lookup. Draw puts the sprite at the bounce offset
 * with one or two text lines above it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu.SeasonalEvents;
using DateTime = System.DateTime;
using Localization = SEngine.Localization;




namespace FendeMex.TownMenu.World.MainLayer
{
    class EV_ChristmasPresent : GameObject
    {
        /// <summary>
        /// Main text line; XmasStrimgZero is the upper line, drawn only while DoubleString is true.
        /// </summary>
        string XmasStrimg;
        string XmasStrimgZero;

        bool DoubleString;

        /// <summary>
        /// Only its scale, offset, colour and alpha are used, to style and place the text; it is
        /// not drawn as a sprite.
        /// </summary>
        GameObject SxmasStringObj;
        /// <summary>
        /// Set on every update tick once the countdown is zero or less; while set, a tap checks the
        /// date instead of starting a bounce.
        /// </summary>
        bool WaitingTopOpen;
        /// <summary>
        /// XSpeed is the bounce velocity added to JumpOffset; negative values move the present off
        /// its rest offset of 0.
        /// </summary>
        float XSpeed;
        float JumpOffset;
        bool Jumping;
        /// <summary>
        /// Added to XSpeed each tick, and itself grows by 1650 per unit of DeltaTime during a jump.
        /// </summary>
        float Gravbity;
        /// <summary>
        /// StartingMonth, EndingMonth and EndingDayOfTheMonth define the reward day; the defaults
        /// are 12, 12 and 25.
        /// </summary>
        int StartingMonth;
        int EndingDayOfTheMonth;
        int EndingMonth;
        HeroInfo.HEROTYPE rewardhero;
        /// <summary>
        /// Static, so all instances share one check; each constructor call resets it to false,
        /// which makes the next update redo the hero lookup.
        /// </summary>
        internal static bool HasCheckedSantos;
        bool HasTheUnlocked;
        int Bounces;
        /// <summary>
        /// Set when a tap's time lookup fails; update then retries the lookup every tick until it
        /// succeeds.
        /// </summary>
        bool WaitingForServer;
        bool WrongDay;
        /// <summary>
        /// Guards doReward so the hero is granted at most once per instance.
        /// </summary>
        bool HasGivenReward;


       /// <summary>
       /// Handles the placing of santos claw in the world
       /// </summary>
        public EV_ChristmasPresent()
        {
            // Defaults give the December window ending on the 25th; the flag blocks below override
            // them, and IsCNYTwo wins if both are set because it is applied last.
            EndingDayOfTheMonth = 25;
            EndingMonth = 12;
            StartingMonth = 12;
            XmasStrimg = " ";
            XmasStrimgZero = " ";
            HasCheckedSantos = false;
            DrawRect = new Rectangle(696, 721, 40, 41);
            rewardhero = HeroInfo.HEROTYPE.EV_SantosClaws;
            //lunar new year
            if (GameFlags.IsCNY)
            {
                DrawRect = new Rectangle(704, 721, 32, 35);
                EndingMonth = 2;
                EndingDayOfTheMonth = 4;
                rewardhero = HeroInfo.HEROTYPE.EV_ChickenLicken;
                StartingMonth = 1;
            }
            //part two
            if(GameFlags.IsCNYTwo)
            {
                DrawRect = new Rectangle(704, 721, 32, 35);
                EndingMonth = 2;
                EndingDayOfTheMonth = 25;
                rewardhero = HeroInfo.HEROTYPE.EV_DogHero;
                StartingMonth = 2;
            }

            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = 390;
            DrawOrigin.Y = DrawRect.Height;

            SxmasStringObj = new GameObject();
            SxmasStringObj.scale = AssetContainer.TextBoxTextSize;

            SetAllColours(1f, 1f, 0f);
            SxmasStringObj.scale = AssetContainer.TextScaleFour;
            // Text offset is 140 units up in screen space, scaled by the screen ratio and world
            // zoom.
            SxmasStringObj.vLocation = new Vector2(0f, -140 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.WorldOriginandScale.Z);
            SxmasStringObj.SetAllColours(GenericUI.ColourData.GoldTextColour);

            JumpOffset = 0;
            // Fetched once here; the waiting-for-server and wrong-day paths replace it later.
            XmasStrimgZero = Localization.Localization.GetText(2757);
        }

        /// <summary>
        /// Updates the object and makes it do its stuff while being interacted with and working out if 
        /// the player has unlocked the hero yet
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="player"></param>
        public void UpdateEV_ChristmasPresent(float DeltaTime, Player player)
        {
            // Nothing here runs without one of the three season flags or outside the camp-fire
            // menu state, so the bounce and text freeze elsewhere.
            if ((AssetContainer.IsChristmas || GameFlags.IsCNY )|| GameFlags.IsCNYTwo)
            {
                if (menuStateManager.menustate == MenuState.CampFire)
                {

                    // Clears the Christmas flag in any UTC month other than EndingMonth; when that
                    // was the only flag set, later updates and draws then skip entirely.
                    if (!(DateTime.UtcNow.Month == EndingMonth))
                    {
                        AssetContainer.IsChristmas = false;
                    }

                    // Done once per reset: a hero that was ever found switches the present to the
                    // opened sprite, which blocks the reward path.
                    if (!HasCheckedSantos)
                    {
                        HasCheckedSantos = true;
                        if (player.herostatusinfo.herostatuses[(int)rewardhero].Getherocollectedstatus() == HeroCollectedState.NeverBeenFound)
                        {
                            HasTheUnlocked = false;
                        }
                        else
                        {
                            HasTheUnlocked = true;
                            DrawRect = new Rectangle(977, 864, 47, 31);
                            DrawOrigin.Y = DrawRect.Height;
                        }
                    }

                    DrawOrigin.Y = DrawRect.Height;
                    
                    //work out how many days until the target day;
                    int Today = DateTime.UtcNow.Day;
                    int Daysuntilx = 0;

                    // Christmas counts to the 25th, e.g. 25 - 20 = 5 days. Otherwise, before
                    // EndingMonth only a January start counts: on 28 January with a 4 February
                    // end, 31 - 28 + 4 = 7. In EndingMonth or later it is EndingDayOfTheMonth
                    // minus today; any other case stays 0.
                    if (AssetContainer.IsChristmas)
                    {
                        Daysuntilx = 25 - Today;
                    }
                    else
                    {
                        if (DateTime.UtcNow.Month < EndingMonth)
                        {
                            if (StartingMonth == 1)
                            {
                                Daysuntilx = 31 - Today;
                                Daysuntilx += EndingDayOfTheMonth;
                            }
                        }
                        else
                        {
                            Daysuntilx = EndingDayOfTheMonth - Today;
                        }
                    }

                    // A count of zero or less, whether the day came or no count was computed,
                    // switches to a single line, pulses its alpha and arms WaitingTopOpen.
                    if (Daysuntilx < 1)
                    {
                        DoubleString = false;
                        XmasStrimg = Localization.Localization.GetText(2759); 
                        SxmasStringObj.AlphaCycle(0.5f, 1f, 0.5f);
                        WaitingTopOpen = true;

                    }
                    else
                    {
                        DoubleString = true;
                        // A positive count is formatted into the main line, shown under the upper
                        // line.
                        XmasStrimg = string.Format(Localization.Localization.GetText(2758), Daysuntilx);
                    }


                    SxmasStringObj.UpdateColours(DeltaTime);

                    // Screen position of the present, which becomes the centre point for the tap
                    // test below.
                    Vector2 TouchPosition = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                    // An unlocked hero pins the present at X 380, stops any bounce, shows the
                    // single unlocked line and sets the text alpha to 0 unless its target alpha is
                    // already 0.
                    if (HasTheUnlocked)
                    {
                        vLocation.X = 380;
                        Jumping = false;
                        JumpOffset = 0;
                        DoubleString = false;
                        XmasStrimg = Localization.Localization.GetText(2760);

                        if (!(SxmasStringObj.fTargetAlpha == 0f))
                        {
                            SxmasStringObj.SetAlpha(0f);
                        }
                    }

                    // Moves the test point by half the scaled frame height, from the sprite's
                    // bottom-edge origin towards its middle.
                    TouchPosition.Y -= scale * Sengine.WorldOriginandScale.Z * DrawRect.Height * 0.5f;
                    // A positive X in the first release slot counts as a finished tap this tick.
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0f)
                    {
                        bool TouchTest = MathStuff.CheckPointCollision(
                            true, TouchPosition,
                            scale * Sengine.WorldOriginandScale.Z,
                            DrawRect.Width, DrawRect.Height,
                            player.player.touchinput.ReleaseTapArray[0]);

                        if (TouchTest)
                        {
                            // Tapping an already unlocked present only changes the text alpha.
                            if (HasTheUnlocked)
                            {
                                SxmasStringObj.SetAlpha(false, 2f, 1f, 0f);
                            }
                            else
                            {
                                if (WaitingTopOpen)
                                {
                                    bool successful;
                                    // A successful time-manager lookup, not DateTime.UtcNow used
                                    // for the countdown, decides the reward; a failed lookup
                                    // defers to the WaitingForServer retry.
                                    DateTime localnowtime = Game1.timemanager.GetDateTimeNow(out successful, true);

                                    if (successful)
                                    {
                                        WaitingTopOpen = false;

                                        // The reward needs the day to be on or after
                                        // EndingDayOfTheMonth within EndingMonth; e.g. 24 December
                                        // sets WrongDay instead.
                                        if (localnowtime.Day >= EndingDayOfTheMonth && localnowtime.Month == EndingMonth)
                                        {
                                            doReward(player);
                                        }
                                        else
                                        {
                                            WrongDay = true;
                                        }
                                    }
                                    else
                                    {
                                        //server may not be available and is not sent to this.
                                        WaitingForServer = true;
                                    }
                                }
                                else
                                {
                                    // A bounce starts only from rest, with speed -500, gravity
                                    // 1200 and the bounce count cleared.
                                    if (vLocation.Y == 0 && JumpOffset == 0)
                                    {
                                        XSpeed = -500;
                                        Jumping = true;
                                        Gravbity = 1200f;
                                        Bounces = 0;
                                    }
                                }
                            }
                        }
                    }

                    if (Jumping)
                    {
                        // Each tick moves the offset by the speed, adds gravity to the speed and
                        // raises gravity by 1650 per unit of DeltaTime, so the fall speeds up over
                        // the arc.
                        JumpOffset += XSpeed * DeltaTime;
                        XSpeed += DeltaTime * Gravbity;

                        Gravbity += 1650 * DeltaTime;

                        // Crossing past 0 counts a landing, snaps to 0 and reverses the speed at
                        // 40%; e.g. landing at 500 rebounds at -200, and the third landing ends
                        // the jump.
                        if (JumpOffset > 0)
                        {
                            Bounces++;
                            JumpOffset = 0;
                            XSpeed = -XSpeed * 0.4f;

                            if (Bounces > 2)
                            {
                                Jumping = false;
                            }
                        }
                    }

                    // Retries the lookup every tick and shows two fallback lines. After a reward
                    // the flag stays set, so lookups continue, and HasGivenReward keeps the grant
                    // to one.
                    if (WaitingForServer)
                    {
                        DoubleString = true;
                        XmasStrimgZero = Localization.Localization.GetText(1288);
                        XmasStrimg = Localization.Localization.GetText(1513);
                        bool successful;
                        DateTime localnowtime = Game1.timemanager.GetDateTimeNow(out successful, true);

                        if (successful)
                        {
                            if (localnowtime.Day >= EndingDayOfTheMonth && localnowtime.Month == EndingMonth)
                            {
                                doReward(player);
                            }
                            else
                            {
                                WrongDay = true;
                                WaitingForServer = false;
                            }
                        }
                    }

                    // Nothing in this code clears WrongDay, so these fixed lines replace the text
                    // on every later tick.
                    if (WrongDay)
                    {
                        XmasStrimgZero = "DATE MISMATCH";
                        XmasStrimg = "FESTIVE ERROR!";
                    }
                }
            }
        }

        /// <summary>
        /// Handles the unlocking of the hero
        /// </summary>
        /// <param name="player"></param>
        void doReward(Player player)
        {
            // Switches to the opened sprite and marks the hero unlocked before granting, so the
            // update treats the present as unlocked from then on.
            if (!HasGivenReward)
            {
                HasGivenReward = true;
                //Santos Claws
                DrawRect = new Rectangle(977, 864, 47, 31);
                DrawOrigin.Y = DrawRect.Height;
                HasTheUnlocked = true;

                HeroInfo.HSData HSDATA = new HeroInfo.HSData();
                Gashapon.BlackHandGachaGenerator.GachaPair CommissionDrop = new Gashapon.BlackHandGachaGenerator.GachaPair();

                // Builds a hero-type gacha pair indexed by the season's reward hero, tagged as an
                // event-reward drop, and hands it to SeasonalReward.
                CommissionDrop.CountOrIndex = (int)rewardhero;
                CommissionDrop.SetHeroType(player, HSDATA, Gashapon.BlackHandGachaGenerator.DropLocation.EventReward);
                CommissionDrop.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Hero, false);
                SeasonalReward.DoReward(CommissionDrop, player);
            }
        }

        /// <summary>
        /// Draws the object 
        /// </summary>
        /// <param name="pointspritebatch"></param>
        public void DrawEV_ChristmasPresent(SpriteBatch pointspritebatch)
        {
            // Same season gate as the update, but without the menu-state check.
            if ((AssetContainer.IsChristmas || GameFlags.IsCNY) || GameFlags.IsCNYTwo)
            {
                // Writes the bounce offset into Y before drawing; the update's rest check reads
                // this value.
                vLocation.Y = JumpOffset;
                base.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet);

                // Each text line sits at the present's screen point plus the text object's offset,
                // and the upper line is raised a further 25 screen-ratio units.
                Vector2 TouchPosition = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);

                if (DoubleString)
                {
                    TextFunctions.DrawJustifiedText(XmasStrimgZero,
                  SxmasStringObj.scale,
                  SxmasStringObj.vLocation + TouchPosition + new Vector2(0, -25 * Sengine.ScreenRatioUpwardsMultiplier.Y),
                  SxmasStringObj.GetColour(),
                  SxmasStringObj.fAlpha,
                  AssetContainer.RevisedPixelFont,
                  pointspritebatch, true, true);
                }

                TextFunctions.DrawJustifiedText(XmasStrimg,
                  SxmasStringObj.scale,
                  SxmasStringObj.vLocation + TouchPosition,
                  SxmasStringObj.GetColour(),
                  SxmasStringObj.fAlpha,
                  AssetContainer.RevisedPixelFont,
                  pointspritebatch, true, true);
            }
        }
    }
}
