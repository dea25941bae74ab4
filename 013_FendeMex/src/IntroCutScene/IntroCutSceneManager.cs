/*
 * Plays the intro story as a run of shots and then hands over to the menu. IntroCutSceneManager
 * owns a local fade and steps forward through four shots. Each shot's ShotHandler reports when the
 * player tapped, pressed back or waited past its timer. The manager then fades to black, swaps in
 * the next shot and fades back in. A SkipButton slides down from above and, once in place, can end
 * the whole scene by starting the global Game1 fade and queueing the menu state. Shot one also
 * raises a load signal once, which the manager returns to its caller.
 */
using MathStuff = SEngine.MathStuff;
using Text = SEngine.Text;
using GameObjectLib = SEngine.GameObject;
using LerpHandler = SEngine.LerpHandler_Float;
using ParaTeletext = SEngine.Text.ParagraphTeletext;
using BObject = SEngine.BObject;
using Localization = SEngine.Localization.Localization;


using Xna = Microsoft.Xna.Framework;
using Graphics = Microsoft.Xna.Framework.Graphics;
using Media = Microsoft.Xna.Framework.Media;
using Audio = Microsoft.Xna.Framework.Audio;
using Content = Microsoft.Xna.Framework.Content;
using Input = Microsoft.Xna.Framework.Input;
using FendeMex.Audio;
using FendeMex.GenericUI;
using SEngine;


namespace FendeMex.IntroCutScene
{
    class IntroCutSceneManager
    {
        ShotOne shotone;
        ShotTwo shottwo;
        ShotThreeManager shotthreemanager;
        ShotFour shotfour;
        /// <summary>
        /// Selects which shot is updated and drawn. It only moves forward from One to Four, and
        /// each step is taken on the frame the local fade reaches full black.
        /// </summary>
        CurrentShot currentshot;

        /// <summary>
        /// Static so ShotHandler can read FadeToBlackComplete and start it for shots that are not
        /// the last. The manager updates and draws it every frame.
        /// </summary>
        public static ScreenFade screenfade;
        /// <summary>
        /// Vertical band of the cut-scene picture, centred on the reference screen: half the
        /// reference height minus or plus DrawRectHeight scaled by the ratio multiplier. For
        /// example, a reference height of 768 and a multiplier of 1 give a top of 154 and a bottom
        /// of 614.
        /// </summary>
        public static float CutSceneTop;
        public static float CUtSCeneBottom;

        /// <summary>
        /// Same 230-pixel height as each shown shot's source rectangle.
        /// </summary>
        internal static float DrawRectHeight = 230;

        SkipButton skipbutton;


        /// <summary>
        /// True from the frame the current shot starts its exit until the local fade is fully black
        /// and the next shot has been swapped in.
        /// </summary>
        bool SkippingShot;

        /// <summary>
        /// Latched when the skip button fires. From then on no shot is updated, and only the fades
        /// keep running while the global fade leads to the menu.
        /// </summary>
        bool Skipping_SceneFromPressingBuuton;
        /// <summary>
        /// Guards the load signal so UpdateIntroCutSceneManager returns true for it at most once.
        /// </summary>
        bool HasLoadedShotOne;

        /// <summary>
        /// ShotTwo is not built here but at the switch to shot two, so shottwo stays null until
        /// currentshot reaches Two.
        /// </summary>
        public IntroCutSceneManager(Player player)
        {
            HasLoadedShotOne = false;
            CutSceneTop = Sengine.ReferenceScreenRes.Y * 0.5f - (DrawRectHeight * Sengine.ScreenRatioUpwardsMultiplier.Y);
            CUtSCeneBottom = Sengine.ReferenceScreenRes.Y * 0.5f + (DrawRectHeight * Sengine.ScreenRatioUpwardsMultiplier.Y);

            MusicManager.playsong(SongTitle.IntroStory, ref Game1.MusicMngr, true,true);

            Game1.ClsCLR.SetAllColours(0, 0, 0);
            screenfade = new ScreenFade(Game1.WHitePixelRect, false);
            // Sets the game state directly, so constructing the manager is what enters the cut
            // scene.
            Game1.gamestate = GameState.IntroCutScene;
            currentshot = CurrentShot.One;
            shotfour = new ShotFour();
            shotone = new ShotOne();
            shotthreemanager = new ShotThreeManager();

            skipbutton = new SkipButton(player);
            
        }

