/*
 * Runs the row bar's background and its target zones. The constructor builds one BarTargetZone per
 * entry in RowBarManager.rowbartargets, SetNewBar lays out a fresh set of zones from BarGetter,
 * and CompleteRow reports which active zone a finished stroke stopped in. UpdatBarBackground steps
 * a state machine that waits for a new bar, waits for input, stays active, then shrinks the zones
 * away, and it sets SetUpNewBar on the frame a new layout is made. One shared lerp value scales
 * the height and alpha of the zones together.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.RowBar.Balancing;
using SEngine;
using FendeMex.Game.AttackButton;
using FendeMex.LandBattles.BattleBar;
using BattleBarIcons = FendeMex.LandBattles.BattleBar.BattleBarIcons;
using SEngine.Objects;
using FendeMex.Audio;

namespace FendeMex.Game.RowBar.DrawableBar
{
    class BarBackground
    {
        public bool CanFillBar;
        /// <summary>
        /// Indexed by zone type: at sea SetNewBar uses the TargetZone enum value as the index, so
        /// this list has to follow the enum's order.
        /// </summary>
        List<BarTargetZone> TargetZonesToDraw;
        DrawableBarBackground draawablebarbackground;
        public Vector2 MainOffset;
        bool WaitingForNewBar;
        float BarWaitTimer;
        BarState barstate;
        float GeneralTimer;
        LerpHandler_Float LerperForAllZones;
        /// <summary>
        /// Screen position of the Arrows zone icon, filled in by DrawBarBackground; an X below zero
        /// marks it as stale so the next draw recomputes it.
        /// </summary>
        public Vector2 PositionOfArrowCollectable;

        /// <summary>
        /// Static, so it holds the Y of the most recently constructed bar: 637 at sea, 100 or 200
        /// in land battles.
        /// </summary>
        internal static float BarHeight;
        public BarBackground(FendeMex.Boats.BoatType boattype,BarGameplayProgressRecord progressrecord,bool IsForLandBattle)
        {
            int XPos=0;
            draawablebarbackground = new DrawableBarBackground();
            LerperForAllZones = new LerpHandler_Float();
            barstate = BarState.WaitingForNewBar;

            TargetZonesToDraw = new List<BarTargetZone>();
            // Needs at least one entry in RowBarManager.rowbartargets, because zone 0 is set up
            // right after the loop.
            for (int i = 0; i < RowBarManager.rowbartargets.Count; i++)
            {
                BarTargetZone newzone = new BarTargetZone(RowBarManager.rowbartargets[i].targetzone, RowBarManager.rowbartargets[i].PowerLevel,
                    IsForLandBattle);
                TargetZonesToDraw.Add(newzone);
            }
         
            // Zone 0 spans the whole bar from X 0, and SetNewBar never deactivates it, so it stays
            // active across every layout.
            TargetZonesToDraw[0].SetTargetZone(XPos, RowBarData.FullBarLength);
            draawablebarbackground.SetZone(XPos);
            // Centres the bar on X 512: with a bar length of 400, for example, the bar starts at
            // 312.
            MainOffset = new Vector2(512 - RowBarData.FullBarLength * 0.5f, 637);
            
            if (IsForLandBattle==true)
            {
                if (BattleBarIcons.ButtonContainer.UseVerticalAllignment==true)
                {
                    MainOffset.Y = 100;
                }
                else MainOffset.Y = 200;
                RowButton.BTNPos.Y = MainOffset.Y - 2;
            }
            BarHeight = MainOffset.Y;
            WaitingForNewBar = false;
            BarWaitTimer = 0;
            CanFillBar = false;
        }
        public void PlayerCompletedStroke(TargetZone targetzonebarlandedon)
        {
            foreach(BarTargetZone i in TargetZonesToDraw)
            {
                i.PlayerCompletedStroke(targetzonebarlandedon);
            }
        }
        
        public void SetNewBar(FendeMex.Boats.BoatType boattype,BarGameplayProgressRecord progressrecord,Player player,bool IsLandBattle)
        {
            
            // Hides every zone but index 0; only zones named in the new layout are reactivated
            // below, so the others stay hidden.
            for (int i=0;i<TargetZonesToDraw.Count;i++)
            {
                if(i!=0)TargetZonesToDraw[i].bActive = false;
            }
            List<BarZoneDataEntry> Positions = BarGetter.GetNextBarData(boattype, progressrecord,player);
           
            foreach(BarZoneDataEntry i in Positions)
            {
                int Index = (int)i.targetzonetype;
                if (IsLandBattle == true)
                    Index = RowBarTargetZoneInfo.GetLandBattleZoneToIndex(i.targetzonetype);
                TargetZonesToDraw[Index].SetTargetZone(i.StartPoint, i.EndPoint);
                // Moving the cached arrow position to a negative X makes DrawBarBackground
                // recompute it for the new layout.
                PositionOfArrowCollectable = new Vector2(-1000, -1000);
            }
        }
        public void DoMiss()
        {
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.MissBoatBar);
            draawablebarbackground.DoMiss();
        }
        public TargetZone CompleteRow(float XLocationAtEnd,out int TargetZonePowerLevel,Player player)
        {
            TargetZonePowerLevel = 0;
            // Adding the bar length converts the offset into the zones' coordinates; with a length
            // of 400, an offset of -150 tests X 250.
            XLocationAtEnd = RowBarData.FullBarLength + XLocationAtEnd;
  
            TargetZone TargetZoneLoadedAt= TargetZone.Miss;
            for(int i=0;i<TargetZonesToDraw.Count;i++)
            {
                // Miss zones and inactive zones never match; the first matching zone in list order
                // wins, and a stroke in no zone returns Miss with power level 0.
                if (TargetZonesToDraw[i].tgtzonetype != TargetZone.Miss && TargetZonesToDraw[i].bActive)
                {
                    if (TargetZoneLoadedAt == TargetZone.Miss)
                    {
                        // Both edges are inclusive: a zone at X 40 with width 60 accepts 40
                        // through 100.
                        if (XLocationAtEnd >= TargetZonesToDraw[i].vLocation.X && XLocationAtEnd <= TargetZonesToDraw[i].VScale.X + TargetZonesToDraw[i].vLocation.X)
                        {
                            TargetZoneLoadedAt = TargetZonesToDraw[i].tgtzonetype;
                            TargetZonePowerLevel = TargetZonesToDraw[i].PowerLevel;
                            if (TargetZoneLoadedAt == TargetZone.Arrows)
                                player.livestats.PlayerHasReloadedThisManyTimes++;
                        }
                    }
                }
              
            }
            return TargetZoneLoadedAt;
        }
        public void UpdatBarBackground(float DeltaTime,bool NewButtonTouch,bool ButtonUntouched,
            FendeMex.Boats.BoatType boattype,BarGameplayProgressRecord progressrecord,
            bool BarButtonHeld,out bool SetUpNewBar,SEngine.Input.TouchInput touchinput,out bool BarWasTapped_ForGolgSwingMode,Vector2 Offset,Player player,
            bool IsForLandBattle)
        {
            BarWasTapped_ForGolgSwingMode = false;


            LerperForAllZones.UpdateLerpHandler(DeltaTime);

            SetUpNewBar = false;
            draawablebarbackground.UpdateDrawableBarBackground(DeltaTime);

            // The state checks below are separate ifs, not else-ifs, so one frame can pass through
            // several states, for example finishing the shrink, laying out a new bar and going
            // Active.
            if (barstate == BarState.Active)
            {
                // Releasing the button ends an active bar: CanFillBar drops and the zones wait 0.3
                // seconds before they start shrinking.
                if (ButtonUntouched)
                {
                    barstate = BarState.WaitingForBarToLerpDownToZero;
                    GeneralTimer = 0.3f;
                    CanFillBar = false;

                  
                }
            }
            if(barstate==BarState.WaitingForBarToLerpDownToZero)
            {
                if(GeneralTimer>0)
                {
                    GeneralTimer -= DeltaTime;
                    if(GeneralTimer<=0)
                    {
                        LerperForAllZones.SetLerp(true, 1, 0, 3, true);
                        
                    }
                }
                // The bar counts as gone only once the shared lerp reaches exactly 0; the new
                // layout is then made in this same frame.
                if(LerperForAllZones.Value==0)
                {
                    barstate = BarState.WaitingForNewBar;
                }

            }
            if(barstate==BarState.WaitingForNewBar)
            {
                SetUpNewBar = true;
                CanFillBar = true;
                SetNewBar(boattype, progressrecord,player,IsForLandBattle);
                // newBarSpawning is replaced straight away: at sea the bar waits for the button to
                // be held, while land battles go straight to Active.
                barstate = BarState.newBarSpawning;

                LerperForAllZones.SetLerp(true, 0, 1, 3, true);
                barstate = BarState.WaitingForInput;

                if (IsForLandBattle == true)
                {
                    barstate = BarState.Active;
                }
            }
            if (barstate == BarState.WaitingForInput)
            {
                if (BarButtonHeld)
                {
                    barstate = BarState.Active;
                    
                }
            }

        }
        public void DrawBarBackground(SpriteBatch pointspritebatch,Vector2 Offset,AttackButtonManager attackbuttonmanager,bool IsForLandBattle)
        {
            draawablebarbackground.DrawDrawableBarBackground(pointspritebatch, Offset+MainOffset,IsForLandBattle);
            float AlphaMultiplier;
            for (int i=0;i<TargetZonesToDraw.Count;i++)
            {
                AlphaMultiplier = 1;
                // Runs only after SetNewBar has reset the cache. The position is the draw offset
                // plus the zone's start, plus its icon's X, plus a scaled drop of 28.
                if (PositionOfArrowCollectable.X < 0)
                { 
                    if (TargetZonesToDraw[i].tgtzonetype == Game.RowBar.Balancing.TargetZone.Arrows)
                    {
                         PositionOfArrowCollectable = Offset + MainOffset;
                        PositionOfArrowCollectable += TargetZonesToDraw[i].vLocation ;
                        PositionOfArrowCollectable.X += TargetZonesToDraw[i].rowbaricon.XPosition ;
                        PositionOfArrowCollectable.Y += 28 * TownMenu.SceneData.PixelScale;
                    }
                }
                // When an attack button is present and its number target is 0, the Arrows zone is
                // drawn with a fast flashing alpha.
                if (attackbuttonmanager != null)
                {
                    if (TargetZonesToDraw[i].tgtzonetype == TargetZone.Arrows)
                    {
                        if (attackbuttonmanager.attackbutton.numberlerp.CurrentTargetValue_DoNotDraw == 0)
                        {
                           
                            AlphaMultiplier = FlashingAlpha.Fast.fAlpha;

                            TargetZonesToDraw[i].DrawBarTargetZone(pointspritebatch, Offset + MainOffset, LerperForAllZones.Value,AlphaMultiplier);
                        }
                    }
                }
                    TargetZonesToDraw[i].DrawBarTargetZone(pointspritebatch, Offset + MainOffset, LerperForAllZones.Value,AlphaMultiplier);
      
            }
        }
  

    }
}
