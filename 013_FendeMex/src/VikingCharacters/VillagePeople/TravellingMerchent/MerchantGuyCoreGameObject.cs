/*
 * Draws and updates the travelling merchant's sprite, his speech bubble and a tap reminder shared
 * by all instances, and decides each frame whether a tap on him may start a reveal. The owner
 * calls SayThis to give him a line, then calls UpdateMerchantGuyCoreGameObject and
 * DrawMerchantGuyCoreGameObject every frame. Update steps the sprite in time with the camp fire
 * animation, advances the text box, hit-tests the release tap, and filters the result through the
 * static TravellingMerchantRevealManager flags, which this code both reads and clears.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using PixelCharacter.Speech;

namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent
{
    class MerchantGuyCoreGameObject : GameObject
    {
        /// <summary>
        /// Screen-space offset added to the merchant's screen position when the speech bubble is
        /// drawn: 90 right and 50 up.
        /// </summary>
        Vector2 TBoxOffset = new Vector2(90, -50);
        /// <summary>
        /// Source rectangle of frame 0. Every animation frame is derived from it, so DrawRect is
        /// reset to this before each frame offset is applied.
        /// </summary>
        Rectangle CoreRect;
        /// <summary>
        /// Animation frame index, cycling 0, 1, 2 each time the camp fire frame changes.
        /// </summary>
        int Frame;
        /// <summary>
        /// Set once a reveal is available and the current text is finished. Nothing in this class
        /// clears it after construction.
        /// </summary>
        private bool ShowingTapper;
        /// <summary>
        /// Reset by SayThis and raised by taps that finish text when nothing can be revealed
        /// outside a tutorial. The bubble is drawn only while the count is below 2.
        /// </summary>
        int TextCounter;
        /// <summary>
        /// Static, so every merchant instance shares one tap reminder; the constructor creates it
        /// only when none exists yet.
        /// </summary>
        private static TownMenu.TextBoxBuutons.TapReminder tapreminder;
        /// <summary>
        /// Last camp fire frame seen. A mismatch with the live value is what advances this sprite,
        /// which keeps the two animations in step.
        /// </summary>
        int LocalCampFireFrameCopy;
        bool Talking;
        /// <summary>
        /// Null until SayThis runs. Update reads it whenever the merchant is tapped or a reveal is
        /// waiting, so SayThis must come first.
        /// </summary>
        public TextBoxWithAnchor textbox;


        #region constructor
        public MerchantGuyCoreGameObject()
        {
            ShowingTapper = false;
            if (tapreminder==null)
            { tapreminder = new TownMenu.TextBoxBuutons.TapReminder(false,false,false); }
            CoreRect = new Rectangle(0, 0, 58, 58);
            DrawRect = CoreRect;
            scale = 3; Frame = 0;
            // Centre the origin, then move its Y to the frame height (58) so the sprite stands on
            // vLocation by its bottom edge.
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            vLocation = new Vector2(-200, 0);
            Talking = false;

            // If an earlier tap blocked reveals for lack of a connection, ask the time manager
            // again, and lift the block when it reports being online.
            if (TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet)
            {
                bool Online;
                Game1.timemanager.GetDateTimeNow(out Online,false);
                if (Online)
                {
                    TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet = false;
                }
            }
        }
        #endregion

        #region methods

        public void SayThis(string TextToSay, bool ShorterString = false)
        {
            // Resetting the counter makes the new line drawable again, since drawing requires
            // TextCounter below 2.
            TextCounter = 0;
            Talking = true;
            string Shorter = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // ShorterString picks the shorter of the two X strings handed to the text box
            // constructor.
            if (ShorterString) { Shorter = "XXXXXXXXXXXXXXXXX"; }
            // A fresh text box replaces any previous one, discarding its progress.
            textbox = new TextBoxWithAnchor(AssetContainer.RevisedPixelFont, Vector2.Zero, TextToSay, true, Shorter, false, 3,false,1);
            textbox.SetSpeechBubbleDefaultParams(SpeechDirection.DirAnchor_BottomLeft, true, 4);
            textbox.UseSpeechAnchorAsVLocation();

        }

        public void StopTalking()
        {
            Talking = false;
        }

        public bool IsTalking()
        {
            return Talking;
        }

        public bool CheckTextBoxForTap(TouchInput touchInput)
        {
            // Forwards to the text box with fixed arguments, so textbox must already exist.
            return textbox.CheckTextBoxForTap(touchInput,60,30, Vector2.Zero, true,true);
        }
        //Returns true if the merchant was tapped and something can be revealed
        public bool UpdateMerchantGuyCoreGameObject(float DeltaTime, Player player, out bool TouchedTextBox)
        {
            bool TapppedGuy = false;
            TouchedTextBox = false;
            #region update camp fire
            // Frame steps through 0, 1, 2, and the source X becomes (58 + 1) * Frame, that is 0,
            // 59 and 118, leaving a one-pixel gap between frames on the sheet.
            if (TownMenu.World.MainLayer.CampFireGlowOnGrass.CampFireFrame != LocalCampFireFrameCopy)
            {
                LocalCampFireFrameCopy = TownMenu.World.MainLayer.CampFireGlowOnGrass.CampFireFrame; ;
                Frame++;
                if (Frame > 2) { Frame = 0; }
                DrawRect = CoreRect;
                if (Frame > 0)
                {
                    DrawRect.X += (CoreRect.Width + 1) * Frame;
                }
            }
            #endregion

            if (Talking)
            {


                // Text advances only in the camp fire menu, and only once the world origin's Y
                // equals its target. While a reveal is active, the text is also held still unless
                // ForceTextUpdate is set.
                if (TownMenu.menuStateManager.menustate == TownMenu.MenuState.CampFire && Sengine.WorldOriginandScale.Y == Sengine.TargetWorldOriginandScale.Y)
                {
                    #region Send Regular text to text
                    if (TownMenu.CampFire.TravellingMerchantRevealManager.IsActive && !TownMenu.CampFire.TravellingMerchantRevealManager.ForceTextUpdate)
                    {
                    }
                    else
                    {
                        textbox.UpdateTextBoxWithAnchor(DeltaTime);
                    }
                    #endregion
                }
            }

            #region check for taps on merchant guy
            // A forced open counts as a tap only while the merchant's screen X is between 100 and
            // 1000 and its Y is below 768. Otherwise the flag stays set and is tried again next
            // frame.
            if (TownMenu.TownShortcut_OverrideManager.ForceOpenNomad)
            {
                Vector2 ScreenSpace = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                if (ScreenSpace.X < 1000 && ScreenSpace.X > 100 && ScreenSpace.Y < 768)
                {
                    TapppedGuy = true;
                    TownMenu.TownShortcut_OverrideManager.ForceOpenNomad = false;
                }
            }
            else
            {
                // A negative X in the first release slot means there is no pending tap. This is
                // also how a consumed tap is marked below.
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
                {
                    Vector2 ScreenSpace = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                    // The hit box is moved up by half the scaled height (58 * 3 / 2 = 87) and left
                    // by 100. It is 174 wide and 174 + 200 = 374 tall.
                    ScreenSpace.Y -= (DrawRect.Height*scale)*0.5f;
                    ScreenSpace.X -= 100;
                    TapppedGuy = MathStuff.CheckPointCollision(true, ScreenSpace, scale, DrawRect.Width * scale, DrawRect.Height * scale+200, player.player.touchinput.ReleaseTapArray[0]);
                    if (TapppedGuy)
                    {
                        // Consume the tap so later handlers in the same frame ignore it.
                        player.player.touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);
                    }
                    #region auto complete text
                    if (TapppedGuy)
                    {
                        // A tap on unfinished text only finishes that text and is not treated as a
                        // merchant tap. If a reveal waits, it shows the tap reminder; otherwise,
                        // outside any tutorial, it counts toward hiding the bubble.
                        if (TapppedGuy && !textbox.textbox.paragraph.ParagraphIsComplete)
                        {
                            TapppedGuy = false;
                            textbox.textbox.AutoCompleteParagraph();
                            if (TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething)
                            {
                                ShowingTapper = true;
                            }
                            else if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.None)
                            {
                                TextCounter++;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

            #region show tapper when ready
            // Once text is complete and a reveal is available without the offline block, the
            // reminder appears even without a tap.
            if (!ShowingTapper)
            {
                if (TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething && !TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet)
                {
                    if (textbox.textbox.paragraph.ParagraphIsComplete)
                    {
                        ShowingTapper = true;
                    }
                }
            }
            #endregion
            #region update tapreminder
            if (ShowingTapper)
            {
                // Placed 150 units above the merchant's screen position, scaled by the engine's
                // upward screen ratio.
                tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, RenderMath.TranslateWorldSpaceToScreenSpace(vLocation) + new Vector2(0, -150*Sengine.ScreenRatioUpwardsMultiplier.Y));
            }
            #endregion
            #region negate touch if cant reveal
            // A tap survives only when something can be revealed and the offline block is clear.
            // If the block is the only obstacle, the time manager is asked again, and an online
            // answer both lifts the block and keeps the tap.
            if (TapppedGuy && (!TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething || TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet))
            {
                bool ConnectedToNet = false;
                #region switch to potential vaild touch for pont if online
                if (TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething && TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet)
                {
                    bool Online;
                    Game1.timemanager.GetDateTimeNow(out Online,false);
                    if (Online)
                    {
                        ConnectedToNet = true;
                        TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet = false;
                    }
                }
                #endregion
                if (!ConnectedToNet)
                { TapppedGuy = false; }
            }
            #endregion
            return TapppedGuy;

        }
        public void DrawMerchantGuyCoreGameObject(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.PeopleSheet);
            // ShowingTapper alone is not enough: the reminder also needs no active reveal, the
            // camp fire menu, and a reveal available without the offline block.
            if (ShowingTapper)
            {
                if (!TownMenu.CampFire.TravellingMerchantRevealManager.IsActive && TownMenu.menuStateManager.menustate==TownMenu.MenuState.CampFire)
                { if(TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething && !TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet)
                  { tapreminder.DrawTapReminder(pointspritebatch); }
                }
            }
            if (Talking && TextCounter<2)
            {

                Vector2 TBoxLoc = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                textbox.DrawTextBoxWithAnchor(AssetContainer.RevisedPixelFont, AssetContainer.SpriteSheet2, pointspritebatch, TBoxLoc + TBoxOffset, true);
            }
        }
        #endregion
    }
}