        /// <summary>
        /// Runs one frame in order: skip button, then the active shot, then any exit to the menu,
        /// and last the local fade. It returns true only on the frame that loading should start.
        /// </summary>
        public bool UpdateIntroCutSceneManager(float DeltaTime, Player player)
        {
            bool LoadNow = false;


           


            bool SkipIsPressed = skipbutton.UpdateSkipButton(DeltaTime,player);
            if (SkipIsPressed)
            {
                
                // Clears touch input so the tap that hit the skip button is not read again by the
                // shot handlers further down this frame.
                player.player.touchinput.EmptyTouchInput(false);
            }

            bool EXitingShotFour = false;

            if (!Skipping_SceneFromPressingBuuton)
            {
                // The shot checks are separate ifs, not else-ifs, so a shot switched to during
                // this frame is also updated in the same frame.
                if (currentshot == CurrentShot.One)
                {
                    bool StartExit;
                    bool LoadShotOne;
                    // The shot treats itself as fading while either the local or the global fade
                    // runs, which holds back its timer and input.
                    shotone.UpdateShotOne(player, out StartExit, screenfade.FadeActive || Game1.screenfade.FadeActive, out LoadShotOne, DeltaTime);
                    if (LoadShotOne && !HasLoadedShotOne)
                    {
                        LoadNow = true;
                        HasLoadedShotOne = true;
                        
                    }
                    // If the player leaves shot one before its load signal fired, the load is
                    // forced here so it is never skipped.
                    if (StartExit)
                    {
                        if (!HasLoadedShotOne)
                        {
                            HasLoadedShotOne = true; LoadNow = true;
                        }
                        player.player.touchinput.EmptyTouchInput(false);
                        // BeginFade(true) fades to black. The swap below waits for
                        // FadeToBlackComplete, then BeginFade(false) fades the next shot in and
                        // clears SkippingShot.
                        screenfade.BeginFade(true);
                        SkippingShot = true;
                    }


                    if (SkippingShot)
                    {
                        if (screenfade.FadeToBlackComplete == true)
                        {
                            currentshot = CurrentShot.Two;
                            
                            // shottwo is first assigned here, just before it is updated or drawn.
                            shottwo = new ShotTwo();
                            screenfade.BeginFade(false);
                            SkippingShot = false;
                        }
                    }
                }

                if (currentshot == CurrentShot.Two)
                {
                    bool StartExit;
                    shottwo.UpdateShotTwo(player, out StartExit, screenfade.FadeActive || Game1.screenfade.FadeActive,DeltaTime);

                    if (StartExit)
                    {
                        player.player.touchinput.EmptyTouchInput(false);
                        screenfade.BeginFade(true);
                        SkippingShot = true;
                    }


                    if (SkippingShot)
                    {
                        if (screenfade.FadeToBlackComplete == true)
                        {
                            currentshot = CurrentShot.Three;
                            screenfade.BeginFade(false);
                            SkippingShot = false;
                        }
                    }

                }


                if (currentshot == CurrentShot.Three)
                {
                    bool StartExit;
                    shotthreemanager.UpdateShotThreeManager(player, out StartExit, DeltaTime, screenfade.FadeActive || Game1.screenfade.FadeActive);

                    if (StartExit)
                    {
                        player.player.touchinput.EmptyTouchInput(false);
                        screenfade.BeginFade(true);
                        SkippingShot = true;
                    }


                    if (SkippingShot)
                    {
                        if (screenfade.FadeToBlackComplete == true)
                        {
                            currentshot = CurrentShot.Four;
                            screenfade.BeginFade(false);
                            SkippingShot = false;
                        }
                    }
                }
                // For the last shot the manager acts on StartedExit, passed out as
                // EXitingShotFour, and leaves through the global fade below rather than another
                // shot swap.
                if (currentshot == CurrentShot.Four)
                {
                    bool UpdateShotFour = shotfour.UpdateShotFour(player, out EXitingShotFour, screenfade.FadeActive || Game1.screenfade.FadeActive,DeltaTime);
                }
            }


            // Either a skip or the end of shot four starts the global fade to black and sets
            // MenuSetUp as the next state. This class only sets nextgamestate and does not switch
            // states itself.
            if ((SkipIsPressed || EXitingShotFour) == true)
            {
                if (SkipIsPressed)
                    Skipping_SceneFromPressingBuuton = true;

                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.MenuSetUp;
            }

            // Updated every frame, including while skipping, so a fade begun between shots still
            // completes.
            screenfade.UpdateScreenFade(DeltaTime);

            return LoadNow;
        }

