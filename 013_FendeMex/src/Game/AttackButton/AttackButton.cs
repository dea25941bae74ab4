/*
 * Runs the fire button: it keeps the ammo count in a NumberLerp, adds collected ammo up to the
 * boat's cap and decides each frame whether a shot goes off. A shot comes from a tap with X under
 * 400 and Y over 300, from the mapped fire input, or from auto-fire while targets exist.
 * UpdateAttackButton returns true for each shot and spends one round unless a hero chance saves
 * it, and running dry can start the reload tutorial. The constructor sets the sprite rectangles
 * and the static UsingFireButton_AutoFireDisabled flag, and that flag also changes how
 * DrawAttackButton lays out the count.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Lerp;
using FendeMex.GenericUI;
using FendeMex.Game.RowBar;
using FendeMex.TownMenu;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.Boats;
using SEngine.Input;
using FendeMex.Game.Tutorial.TeachShooting;
using FendeMex.HeroInfo;
using FendeMex.Game.Tutorial;
using FendeMex.Game.TownAttackIcon;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.Economy;

namespace FendeMex.Game.AttackButton
{
    class AttackButton : GameObject
    {
        /// <summary>
        /// Centre of the button, also read by NewAmmoCollection as the point pickup icons fly to.
        /// </summary>
        internal static Vector2 FireButtonPosition = new Vector2(100, 550);
        private GameObject NumberFrame;
        private Vector2 NumberFrameVScale;
        
        /// <summary>
        /// Pixels added to the sprite's width and height for the held-touch test, so a finger near
        /// the button still counts as holding it.
        /// </summary>
        private static int ExtraCollisionBufforForButtonTouch = 80;
        private static float DefaultButtonFlashTime = 0.1f;
        private Rectangle BaseRect;
        private Rectangle BaseRectPressed;
        private Rectangle BaseNoAmmoRect;
        private Rectangle BaseNoAmmoRectPressed;
        /// <summary>
        /// True when the player's auto-fire is off or the route is the world boss. False lets
        /// auto-fire run and draws the count over the button. Being static, it holds the value set
        /// by the most recently built button.
        /// </summary>
        internal static bool UsingFireButton_AutoFireDisabled = false;
        public NumberLerp numberlerp;
        /// <summary>
        /// Seconds the pressed sprite stays after a press. It only counts down while no pointer is
        /// held over the button.
        /// </summary>
        private float FlashTimer;
        private GameObject TextColour;
        private float AutoFireRateOfFire;
        /// <summary>
        /// Seconds until the next auto shot. It starts at zero, so the first update with a target
        /// can fire at once.
        /// </summary>
        private float AutoFireCoolDownTimer;
        /// <summary>
        /// Base capacity from the boat data; the hero capacity bonus is added only when clamping
        /// collected ammo.
        /// </summary>
        private int MaxAmmoForBoat;

        

        /// <summary>
        /// Sprite choice runs in layers: the 288-row rectangles overwrite the 738-row ones just
        /// above, hero auto-fire then swaps in its own set, and player auto-fire off the world boss
        /// route changes the base and pressed frames again while leaving the no-ammo frames as they
        /// were.
        /// </summary>
        public AttackButton(Player player)
        {
            // Clears the shared target flag, so auto-fire starts only once it is set true again.
            TargetCalculator.SOmethingCanBeHitWithAProjectile = false;
            AutoFireRateOfFire = Balancing.DelaultRateOfFire;
            BaseRect = new Rectangle(0, 738, 35, 35);
            BaseRectPressed = new Rectangle(36, 738, 35, 35);
            BaseNoAmmoRect = new Rectangle(72, 738, 35, 35);
            BaseNoAmmoRectPressed = new Rectangle(72, 738, 35, 35);
            BaseRect = new Rectangle(0, 288, 35, 35);
            BaseRectPressed = new Rectangle(36, 288, 35, 35);
            BaseNoAmmoRect = new Rectangle(72, 288, 35, 35);
            BaseNoAmmoRectPressed = new Rectangle(72, 288, 35, 35);
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            this.SetDrawOriginToCentre();
            vLocation = FireButtonPosition;

            TextColour = new GameObject();
            TextColour.SetAllColours(ColourData.BrightGoldTextColour.X, ColourData.BrightGoldTextColour.Y, ColourData.BrightGoldTextColour.Z);

            PlayerBoatData currentboattype = player.boatdatamanager.GetMostRecentlySelectedBoatData();
            numberlerp = new NumberLerp();
            int StartingAmmo = 0;
            MaxAmmoForBoat = 0;
            // Both values come back through ref parameters.
            BoatData.GetStartingAmmoAndMaxAmmoForBoaty(currentboattype.ThisBoatType, ref StartingAmmo, ref MaxAmmoForBoat);
            // The start bonus can lift ammo above MaxAmmoForBoat; until the count falls back under
            // the cap plus any capacity bonus, the clamp in the update gives collections nothing.
            if (HeroActiveSpecialsData.MoreStartingAmmo > 0)
            {
                StartingAmmo += HeroActiveSpecialsData.MoreStartingAmmo;
                TextColour.SetAllColours(ColourData.HeroSpecialPurpleTextColour.X, ColourData.HeroSpecialPurpleTextColour.Y, ColourData.HeroSpecialPurpleTextColour.Z);
            }
            numberlerp.SetBasicNumberAndTarget(StartingAmmo, 0.2f);
            if (HeroActiveSpecialsData.AutoFireIsActive)
            {
                BaseRect = new Rectangle(108, 738, 35, 35);
                BaseRectPressed = new Rectangle(101, 866, 35, 35);
                BaseNoAmmoRect = new Rectangle(137, 866, 35, 35);
                BaseNoAmmoRectPressed = new Rectangle(137, 866, 35, 35);
                DrawRect = BaseRect;
            }
            NumberFrame = new GameObject();
            NumberFrame.DrawRect = Game1.WHitePixelRect;
            NumberFrame.SetDrawOriginToCentre();
            NumberFrame.SetAlpha(0.5f);
            NumberFrame.SetAllColours(0f, 0f, 0f);
            // Size of the count backdrop, with the height scaled by the screen ratio. It is used
            // only in the layout where auto-fire is disabled.
            NumberFrameVScale = new Vector2(55, 50 * Sengine.ScreenRatioUpwardsMultiplier.Y);

            // Auto-fire is enabled only when the player uses it and the route is not the world
            // boss; in every other case the flag is true.
            if (player.stats.IsUsingAutoFire)
            {
                if (RouteSelectionManager.currentlyselectedRoute == Route.WorldBoss)
                {
                    UsingFireButton_AutoFireDisabled = true;
                }
                else
                {
                    UsingFireButton_AutoFireDisabled = false;
                    DrawRect = new Rectangle(0, 738, 35, 35);
                    BaseRect = DrawRect;
                    BaseRectPressed = new Rectangle(101, 866, 35, 35);
                }
            }
            else
            {
                UsingFireButton_AutoFireDisabled = true;
            }
            
        }

        
        public bool UpdateAttackButton(TouchInput touchinput,float DeltaTime, int NewAmmoGot, InputMap inputmap, bool ForcePurpleBecauseOfAmmoBonusFromHeroSkillForDeathOfViking,Player player)
        {
            // The hero bonus applies only when some ammo actually arrives. For example, 5
            // collected with a bonus of 2 becomes 7 before the clamp.
            if (NewAmmoGot > 0)
            {
                if (HeroActiveSpecialsData.AmmunitionCollectionIncreasedByX != 0)
                {
                    NewAmmoGot += HeroActiveSpecialsData.AmmunitionCollectionIncreasedByX;
                }
            }
            bool Fired = false;
            if (NewAmmoGot > 0)
            {
                
                // Leaving the empty state restores the normal sprite in place of the no-ammo
                // frame.
                if (numberlerp.CurrentTargetValue_DoNotDraw <=0)
                {
                    DrawRect = BaseRect;
                }
                int CurrentMaxSize = MaxAmmoForBoat;
                if (HeroActiveSpecialsData.MoreAmmoCapacity > 0)
                {
                    CurrentMaxSize += HeroActiveSpecialsData.MoreAmmoCapacity;
                }
                // Clamps the gain to free space. Example: cap 10 plus 2 bonus is 12, holding 11
                // and collecting 5 adds only 1. If already above the cap the gain is zero.
                NewAmmoGot = Math.Max(0, Math.Min(CurrentMaxSize - numberlerp.CurrentTargetValue_DoNotDraw, NewAmmoGot));
                


                   numberlerp.AddOrRemoveValue(NewAmmoGot);
                   // Purple marks ammo above the boat's base cap, which only start or capacity
                   // bonuses allow, or ammo forced by the damage hero skill; otherwise gold.
                   if (numberlerp.CurrentTargetValue_DoNotDraw > MaxAmmoForBoat | ForcePurpleBecauseOfAmmoBonusFromHeroSkillForDeathOfViking)
                   {
                       TextColour.SetColours(false, 0.5f, 1f, 1f, 1f, ColourData.HeroSpecialPurpleTextColour.X, ColourData.HeroSpecialPurpleTextColour.Y, ColourData.HeroSpecialPurpleTextColour.Z);
                   }
                   else
                   {
                       TextColour.SetColours(false, 0.5f, 1f, 1f, 1f, ColourData.BrightGoldTextColour.X, ColourData.BrightGoldTextColour.Y, ColourData.BrightGoldTextColour.Z);
                   }
                   // With a collection bonus the text starts purple and fades over 1.5 toward
                   // whichever target colour was just chosen.
                   if (HeroActiveSpecialsData.AmmunitionCollectionIncreasedByX != 0)
                   {
                       TextColour.SetColours(false, 1.5f, ColourData.HeroSpecialPurpleTextColour.X, ColourData.HeroSpecialPurpleTextColour.Y, ColourData.HeroSpecialPurpleTextColour.Z, TextColour.fTargetRed, TextColour.fTargetGreen, TextColour.fTargetBlue);
                   }
                   // At or above the base cap, the backdrop's colour and alpha are driven toward a
                   // full-cap look, with alpha going from 0.5 to 1.
                   if (numberlerp.CurrentTargetValue_DoNotDraw >= MaxAmmoForBoat)
                   {
                       NumberFrame.SetColours(true, 0.1f, 0f, 0f, 0f, 0f, 0.5f, 0f);
                       NumberFrame.SetAlpha(true, 0.2f, 0.5f, 1f);
                   }
            }
        

            
            numberlerp.UpdateNumberLerp(DeltaTime);
            bool ButtonBeingTouched = false;
            bool ButtonBeingTouchedForColour = false;
            // Any tap in the area with X under 400 and Y over 300 counts as a press, wherever the
            // sprite is.
            for (int i = 0; i < touchinput.MultiTouchTapArray.Length; i++)
            {
                if (touchinput.MultiTouchTapArray[i].X >= 0)
                {
                    bool UsingBottomRightButtons = false;
                    if (touchinput.MultiTouchTapArray[i].X < 400)
                    {
                        if (touchinput.MultiTouchTapArray[i].Y > 300)
                        {
                            UsingBottomRightButtons = true;
                        }

                    }
                    if( UsingBottomRightButtons)
                    {
                        ButtonBeingTouched = true;
                        ButtonBeingTouchedForColour = true;
                    }
                }
            }
            // Held touches near the button do not fire. They only hold the flash, so the pressed
            // frame stays up while the finger is down.
            for (int i = 0; i < touchinput.MultiTouchTouchLocations.Length; i++)
            {
                if (touchinput.MultiTouchTouchLocations[i].X >= 0)
                {
                    bool ThisPointer = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width + ExtraCollisionBufforForButtonTouch, DrawRect.Height + ExtraCollisionBufforForButtonTouch, touchinput.MultiTouchTouchLocations[i]);
                    if (ThisPointer)
                    {
                        ButtonBeingTouchedForColour = true;
                    }
                }
            }
            bool IsFiring_AutoFire = false;
            // The cooldown is reset only when a shot fires, so it stays at or below zero while
            // there is no target and fires on the first frame a target appears.
            if ((!UsingFireButton_AutoFireDisabled) || (HeroActiveSpecialsData.AutoFireIsActive))
            {
                if (AutoFireCoolDownTimer > 0)
                {
                    AutoFireCoolDownTimer -= DeltaTime;
                }
                else
                {
                    if (TargetCalculator.SOmethingCanBeHitWithAProjectile || TargetCalculator.HasEnemiesToTarget)
                    {
                        ButtonBeingTouched = true;
                        IsFiring_AutoFire = true;
                        if (HeroActiveSpecialsData.AutoFireIsActive)
                        {
                            // Hero auto-fire uses its own rate in place of the default from
                            // Balancing.
                            AutoFireCoolDownTimer = HeroActiveSpecialsData.AutoFireRateOfFire;
                        }
                        else
                        {
                            AutoFireCoolDownTimer = AutoFireRateOfFire;
                        }
                    }
                }
            }
            if (inputmap.FireWeapon == true)
            {
                ButtonBeingTouched = true;
            }
            // Any press resets the flash. A shot needs ammo, or a tutorial that allows firing.
            if (ButtonBeingTouched)
            {
                FlashTimer = DefaultButtonFlashTime;
                if ((numberlerp.CurrentTargetValue_DoNotDraw > 0) || (TeachShootingManager.AllowFiring))
                {
                    if (TeachShootingManager.AllowFiring)
                    {
                        TeachShootingManager.FireNow = true;
                        // Adds one round when empty so the spend below leaves the count at zero: 0
                        // + 1 − 1 = 0.
                        if (numberlerp.CurrentTargetValue_DoNotDraw <= 0)
                        {
                            numberlerp.AddOrRemoveValue(1);
                        }
                    }
                    Fired = true;
                    bool SpendAmmunition = true;
                    if (HeroActiveSpecialsData.PercentChanceAmmunitionWontBeSpentWhenFiring > 0)
                    {
                        // Next(0, 100) gives 0 to 99, so a chance of 25 saves the round on 25 of
                        // 100 outcomes.
                        if (Game1.Rnd.Next(0, 100) < HeroActiveSpecialsData.PercentChanceAmmunitionWontBeSpentWhenFiring)
                        {
                            SpendAmmunition = false; // Lucky! 

                            TextColour.SetColours(false, 1.5f, ColourData.HeroSpecialPurpleTextColour.X, ColourData.HeroSpecialPurpleTextColour.Y, ColourData.HeroSpecialPurpleTextColour.Z, TextColour.fTargetRed, TextColour.fTargetGreen, TextColour.fTargetBlue);
                            // A saved round shows a different pressed frame; a spent round
                            // switches the pressed frame back to the standard one.
                            BaseRectPressed = new Rectangle(101, 866, 35, 35);
                        }
                    }
                    if (SpendAmmunition)
                    {
                        BaseRectPressed = new Rectangle(36, 288, 35, 35);
                        numberlerp.AddOrRemoveValue(-1);
                        // With start or capacity bonuses, the text target goes back to gold once
                        // the count drops to the base cap or below.
                        if ((HeroActiveSpecialsData.MoreAmmoCapacity > 0) || (HeroActiveSpecialsData.MoreStartingAmmo > 0))
                        {
                            if (numberlerp.CurrentTargetValue_DoNotDraw <= MaxAmmoForBoat)
                            {
                                TextColour.fTargetRed = ColourData.BrightGoldTextColour.X;
                                TextColour.fTargetGreen = ColourData.BrightGoldTextColour.Y;
                                TextColour.fTargetBlue = ColourData.BrightGoldTextColour.Z;
                            }
                        }
                        // Each spent round resets the backdrop's target colour to black and its
                        // alpha toward 0.5, undoing the full-cap look.
                        NumberFrame.SetColours(true, 0.1f, 0f, 0f, 0f, 0f, 0f, 0f);
                        NumberFrame.SetAlpha(true, 0.2f, 0.5f, 0.5f);
                    }
                    DrawRect = BaseRectPressed;
                }
                // Runs when the count is zero after this press, including when the press just
                // spent the last round; manual shots are reported to analytics with false here and
                // true in the else branch.
                if (numberlerp.CurrentTargetValue_DoNotDraw <= 0)
                {
                    if (!IsFiring_AutoFire)
                    {
                        Annalytics.gpgs.Gpgs_Weapons.PlayerFiredShot(false);
                    }
                    // Outside the world boss route, the reload tutorial is shown at most once. If
                    // it was already shown, firing counts as learned, and if the player has
                    // reloaded more than 3 times it is only marked as shown.
                    if (!GameTutorialManager.PlayerHasLearnedToFire&& RouteSelectionManager.currentlyselectedRoute != Route.WorldBoss)
                    {
                        if (player.stats.IsNewTutorialShown(NEWTUTORIALS.SeaBattle_ShownHowToUseAmmoAmmo))
                        {
                            GameTutorialManager.PlayerHasLearnedToFire = true;
                        }
                        else
                        {
                            if (player.livestats.PlayerHasReloadedThisManyTimes > 3)
                            {
                                player.stats.SetNewTutorialsShown(NEWTUTORIALS.SeaBattle_ShownHowToUseAmmoAmmo);
                            }
                            else
                            {
                                // Unless a forced town selection is underway, the drawn count
                                // snaps to 0 and the tutorial state switches to TeachReloading.
                                if (!TownAttackIconManager.SaviourForceTownSelectNow)
                                {
                                    numberlerp.CurrentTransitioningValue = 0;
                                    player.stats.SetNewTutorialsShown(NEWTUTORIALS.SeaBattle_ShownHowToUseAmmoAmmo);

                                    GameTutorialChecker.GameTutorialState = GameTutorialState.TeachReloading;
                                    GameTutorialManager.ForceNew = true;
                                    GameTutorialChecker.TutorialIsActive = true;
                                }
                            }
                        }
                    }
                    // The count text is driven toward red, and the no-ammo pressed frame is shown.
                    TextColour.SetColours(true, 0.1f, 0f, 0f, 0f, 1f, 0f, 0f);
                    DrawRect = BaseNoAmmoRectPressed;
                }
                else
                {
                    if (!IsFiring_AutoFire)
                    {
                        Annalytics.gpgs.Gpgs_Weapons.PlayerFiredShot(true);
                    }
                }
                NumberFrame.UpdateColours(DeltaTime);
            }
            // The timer only runs down while nothing is held. When it expires it shows the base or
            // no-ammo frame according to the ammo target.
            if (FlashTimer > 0)
            {
                if (!ButtonBeingTouchedForColour)
                {
                    FlashTimer -= DeltaTime;
                }
                if (FlashTimer <= 0)
                {
                    if (numberlerp.CurrentTargetValue_DoNotDraw > 0)
                    {
                        DrawRect = BaseRect;
                    }
                    else
                    {
                        DrawRect = BaseNoAmmoRect;
                    }
                }
            }
            NumberFrame.UpdateColours(DeltaTime);
            // True whenever a shot was allowed this frame, whether it came from a tap, the input
            // map, auto-fire or the tutorial.
            return Fired;
        }
        public void DrawAttackButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // With auto-fire enabled, the backdrop sits on the button at a fixed 100 by 40.
            // Otherwise it sits 65 scaled units above the button and is drawn before it. The count
            // shows the animated value cut to an integer.
            if (!UsingFireButton_AutoFireDisabled)
            {
                Draw(pointspritebatch, AssetContainer.UISheet, Offset);
                NumberFrame.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation + new Vector2(0, 0 * Sengine.ScreenRatioUpwardsMultiplier.Y), new Vector2(100, 40));

                TextFunctions.DrawJustifiedText("x" + ((int)numberlerp.CurrentTransitioningValue).ToString(), 4, Offset + vLocation + new Vector2(0, 2 * Sengine.ScreenRatioUpwardsMultiplier.Y), TextColour.GetColour(), 1, AssetContainer.RevisedPixelFont, pointspritebatch, false);
            }
            else
            {
                NumberFrame.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation + new Vector2(0, -65 * Sengine.ScreenRatioUpwardsMultiplier.Y), NumberFrameVScale);
                Draw(pointspritebatch, AssetContainer.UISheet, Offset );

                TextFunctions.DrawJustifiedText("x" + ((int)numberlerp.CurrentTransitioningValue).ToString(), 4, Offset + vLocation + new Vector2(0, -65 * Sengine.ScreenRatioUpwardsMultiplier.Y), TextColour.GetColour(), 1, AssetContainer.RevisedPixelFont, pointspritebatch, false);
            }
             
        }
        
    }
}
