/*
 * Animates one chest that is thrown out from a ship's face and then offers its purchase button. On
 * construction the chest grows from scale 0.2 and follows a VomitBallLerper arc to its slot. On
 * the frame the arc ends, it turns on its VomitBallButtonManager, starts a splash with a sound and
 * begins bobbing with water rings. Each update feeds the chest's screen position to the button
 * manager and returns whether that button was pressed. The tutorial flags can hide the button or
 * add a delayed tap hint. PreDrawVomitBall draws the world-space chest, and DrawVomitBall draws
 * the buttons, hint and splash.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Economy;
using FendeMex.Gashapon;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.GachaRevealScreen.Chest;
using FendeMex.TownMenu.MercenaryGacha.BarrysStuff;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls.VomitBallButtons;
using FendeMex.TownMenu.NewBoatReveal;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls
{
    class VomitBall : GameObject
    {
        DualSinOscillator waterwobler;
        ChestWaterRings chestwatermanager;
        
        public VomitBallLerper vomitballlerper;

        DualSinOscillator oscilator;

        ChestWaterRings chestwater;

        float TargetScale;

        VomitBallButtonManager vomitballbttonmanager;

        BoatDropSplash mySplash;

        public GachaPair gacha;

        bool CanSplash;

        bool DontSplashTwice;

        /// <summary>
        /// Last value read from Gipc(false), kept so the button's cost display is rechecked only
        /// when that value changes.
        /// </summary>
        int LocalHS;


        /// <summary>
        /// While set, the button is neither drawn nor pressable, and every press result is forced
        /// to false.
        /// </summary>
        bool BlockTapAndMainDisplay;

        /// <summary>
        /// Static, so one reminder is shared by every VomitBall, and each SetForTutorial(false)
        /// call replaces it.
        /// </summary>
        static TapReminder tapreminder;

        float TapTimer;

        bool DrawTap;

        /// <summary>
        /// Holds this chest's price for its gacha type. GetHackSIlverCost reads it back only after
        /// validating it.
        /// </summary>
        NumberObfiscatorV1 Cost;

        public VomitBall(int TotalBalls, int ThisBall, Vector2 ShipFaceInWorldSpace, GachaPair _gacha, Player player)
        {
            DrawTap = false;
            LocalHS = player.inventory.Gipc(false);
            gacha = _gacha;
            chestwater = new ChestWaterRings();
            vLocation = ShipFaceInWorldSpace;
            waterwobler = new DualSinOscillator(0.8f, 0.2f, 1, 1);
            scale = 0.2f;
            TargetScale = 3f;
            DrawRect = ChestData.GetChectRectangle(gacha,false, false, true);
            SetDrawOriginToCentre();
            // Moves the origin to 2 pixels above the sprite's bottom edge, so scaling and
            // placement are anchored near the chest's base rather than its centre.
            DrawOrigin.Y = DrawRect.Height - 2;
            // Each chest lands 350 units further along X, starting 130 past the ship face: ball 0
            // lands at +130, ball 1 at +480 and ball 2 at +830, all at Y = 30.
            vomitballlerper = new VomitBallLerper(ShipFaceInWorldSpace,new Vector2(ShipFaceInWorldSpace.X + ((350*(ThisBall + 1))-220),30));
            oscilator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, SceneData.PixelScale * 1, SceneData.PixelScale * 1);

            vomitballbttonmanager = new VomitBallButtonManager(gacha,player);
            mySplash = new BoatDropSplash();
            CanSplash = false;
            DontSplashTwice = true;
            mySplash.IsAnimating = false;
            BlockTapAndMainDisplay = false;
            Cost = new NumberObfiscatorV1(Game1.Rnd);
            Cost.ForceSetNewValue(Game1.Rnd, EconomyData.GetCostForBlackHand(_gacha.GetGachaType()));
        }

        /// <summary>
        /// With the defaults the chest is blocked. Passing false shows a tap hint after a 1.8
        /// second delay instead. DeactivateTutorial then clears both flags, so
        /// SetForTutorial(false, true) leaves a fresh reminder but neither the block nor the hint.
        /// </summary>
        public void SetForTutorial(bool DeactivateRatherThanAddTapHint = true, bool DeactivateTutorial = false)
        {
            if (DeactivateRatherThanAddTapHint)
            {
                BlockTapAndMainDisplay = true;
            }
            else
            {
                DrawTap = true;
                tapreminder = new TapReminder(false, false, false);
                TapTimer = 1.8f;
            }

            if(DeactivateTutorial)
            {
                DrawTap = false;
                BlockTapAndMainDisplay = false;
            }
        }

        /// <summary>
        /// Returns the stored cost only if it passes validation and is at least 30. Otherwise it
        /// throws, which ends the purchase flow in the caller.
        /// </summary>
        public int GetHackSIlverCost()
        {
            bool valid = false;
            int Rstr = Cost.GetvallidateValue(ref valid);
            if (!valid || Rstr < 30)
            {
                // HACKING
                throw new Exception("SOMEONE IS HACKING THE GAME IN THE VOMITBALL");
            }
            return Rstr;
        }

        public void CancelThisEntry(bool Instant = true)
        {
            vomitballbttonmanager.CancelThisEntry(Instant);
        }

        public bool UpdateVomitBall(float DeltaTime, Player player, ref bool SomethingHasBeenPressed, out bool PressedINfo)
        {
            PressedINfo = false;
            // Compares against the cached value so CheckCost runs only on frames where that value
            // changes, not every frame.
            if(LocalHS != player.inventory.Gipc(false))
            {
                LocalHS = player.inventory.Gipc(false);
                vomitballbttonmanager.CheckCost(gacha,player);
            }

            if (mySplash != null)
            {
                mySplash.UpdateBoatDropSplash(DeltaTime);
            }
            if (mySplash.AnimationFinished)
            {
                // Once the splash animation ends, its alpha is zeroed so its last frame stops
                // showing.
                mySplash.fAlpha = 0;
            }

            // Grows at 3 units per second and is clamped, so going from 0.2 to 3 takes about 0.93
            // seconds.
            if(scale < TargetScale)
            {
                scale += DeltaTime * 3;
                if(scale > TargetScale)
                {
                    scale = TargetScale;
                }
            }

            if (vomitballlerper.IsActive)
            {
                vomitballlerper.UpdateVomitBallLerper(DeltaTime);

                vLocation = vomitballlerper.CurrentPosition;

                // IsActive turns false inside the update just above, so this block runs exactly
                // once, on the landing frame.
                if (!vomitballlerper.IsActive)
                {
                    vomitballbttonmanager.ActivateButton();
                    // Trims 2 rows from the bottom of the sprite once it lands. Because the origin
                    // stays at Height - 2, the trimmed chest sits lower against its anchor.
                    DrawRect.Height -= 2;
                    CanSplash = true;

                    // Guards the sound so a splash already running is not restarted.
                    if(!mySplash.IsAnimating)
                    {
                        mySplash.IsAnimating = true;
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.BigSplashAtDaldania);
                    }
                }
            }
            else
            {
                // Bobbing and water rings run only after landing, so the chest flies in a clean
                // arc.
                oscilator.UpdateDualSinOscillator(DeltaTime);

                chestwater.UpdateChestWaterRings(DeltaTime);
            }
            
            // The buttons are laid out in screen space, so the chest's world position is converted
            // every frame.
            bool buttonwaspressed = vomitballbttonmanager.UpdateVomitBallButtonManager(DeltaTime, RenderMath.TranslateWorldSpaceToScreenSpace(vLocation), player, ref SomethingHasBeenPressed, BlockTapAndMainDisplay, out PressedINfo);

            // Overrides whatever the button manager reported, so a blocked chest can never be
            // bought or opened for info.
            if (BlockTapAndMainDisplay)
            {
                buttonwaspressed = false;
                PressedINfo = false;
            }
            else if (DrawTap)
            {
                TapTimer -= DeltaTime;
                // The first real press hides the hint for good, since nothing in this class sets
                // DrawTap again.
                if (buttonwaspressed) { DrawTap = false; }
                tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, new Vector2(860, 200));
            }

            return buttonwaspressed;
        }

        public void PreDrawVomitBall(SpriteBatch pointspritebatch)
        {
            // The bobbing offset is applied only to the chest sprite. The water rings use the
            // unbobbed position, so the chest moves over still rings.
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet, vLocation + oscilator.CurrentOffset, scale, 0);
            chestwater.DrawChestWaterRings(pointspritebatch, vLocation);
        }

        public void DrawVomitBall(SpriteBatch pointspritebatch)
        {
            if (!BlockTapAndMainDisplay)
            {
                vomitballbttonmanager.DrawVomitBallButtonManager(pointspritebatch, RenderMath.TranslateWorldSpaceToScreenSpace(vLocation));

                if (DrawTap)
                {
                    // TapTimer starts at 1.8 and only counts down in the update, so the hint
                    // appears 1.8 seconds after it is requested.
                    if(TapTimer < 0)
                    {
                        tapreminder.DrawTapReminder(pointspritebatch);
                    }
                }
            }
            // CanSplash is set only on landing, so no splash is drawn while the chest is still in
            // the air.
            if (mySplash != null && CanSplash)
            {
                mySplash.DrawChestDropSplash(pointspritebatch, vLocation);
            }
        }
    }
}