        /// <summary>
        /// Draws only the current shot, then the skip text, then the local fade last so the fade
        /// covers both.
        /// </summary>
        public void DrawIntroCutSceneManager(Graphics.SpriteBatch pointspritebatch)
        {
            if (currentshot == CurrentShot.One)
            {
                shotone.DrawShotOne(pointspritebatch);
            }

            if (currentshot == CurrentShot.Two)
            {
                shottwo.DrawShotTwo(pointspritebatch);
            }

            if (currentshot == CurrentShot.Three)
            {
                shotthreemanager.DrawShotThreeManager(pointspritebatch);
            }

            if (currentshot == CurrentShot.Four)
            {
                shotfour.DrawShotFour(pointspritebatch);
            }
            skipbutton.DrawSkipButton(pointspritebatch);

            screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }

    /// <summary>
    /// Final shot: the 512x230 slice at (0,0) of the viking cutscene sheet, drawn at scale 2 around
    /// the reference screen centre with its subtitle.
    /// </summary>
    class ShotFour: GameObject
    {
        ShotHandler shothandler;
        public ShotFour()
        {
            shothandler = new ShotHandler(CurrentShot.Four);
            DrawRect = new Xna.Rectangle(0, 0, 512, 230);
            scale = 2f;
            SetDrawOriginToCentre();
            vLocation = Sengine.ReferenceScreenRes * 0.5f;
        }

        public bool UpdateShotFour(Player player, out bool StartedExit,bool FadeIsActive,float DeltaTime)
        {
            bool Exiting = shothandler.UpdateShotHandler(player, true, out StartedExit, FadeIsActive,DeltaTime);
            return Exiting;
        }

        public void DrawShotFour(Graphics.SpriteBatch pointspritebatch)
        {
            // The picture is drawn before the subtitle so the text sits on top; the scale is also
            // multiplied by the ultra-wide multiplier.
            Draw(pointspritebatch, AssetContainer.vikingCutscene, Xna.Vector2.Zero, scale * Sengine.UltraWideSreenDownardsMultiplier,fAlpha);
            shothandler.DrawShotHandler(pointspritebatch);
        }



    }

    /// <summary>
    /// Per-shot exit logic shared by the shots. Each shot owns one instance, which holds its
    /// subtitle, its own timer and a one-way exiting flag.
    /// </summary>
    class ShotHandler
    {
        bool IsExiting;
        ShotSubTitles shotsubs;

        /// <summary>
        /// Sum of DeltaTime while the shot is idle; once it passes 5, the shot ends without input.
        /// </summary>
        float Timer;
        public ShotHandler(CurrentShot shot)
        {
            IsExiting = false;
            shotsubs = new ShotSubTitles(shot);
        }

        /// <summary>
        /// StartedExit is true only on the frame the exit begins. The return value is true on every
        /// frame after that in which the local fade reports full black.
        /// </summary>
        public bool UpdateShotHandler(Player player, bool IsLastShot, out bool StartedExit,bool FadeIsActive, float DeltaTime)
        {
            StartedExit = false;
            bool RetVal = false;
            // Nothing is counted or read while the global fade or the local one is active, so fade
            // time never counts toward the limit of 5.
            if (Game1.screenfade.FadeActive == false)
            {
                if (IsExiting == false && FadeIsActive==false)
                {
                    Timer += DeltaTime;
                    // A first tap slot with an X of 0 or more counts as a tap. A tap, a back press
                    // or the timer passing 5 all end the shot.
                    if (((player.player.touchinput.MultiTouchTapArray[0].X >= 0) || player.inputmap.BackTapped) || Timer > 5)
                    {
                        // The back press is consumed here so it is handled only once.
                        player.inputmap.ConsumBackButton();
                        // For the last shot the caller is told to start the exit; otherwise the
                        // handler starts the local fade to black itself.
                        if (IsLastShot)
                            StartedExit = true;
                        else
                            IntroCutSceneManager.screenfade.BeginFade(true);

                        // Latched so the exit begins once; timer and input are ignored from now
                        // on.
                        IsExiting = true;
                    }
                }
            }

            if (IsExiting == true && IntroCutSceneManager.screenfade.FadeToBlackComplete == true)
                RetVal = true;
            return RetVal;
        }

