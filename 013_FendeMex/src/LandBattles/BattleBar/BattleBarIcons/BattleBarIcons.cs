/*
 * Keeps the row of level-up buttons shown beside the land-battle bar, with one ButtonContainer per
 * bonus type, built in a fixed order; the Special button is added only when its flag allows it.
 * Bar hits arrive through TargetZoneSelected, which maps the zone to a button type and adds
 * progress to the matching container. Each level-up recomputes that bonus and writes it into the
 * static CurrentBattleIconStatus fields. SetUpLerp gives each container its position, visibility
 * and staggered slide, so it runs in the constructor before any update or draw, and
 * DeactivateIconsForBattle reruns it later.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using System;
using System.Collections.Generic;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.Game.RowBar.Balancing;

namespace FendeMex.LandBattles.BattleBar.BattleBarIcons
{
    /// <summary>
    /// Owns the button containers and passes hits, per-frame updates and drawing to them.
    /// </summary>
    class BattleBarIconStatusManager
    {
        /// <summary>
        /// List order sets screen order and the stagger delay, and ExtraAttack must stay first
        /// because the tutorial restriction keeps only index 0.
        /// </summary>
        List<ButtonContainer> levelbuttons;
        public BattleBarIconStatusManager(Player player)
        {
            levelbuttons = new List<ButtonContainer>();

            ButtonContainer newcontainer = new ButtonContainer(LevellButtonType.Game_ExtraAttack, player);
            levelbuttons.Add(newcontainer);

            newcontainer = new ButtonContainer(LevellButtonType.Game_ExtraCritical, player);
            levelbuttons.Add(newcontainer);

            newcontainer = new ButtonContainer(LevellButtonType.Game_ExtraEvade, player);
            levelbuttons.Add(newcontainer);

            newcontainer = new ButtonContainer(LevellButtonType.Game_ExtraBarSpeed, player);
            levelbuttons.Add(newcontainer);

            newcontainer = new ButtonContainer(LevellButtonType.Game_ReplenishATroop, player);
            levelbuttons.Add(newcontainer);

            if (FlagSettings.AllowSpecialOnBarOfChanceLandBattle)
            {
                newcontainer = new ButtonContainer(LevellButtonType.Game_Special, player);
                levelbuttons.Add(newcontainer);
            }

            // The list index becomes the slot index, so with the horizontal layout index 2 sits at
            // X = 80 + 2 * 150 = 380 and starts sliding 0.2 s late.
            for (int n = 0; n < levelbuttons.Count; n++)
            {
                levelbuttons[n].SetUpLerp(n);
            }

        }
        
        /// <summary>
        /// Reruns layout for every container; true slides them from 0 up to -512 without moving
        /// them, while false slides them back in and rereads which zones are enabled.
        /// </summary>
        public void DeactivateIconsForBattle(bool IsLerpOff)
        {
             for (int n = 0; n < levelbuttons.Count; n++)
            {
                levelbuttons[n].SetUpLerp(n, IsLerpOff);
            }
        }

        public void TargetZoneSelected(TargetZone targetzonehit)
        {
            // A miss levels nothing.
            if (targetzonehit == TargetZone.Miss)
                return;

            // Zones without a case leave the type as None, and no container is built with None, so
            // the loop below then matches nothing.
            LevellButtonType Type = LevellButtonType.None;

            switch (targetzonehit)
            {
                case TargetZone.LandBattle_ExtraAttack:
                    Type = LevellButtonType.Game_ExtraAttack;
                    break;
                case TargetZone.LandBattle_ExtraCritical:
                    Type = LevellButtonType.Game_ExtraCritical;
                    break;
                case TargetZone.LandBattle_ExtraEvade:
                    Type = LevellButtonType.Game_ExtraEvade;
                    break;
                case TargetZone.LandBattle_ExtraBarSpeed:
                    Type = LevellButtonType.Game_ExtraBarSpeed;
                    break;
                case TargetZone.LandBattle_ReplenishATroop:
                    Type = LevellButtonType.Game_ReplenishATroop;
                    break;
                case TargetZone.LandBattle_Special:
                    Type = LevellButtonType.Game_Special;
                    break;
                default:
                    break;
            }

            for (int n = 0; n < levelbuttons.Count; n++)
            {
                if (levelbuttons[n].levelbuttontype == Type)
                    levelbuttons[n].HitThisZone();
            }

        }


        public void UpdateBattleBarIconStatusManager(float DeltaTime)
        {
            int HowMany = levelbuttons.Count;
            // With the tutorial's attack-only block active, only the first container, ExtraAttack,
            // is updated or drawn.
            if (LandBattleTutorials.landBattkleTutorialManager.BattleBarContentsModifierIsActive)
            {
                if (LandBattleTutorials.landBattkleTutorialManager.BlockAllButAttackInLandBattleBar)
                {
                    HowMany = 1;
                }
            }

                for (int n = 0; n < HowMany; n++)
            {
                levelbuttons[n].UpdateButtonContainer(DeltaTime);
            }
        }

        public void DrawBattleBarIconStatusManager(SpriteBatch pointspritebatch)
        {
            int HowMany = levelbuttons.Count;
            if (LandBattleTutorials.landBattkleTutorialManager.BattleBarContentsModifierIsActive)
            {
                if (LandBattleTutorials.landBattkleTutorialManager.BlockAllButAttackInLandBattleBar)
                {
                    HowMany = 1;
                }
            }

            for (int n = 0; n < HowMany; n++)
            {
                levelbuttons[n].DrawButtonContainer(pointspritebatch);
            }
        }

    }


    /// <summary>
    /// One bonus button: tracks hits toward its next level, shows progress as nuggets on the
    /// button, and shows the current bonus as text under it.
    /// </summary>
    class ButtonContainer
    {
        /// <summary>
        /// Static, so it switches the layout of every container at once, but only when SetUpLerp
        /// next runs.
        /// </summary>
        internal static bool UseVerticalAllignment = false;
        LandBattleLevelButton button;
        LerpHandler_Float lerper;
        float TimerBeforeLerp;
        public Vector2 vLocation;
        public LevellButtonType levelbuttontype;
        public int SubLevelsForNextLevlUp;
        /// <summary>
        /// Hits gathered toward the next level; it never goes above SubLevelsForNextLevlUp.
        /// </summary>
        int CurrentSubLevel;
        public int TimesButtonLevelled;
        public float CurrentPercentageBoost;
        /// <summary>
        /// While above zero, a level-up has just happened and the nugget display waits before it
        /// shows the new, larger total.
        /// </summary>
        float SetNewTimer;
        GameObject TextObj;
        string TextOfValue;
        int SpecialVal;
        /// <summary>
        /// Counts bar-speed level-ups only, and the bar-speed level size comes from it.
        /// </summary>
        int CounterForSpeedUp;
        bool DrawThis;

        public ButtonContainer(LevellButtonType _levelbuttontype, Player player)
        {
            CurrentPercentageBoost = 100.0f;
            
            levelbuttontype = _levelbuttontype;
            SubLevelsForNextLevlUp = 1;

            button = new LandBattleLevelButton(levelbuttontype, player, SubLevelsForNextLevlUp);
            CurrentSubLevel = 0;
            TimesButtonLevelled = 0;
            lerper = new LerpHandler_Float();
            TextObj = new GameObject();
            TextObj.SetAllColours(ColourData.GoldTextColour);
            TextObj.vLocation = new Vector2(0f, 50) * Sengine.ScreenRatioUpwardsMultiplier.Y;
            // Percentage bonuses start as "100%"; Special and ReplenishATroop show counts instead,
            // so they start at "+0".
            TextOfValue = "100%";

            if (_levelbuttontype == LevellButtonType.Game_Special ||
                _levelbuttontype == LevellButtonType.Game_ReplenishATroop)
            {
                TextOfValue = "+0";
            }

        }


        /// <summary>
        /// Clears only the Special counter; hit progress and level count are kept.
        /// </summary>
        public void Reset()
        {
            SpecialVal= 0;
        }

        public void HitThisZone() 
        {
            // The clamp keeps the count within the current level size even after that size has
            // shrunk.
            CurrentSubLevel++;
            if (CurrentSubLevel > SubLevelsForNextLevlUp)
                CurrentSubLevel = SubLevelsForNextLevlUp;
     
            // During the 0.3 s after a level-up the nuggets are not refilled, so the button keeps
            // its full look until the new count is set.
            if (SetNewTimer <= 0)
                button.FillInThisManyNuggets(CurrentSubLevel);

            // A level-up makes the next one cost one more hit, up to 20. Bar speed uses
            // CounterForSpeedUp / 2 instead, in integer steps: its 1st, 2nd, 3rd and 4th level-ups
            // set the size to 0, 1, 1 and 2.
            if (CurrentSubLevel >= SubLevelsForNextLevlUp)
            {

                SetNewTimer = 0.3f;
                SubLevelsForNextLevlUp++;

                if (levelbuttontype == LevellButtonType.Game_ExtraBarSpeed)
                {
                    CounterForSpeedUp++;
                    SubLevelsForNextLevlUp = CounterForSpeedUp / 2;
                }

                if (SubLevelsForNextLevlUp > 20)
                    SubLevelsForNextLevlUp = 20;

                TimesButtonLevelled++;
                SpecialVal++;
                CurrentSubLevel = 0;


                // set amount
                CurrentPercentageBoost = SiegeTowerCosts.GetGameButtonValueToPercentage(TimesButtonLevelled,levelbuttontype,ref TextOfValue,SpecialVal);
                // Sends the new value to the static status that the battle reads; the text to show
                // comes back through the ref argument.
                CurrentBattleIconStatus.SetValue(levelbuttontype, CurrentPercentageBoost); 

                button.DoFlash();

            }

            // Runs on every hit, not only on a level-up, so the text changes colour each time this
            // zone is struck.
            TextObj.SetColours(false, 0.4f, 1.0f, 1.0f, 1.0f, TextObj.fTargetRed, TextObj.fTargetGreen, TextObj.fTargetBlue);




        }

        /// <summary>
        /// Sets visibility and position for slot Index; buttons whose zone TargetZoneManager has
        /// turned off are still updated but not drawn, and Special has no check here.
        /// </summary>
        public void SetUpLerp(int Index, bool LerpOff = false)
        {
            DrawThis = true;

            switch (levelbuttontype)
            {
                case LevellButtonType.Game_ExtraAttack:
                    if (!TargetZoneManager.LandBattle_ExtraAttack_Enabled)
                        DrawThis = false;
                    break;
                case LevellButtonType.Game_ExtraCritical:
                    if (!TargetZoneManager.LandBattle_ExtraCritical_Enabled)
                        DrawThis = false;
                    break;
                case LevellButtonType.Game_ExtraEvade:
                    if (!TargetZoneManager.LandBattle_ExtraEvade_Enabled)
                        DrawThis = false;
                    break;
                case LevellButtonType.Game_ExtraBarSpeed:
                    if (!TargetZoneManager.LandBattle_ExtraBarSpeed_Enabled)
                        DrawThis = false;
                    break;
                case LevellButtonType.Game_ReplenishATroop:
                    if (!TargetZoneManager.LandBattle_ReplenishATroop_Enabled)
                        DrawThis = false;
                    break;
               default:
                    break;
            }

            if (!UseVerticalAllignment)
            {

                TimerBeforeLerp = Index * 0.1f;

                if (LerpOff)
                {
                    // Sliding off keeps vLocation as it is, so the icons move up from where they
                    // already stand.
                    lerper.SetLerp(true, 0, -512, 3, false);
                }
                else
                {

                    lerper.SetLerp(true, -512, 0, 3, false);
                    vLocation.Y = 60;
                    vLocation.X = 80 + (Index * 150);
                }
            }
            else
            {
                // The vertical layout stacks five to a column and then starts a second one; index
                // 6 becomes row 1 of column 1 at (230, 380). This branch sets no slide, and
                // LerpOff has no effect here.
                int Col = 0;
                if (Index >= 5)
                {
                    Col= 1;
                    Index %= 5;
                }


                TimerBeforeLerp = Index * 0.1f;
                vLocation.Y = 300 + Index * 80;
                vLocation.X = 80 + Col * 150;
            }



        }

        public void UpdateButtonContainer(float DeltaTime)
        {
            TextObj.UpdateColours(DeltaTime);

            if (SetNewTimer > 0)
            {
                SetNewTimer -= DeltaTime;

                // The new total is shown only when the delay runs out on this frame; hits during
                // the delay still add progress.
                if (SetNewTimer <= 0)
                {
                    button.setnewnuggetcount(SubLevelsForNextLevlUp);
                }
            }

            button.UpdateLandBattleLevelButtonDuringGame(DeltaTime);

            // Each container waits out its own stagger before its slide starts, which makes the
            // row come in one button at a time.
            if (TimerBeforeLerp > 0)
                TimerBeforeLerp -= DeltaTime;
            else
                lerper.UpdateLerpHandler(DeltaTime);

        }

        public void DrawButtonContainer(SpriteBatch pointspritebatch)
        {
            if (!DrawThis)
                return;

                // draw button

                button.DrawLandBattleLevelButton(pointspritebatch, new Vector2(0, lerper.Value) + vLocation);

            // The text uses the same slide offset as the button, so both move together, and
            // TextObj.vLocation places it 50 scaled units lower.
            TextFunctions.DrawJustifiedText(TextOfValue, AssetContainer.TextScaleFour, new Vector2(0, lerper.Value) + vLocation + TextObj.vLocation,
               TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);


        }
    }

    /// <summary>
    /// Static bonus values shared with the battle code: multipliers reset to 1 and counters to 0.
    /// </summary>
    class CurrentBattleIconStatus
    {

        static internal float DamageMult;
        static internal float CritcalMult;
        static internal float EvadeMult;
        static internal float BarSpeedMult;
        static internal int VikingReplenish;
        static internal int Secials;
        static internal int ExtraVikingsSpawned;

        static internal void Reset()
        {
            DamageMult = 1.0f;
            CritcalMult = 1.0f;
            EvadeMult = 1.0f;
            BarSpeedMult = 1.0f;
            VikingReplenish = 0;
            Secials = 0;
            ExtraVikingsSpawned = 0;
        }

        /// <summary>
        /// Percentage types overwrite their multiplier with the latest value. ReplenishATroop
        /// ignores the value and only counts one more level-up, and Special writes nothing here.
        /// </summary>
        static internal void SetValue(LevellButtonType levelbuttontype, float CurrentPercentageBoost)
        {
            switch (levelbuttontype)
            {
                case LevellButtonType.Game_ExtraAttack:
                    DamageMult = CurrentPercentageBoost;
                    break;
                case LevellButtonType.Game_ExtraCritical:
                    CritcalMult = CurrentPercentageBoost;
                    break;
                case LevellButtonType.Game_ExtraEvade:
                    EvadeMult = CurrentPercentageBoost;
                    break;
                case LevellButtonType.Game_ExtraBarSpeed:
                    BarSpeedMult = CurrentPercentageBoost;
                    break;
                case LevellButtonType.Game_ReplenishATroop:
                    ExtraVikingsSpawned++;
                    break;
                default:
                    break;
            }
        }



    }
}
