/*
 * Drives one round of the new gacha and resets it for the next. A round runs the vomit animation,
 * the vomit balls, a fade to black, the reveal, another fade, and then DoNewScreen rebuilds the
 * round parts. A screen opened by the vomit balls pauses everything while it is up. Outside the
 * tutorial, a tap while the vomit is active runs the rest of the update 25 times faster. The back
 * button result goes to MercenaryViewManager, which starts the scene exit when it is true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Boats;
using FendeMex.Gashapon;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.TownMenu.MercenaryGacha.BarrysStuff;
using FendeMex.TownMenu.MercenaryGacha.BoatScene;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.Utility;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand
{
    class NewBlackHandManager
    {
        /// <summary>
        /// Set by MercenaryArmy when the tutorial ends. It is read and cleared here on the next
        /// update, so the back button appears even though it was held back during the tutorial.
        /// </summary>
        internal static bool ForceActivateBackButtonForTutorial = false;

        BlackHandButtonManager buttonmanager;

        PremiumCurrencyDisplayManager premiumdisplay;

        DaldaniaTheBoatVomitController vomitcontroller;

        VomitBallManager vomitballs;

        BlackHandGacha blackhandgacha;

        bool ShowingGacha;

        bool FadingToShowGacha;

        ScreenFade screendfade;

        GachaRevealManager gachareveal;

        /// <summary>
        /// Set once the reveal finishes. When the following fade to black completes, the round is
        /// rebuilt and the fade reversed.
        /// </summary>
        bool WaitingToReset;

        /// <summary>
        /// False for the first round and true after every DoNewScreen; it is passed to the vomit
        /// controller.
        /// </summary>
        bool WillAutoVomit;

        /// <summary>
        /// Non-null while the vomit balls have that screen open. It is filled through the ref
        /// argument of updateVomitBallManager.
        /// </summary>
        BarrysSTuffManager barrysstuffmanager;

        /// <summary>
        /// Raised by the vomit controller when the vomit starts and passed by ref to the vomit
        /// balls, which may lower it. It gates the speed-up.
        /// </summary>
        bool VomitIsActive;

        bool SpeedUpIsGo;

        public NewBlackHandManager()
        {
            buttonmanager = new BlackHandButtonManager();
            vomitcontroller = new DaldaniaTheBoatVomitController();
            vomitballs = new VomitBallManager();
            blackhandgacha = new BlackHandGacha();
            screendfade = new ScreenFade(Game1.WHitePixelRect, false);
            WaitingToReset = false;
            WillAutoVomit = false;
            premiumdisplay = new PremiumCurrencyDisplayManager();
            VomitIsActive = false;
            SpeedUpIsGo = false;
        }


        public bool UpdatenewBlackHandManager(float DeltaTime, Player player, MercenaryBoatManager boatmanager, bool mercarmyTalkingIsDone, MercenaryArmy mercarmy)
        {
            if (barrysstuffmanager != null)
            {
                bool ExitIt = barrysstuffmanager.UpdateBarrysSTuffManager(DeltaTime, player);
                if (ExitIt)
                {
                    barrysstuffmanager = null;
                }
                // While Daldania's-stuff screen is open, every other part of the scene is paused and
                // exit is never reported.
                return false;
            }
            else
            {
                if (TownTutorialManager.activetowntutorial != ActiveTownTutorial.ShowDaldania)
                {
                    if (!SpeedUpIsGo && VomitIsActive)
                    {
                        // A tap in the first touch slot with positive X turns the speed-up on
                        // while the vomit is active. It stays on until VomitIsActive goes false,
                        // then switches off.
                        if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                        {
                            SpeedUpIsGo = true;
                        }
                    }
                    if (SpeedUpIsGo)
                    {
                        if (VomitIsActive)
                        {
                            // Every later step this frame gets the scaled time. At 60 fps a 0.0167
                            // s frame becomes about 0.42 s for the fade, button, vomit controller,
                            // balls, reveal and currency display alike.
                            DeltaTime *= 25;
                        }
                        else
                        {
                            SpeedUpIsGo = false;
                        }
                    }
                }

                screendfade.UpdateScreenFade(DeltaTime);
                if (WaitingToReset && screendfade.FadeToBlackComplete)
                {
                    screendfade.BeginFade(false);
                    DoNewScreen();
                }

                bool MainPressed = buttonmanager.UpdateBlackHandButtonManager(DeltaTime, player);

                if (MainPressed)
                {
                    // A press is dropped while any fade runs or while the vomit balls are
                    // preparing a purchase. Otherwise the currency display is told to exit and
                    // true is returned to start leaving the scene.
                    if (!screendfade.FadeActive)
                    {
                        if (!vomitballs.GettingReadyToBuy)
                        {
                            premiumdisplay.Exit();
                        }
                        else
                        {
                            MainPressed = false;
                        }
                    }
                    else
                    {
                        MainPressed = false;
                    }
                }


                bool VomitFinishedAnimating = vomitcontroller.UpdateDaldaniaTheBoatVomitController(ref DeltaTime, boatmanager, mercarmyTalkingIsDone, player, mercarmy, WillAutoVomit, ref VomitIsActive);
                // This fires once per round, when the bow animation reaches its last frame.
                if (VomitFinishedAnimating)
                {
                    premiumdisplay.Activate(false);
                    if (TownTutorialManager.activetowntutorial != ActiveTownTutorial.ShowDaldania)
                    {
                        // During the tutorial the button stays hidden until
                        // ForceActivateBackButtonForTutorial is raised.
                        buttonmanager.Activate();
                    }
                    blackhandgacha.SetUpANewGacha(player);
                    // The balls start from the boat position plus (-32, -124) times the bow scale,
                    // so a scale of 4 gives (-128, -496) from the boat.
                    vomitballs.StartVomit(boatmanager.boat.BoatPosition + new Vector2(-32, -124) * boatmanager.boat.boatpieces[0].scale, blackhandgacha, player, mercarmy.TalkIndexForTutorial);
                }

                if (ForceActivateBackButtonForTutorial)
                {
                    ForceActivateBackButtonForTutorial = false;
                    buttonmanager.Activate();
                }

                // This call may set barrysstuffmanager through its ref, which pauses this whole
                // update from the next frame on.
                bool OpenTheGacha = vomitballs.updateVomitBallManager(DeltaTime, player, mercarmy.TalkIndexForTutorial, ref VomitIsActive, ref barrysstuffmanager);
                if (OpenTheGacha)
                {
                    FadingToShowGacha = true;
                    screendfade.BeginFade(true);
                }

                if (FadingToShowGacha && !ShowingGacha)
                {
                    // The reveal is built only once the screen is fully black, from the gacha pair
                    // at the index the balls selected, and then the fade starts back out.
                    if (screendfade.FadeToBlackComplete)
                    {
                        ShowingGacha = true;
                        gachareveal = new GachaRevealManager(blackhandgacha.gachapairs[vomitballs.SelectedGacha], player, false, 0, GachaLocation.DaldaniaTheGhostShip);
                        screendfade.BeginFade(false);
                    }
                }
                if (ShowingGacha)
                {
                    // The reveal keeps updating until WaitingToReset leads to DoNewScreen clearing
                    // ShowingGacha.
                    bool GachaRevealFinished = gachareveal.UpdateGachaRevealManager(DeltaTime, player);
                    if (GachaRevealFinished)
                    {
                        WaitingToReset = true;
                        screendfade.BeginFade(true);
                    }
                }
                premiumdisplay.UpdatePremiumCurrencyDisplayManager(DeltaTime, player, Vector2.Zero);
                return MainPressed;
            }
        }

        /// <summary>
        /// Rebuilds every round part for a new round; WillAutoVomit is set here, and the fade, the
        /// Daldania's-stuff screen and the old reveal are kept.
        /// </summary>
        private void DoNewScreen()
        {
            buttonmanager = new BlackHandButtonManager();
            vomitcontroller = new DaldaniaTheBoatVomitController();
            vomitballs = new VomitBallManager();
            blackhandgacha = new BlackHandGacha();
            WaitingToReset = false;
            ShowingGacha = false;
            FadingToShowGacha = false;
            WillAutoVomit = true;
            premiumdisplay = new PremiumCurrencyDisplayManager();
        }

        /// <summary>
        /// Called before the boat is drawn, so the balls' back layer and the blue fire appear
        /// behind it.
        /// </summary>
        public void PreDrawBlackHandManager(SpriteBatch pointspritebatch)
        {
            vomitballs.PreDrawVomitBallManager(pointspritebatch);
            vomitcontroller.DrawDaldaniaTheBoatVomitController(pointspritebatch);
        }

        public void DrawnewBlackHandManager(SpriteBatch pointspritebatch)
        {
            vomitballs.DrawVomitBallManager(pointspritebatch);
            buttonmanager.DrawBlackHandButtonManager(pointspritebatch);
            premiumdisplay.DrawPremiumCurrencyDisplayManager(pointspritebatch);

            if (ShowingGacha)
            {
                gachareveal.DrawGachaRevealManager(pointspritebatch);
            }
            // The fade is drawn over the reveal but under Daldania's-stuff screen, so that screen
            // stays visible.
            screendfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);

            if (barrysstuffmanager != null)
            {
                barrysstuffmanager.DrawBarrysSTuffManager(pointspritebatch);
            }
        }

    }
}