        public void DrawShotHandler(Graphics.SpriteBatch pointspritebatch)
        {
            shotsubs.DrawShotSubTitles(pointspritebatch);


        }
    }

    /// <summary>
    /// First shot, the slice at (512,700) of the cutscene sheet. Besides the shared exit handling,
    /// it raises LoadNow once the global fade is fully clear.
    /// </summary>
    class ShotOne: GameObject
    {
        ShotHandler shothandler;
        /// <summary>
        /// Counts the updates in which the global fade's alpha is exactly 0.
        /// </summary>
        int LoadCounter;
        public ShotOne()
        {
            shothandler = new ShotHandler(CurrentShot.One);
            DrawRect = new Xna.Rectangle(512, 700, 512, 230);
            scale = 2f;

            SetDrawOriginToCentre();
            vLocation = Sengine.ReferenceScreenRes * 0.5f;
        }

        public bool UpdateShotOne(Player player, out bool StartedExit, bool FadeIsActive, out bool LoadNow, float DeltaTime)
        {
            LoadNow = false;
            bool Exiting = shothandler.UpdateShotHandler(player,true, out StartedExit, FadeIsActive,DeltaTime);
            // LoadNow is true only when the count reaches exactly 2. The counter keeps rising past
            // that, so the signal fires once per ShotOne, on its second clear frame.
            if (Game1.screenfade.fAlpha == 0)
            {
                LoadCounter++;
                if (LoadCounter == 2)
                {
                    LoadNow = true;
                }
            }
            return Exiting;
        }

        public void DrawShotOne(Graphics.SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.vikingCutscene, Xna.Vector2.Zero, scale * Sengine.UltraWideSreenDownardsMultiplier, fAlpha);
            shothandler.DrawShotHandler(pointspritebatch);
        }
    }

    /// <summary>
    /// Builds one shot's localized subtitle once, at construction, and draws it at a fixed
    /// location.
    /// </summary>
    class ShotSubTitles
    {
        public ParaTeletext paragraph;
        Xna.Vector2 TextLoc;
        public ShotSubTitles(CurrentShot currentshot)
        {

            paragraph = new ParaTeletext(false);
            
            string tempstr=" " ;
            

            // Text ids 733 to 736 go to shots One to Four. The mix of if and else-if still picks
            // exactly one, because a shot matches only one case.
            if (currentshot == CurrentShot.One)
            { tempstr =  Localization.GetText(733); }
            if (currentshot == CurrentShot.Two)
            { tempstr = Localization.GetText(734); }
            if (currentshot == CurrentShot.Three)
            { tempstr = Localization.GetText(735); }
            else if (currentshot==CurrentShot.Four)
            { tempstr = Localization.GetText(736); }
            

            float textscale = 3;
            Xna.Vector2 offSet = Xna.Vector2.Zero;
            // X is fixed at 512. Y is 570 plus 110 scaled by both multipliers, so it is 680 when
            // both are 1.
            TextLoc = new Xna.Vector2(512, 570 + (110 * Sengine.UltraWideSreenDownardsMultiplier)*Sengine.ScreenRatioUpwardsMultiplier.Y);

            string tempstring = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            paragraph.SetUpParagraph(offSet, 0,AssetContainer.RevisedPixelFont, textscale * Sengine.UltraWideSreenDownardsMultiplier, tempstr, tempstring, false, false, 2, 1, false,-1);

            // How far the paragraph's bottom falls past 768. For example, a Y of 680 and a
            // paragraph 100 high give 12, which exceeds 10, so the paragraph is set up again with
            // seven more X characters in the template.
            float ParaLength = TextLoc.Y + paragraph.GetHeightOfParagraph()-768;
            if (ParaLength > 10)
            {
                paragraph.SetUpParagraph(offSet, 0, AssetContainer.RevisedPixelFont, textscale * Sengine.UltraWideSreenDownardsMultiplier, tempstr, tempstring + "XXXXXXX", false, false, 2, 1, false, -1);
            }

            paragraph.AutoCompleteParagraph();
        }

        public void UpdateShotSubTitles()
        {
        }

        public void DrawShotSubTitles(Graphics.SpriteBatch pointspritebatch)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, TextLoc,true);
 
        }
    }

    /// <summary>
    /// Second shot, the slice at (0,232) of the cutscene sheet. It behaves like ShotFour and
    /// differs only in its rectangle and subtitle.
    /// </summary>
    class ShotTwo: GameObject
    {
        ShotHandler shothandler;
        public ShotTwo()
        {
            shothandler = new ShotHandler(CurrentShot.Two);
            DrawRect = new Xna.Rectangle(0, 232, 512, 230);
            scale = 2f;
            SetDrawOriginToCentre();
            vLocation = Sengine.ReferenceScreenRes * 0.5f;
        }

        public bool UpdateShotTwo(Player player, out bool StartedExit, bool FadeIsActive,float DeltaTime)
        {
            bool Exiting = shothandler.UpdateShotHandler(player,true, out StartedExit, FadeIsActive,DeltaTime);
            return Exiting;
        }

        public void DrawShotTwo(Graphics.SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.vikingCutscene, Xna.Vector2.Zero, scale * Sengine.UltraWideSreenDownardsMultiplier, fAlpha);
            shothandler.DrawShotHandler(pointspritebatch);
        }
    }

    /// <summary>
    /// Skip prompt in the top corner. It slides in from above and reports one skip, either when its
    /// area is tapped or when back is pressed.
    /// </summary>
    class SkipButton
    {
        UITextButton btn;
        Xna.Vector2 LerpOffset;
        /// <summary>
        /// Runs from -200 to 0 with a duration of 4. Its value is the text's vertical offset, so
        /// the text moves from y -180 down to 20.
        /// </summary>
        LerpHandler lerper;

        bool IsActive;

        bool Exiting;
        public SkipButton(Player player)
        {
            IsActive = false;
            IsActive = true;
            btn = new UITextButton("SKIP", 1f * (2f / 3f));
            btn.vLocation = new Xna.Vector2(1024 - 100*Sengine.ScreenRationReductionMultiplier.Y, 80 * Sengine.ScreenRationReductionMultiplier.Y);

            

            lerper = new LerpHandler();
            lerper.SetLerp(true, -200, 0, 4f,false);
            LerpOffset = new Xna.Vector2(0, lerper.Value);
            Exiting = false;
        }

        public bool UpdateSkipButton(float DeltaTime, Player player)
        {
            bool retVal=false;
            if (IsActive)
            {
                // The slide advances only while IsActive is set.
                lerper.UpdateLerpHandler(DeltaTime);
            }
            else
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                    IsActive = true;

            }

            LerpOffset = new Xna.Vector2(0, lerper.Value);


            // Input is accepted only once the slide sits at exactly 0. Exiting latches, so at most
            // one skip is ever reported.
            if (lerper.Value == 0 && !Exiting)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped)
                {
                    // Hit test of the first tap around (950, 80); a back press counts as a skip
                    // even without a hit.
                    retVal = MathStuff.CheckPointCollision(true, new Xna.Vector2(950, 80),1, 148, 160, player.player.touchinput.MultiTouchTapArray[0]);
                    if (retVal || player.inputmap.BackTapped)
                    {
                        retVal = true;
                        Exiting = true;
                    }
                    // The back press is consumed whenever a tap or back press is seen here,
                    // whether or not it hit.
                    player.inputmap.ConsumBackButton();
                }
            }
            return retVal;
        }

        public void DrawSkipButton(Graphics.SpriteBatch pointspritebatch)
        {

            // Draws localized text 732 with a drop shadow at x 1000, with its y following the
            // slide.
            TextFunctions.DrawTextWithDropShadow(Localization.GetText(732), AssetContainer.TextScaleFour, new Xna.Vector2(1000, 20 + lerper.Value), Xna.Color.White, 1, AssetContainer.RevisedPixelFont, pointspritebatch,
                                    false, true);
        }
    }
}
