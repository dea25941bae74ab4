/*
 * Runs the map screen that is shown when leaving town or returning from a raid. It slides the wave
 * map, its frame and a countdown widget in from below, and lets the player drag the map
 * vertically. It reports play, land-battle and back requests through out parameters. The
 * constructor first resets static state on SummaryScreenManager and RouteSelectionManager and
 * recreates the shared IconPopUpManager. Each frame, UpdateMapViewManager must run before
 * DrawMapViewManager, because the draw reads the VerticalOffset and DragOffset that the update
 * computes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using SEngine.Localization;
using FendeMex.HeroInfo;
using FendeMex.TownMenu.MapViewer.Icons;
using FendeMex.TownMenu.MapViewer.SpecialFrame;
using FendeMex.TownMenu.MapViewer.Waves;
using FendeMex.TownMenu.MapViewer.Waves.Icons;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen;
using FendeMex.TownMenu.RoutePicker;
using SEngine.Objects;
using FendeMex.TownMenu.ReturnFromRaid;

namespace FendeMex.TownMenu.MapViewer
{
    class MapViewManager
    {
        WaveManager wavemanager;
        WavesFrame waveframe;

        TreasureTrackerCountdownWidget treasureTrackerFrame;

        /// <summary>
        /// Holds the slide-in and slide-out animation; its Value becomes the Y of VerticalOffset
        /// each frame.
        /// </summary>
        LerpHandler_Float VerticalMasterLerper;
        Vector2 VerticalOffset;
        bool Exiting_Back;

        /// <summary>
        /// Player scroll offset. It is added only to the wave map's offset, so the frame, buttons
        /// and widget do not scroll with the drag.
        /// </summary>
        Vector2 DragOffset;

        /// <summary>
        /// Lowest (most negative) DragOffset.Y allowed. The value 0 is the top limit.
        /// </summary>
        float DragYMax;

        MapViewMode mapviewmode;

        /// <summary>
        /// Static so other map classes can reach the current popup manager and the new-icon Y
        /// position; each constructor replaces both.
        /// </summary>
        static internal IconPopUpManager iconpopupmamanger;
        static internal float NewIconYPosition; 

        public MapViewManager(Player player, MapViewMode _mapviewmode = MapViewMode.LeavingTownView)
        {
            SummaryScreenManager.RevisedSummaryIsActive = false; 
            RouteSelectionManager.SetIndexForTown(0);
            RouteSelectionManager.SelectedWaveFromMapScreen = 0;
            RouteSelectionManager.SkipThisIconFromSpawning = false;

            mapviewmode = _mapviewmode;

            iconpopupmamanger = new IconPopUpManager();
            // Reset before WavesFrame and WaveManager are built, so the later > 500 checks see
            // only what was written into this shared static after this point.
            NewIconYPosition = 0.0f;

            RETURNFROMRAID_STATE state = RETURNFROMRAID_STATE.Frame_GoToBattleMapView;

            if (mapviewmode == MapViewMode.ReturningFromRaidView)
            {
                state = RETURNFROMRAID_STATE.Frame_ReturnFromBattleMapView;
            }

            waveframe = new FendeMex.TownMenu.MapViewer.WavesFrame(state, player);
            wavemanager = new WaveManager(player, mapviewmode);           
            VerticalMasterLerper = new LerpHandler_Float();
            // Started at the reference screen height with an end value of 0, so VerticalOffset
            // begins one screen down and the whole view slides up into place.
            VerticalMasterLerper.SetLerp(true, SEngine.Sengine.ReferenceScreenRes.Y, 0.0f, 3f, false);
            Exiting_Back = false;

            // Example: with FullHeight 2000 and a reference height of 720, this gives 2000 - 720 =
            // 1280, then -1280, then -1480, scaled by the screen ratio. That is how far up the map
            // may be dragged, including 200 extra units of margin.
            DragYMax = wavemanager.FullHeight;
            DragYMax -= SEngine.Sengine.ReferenceScreenRes.Y;
            DragYMax = -DragYMax;
            DragYMax -= 200.0f;
            DragYMax *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            if (!(mapviewmode == MapViewMode.ReturningFromRaidView))
            {
                // Example: NewIconYPosition 800 gives DragOffset.Y = -500, which scrolls the map
                // so that the new icon lands about 300 units from the top. Positions of 500 or
                // less leave the map unscrolled.
                if (NewIconYPosition > 500.0f)
                {
                    DragOffset.Y = -(NewIconYPosition - 300.0f);
                }

            }

            treasureTrackerFrame = new TreasureTrackerCountdownWidget(player.checkInSystem);
        }


        /// <summary>
        /// GoToGameNow and GoBackNow are cleared first, so every path leaves them assigned.
        /// GoToLandBattleNow is assigned only at the end, as C# requires before return.
        /// </summary>
        public void UpdateMapViewManager(float DeltaTime, Player player, out bool GoToGameNow, out bool GoBackNow, out bool GoToLandBattleNow, bool SkipUpdatingNonBackButtons, ref HSData hsdata)
        {          
            GoToGameNow = false;
            GoBackNow = false;

            bool PlayNow = false;


            bool PressedBackNow = false;

            bool PressedPlayLandBattleNow = false;


            // The summary screen is updated first and may set PlayNow and
            // PressedPlayLandBattleNow. The same flags are later passed by ref to the frame's
            // buttons, which can also set them.
            SummaryScreenManager.UpdateSummaryScreenManager(DeltaTime, player, out PlayNow, out PressedPlayLandBattleNow, ref hsdata);

            iconpopupmamanger.UpdateIconPopUpManager(DeltaTime, player);

            // When returning from a raid, the scroll position follows NewIconYPosition every frame
            // and touch drag is ignored.
            if ( mapviewmode == MapViewMode.ReturningFromRaidView )
            {
               if ( NewIconYPosition > 500.0f )
               {
                   DragOffset.Y = - ( NewIconYPosition - 300.0f );
               }
            }
            else
            {
                // Dragging is enabled only when the content is taller than the screen allowance,
                // meaning DragYMax is below 0. It is also disabled while the revised summary
                // screen is open, so touches there do not scroll the map.
                if (DragYMax < 0.0f)
                {
                    if (!SummaryScreenManager.RevisedSummaryIsActive)
                    {
                        // UpdateSpringyDrag returns a change to add, not a new position. It is
                        // given the drag limits DragYMax and 0 and the current offset.
                        DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100.0f, DragYMax, 0.0f, DragOffset.Y, true);
                    }

                }
            }


            VerticalMasterLerper.UpdateLerpHandler(DeltaTime);
            VerticalOffset = new Vector2(0.0f, VerticalMasterLerper.Value);


            waveframe.UpdateWavesFrame(player, ref PlayNow, ref PressedBackNow, VerticalOffset, DeltaTime, ref PressedPlayLandBattleNow, SkipUpdatingNonBackButtons);

            if (player.checkInSystem.AllowTreasureTracker(player))
            {
                treasureTrackerFrame.UpdateTreasureTrackerFrame(DeltaTime, player.checkInSystem);
            }

            // A back press is discarded while the revised summary is active, so the back button
            // cannot start the exit slide underneath it.
            if (SummaryScreenManager.RevisedSummaryIsActive)
            {
                PressedBackNow = false;
            }


            wavemanager.UpdateWaveManager(DeltaTime, player, VerticalOffset + DragOffset, ref hsdata);


            // Exiting_Back latches the first back press, so the exit lerp is started once and not
            // restarted on every later frame.
            if (PressedBackNow && Exiting_Back == false)
            {
                Exiting_Back = true;
                // The end value is 200 past the screen height, so Value can exceed the reference
                // height and trip the GoBackNow test below.
                VerticalMasterLerper.SetLerp(false, 0.0f, Sengine.ReferenceScreenRes.Y  + 200.0f , 3.0f, true);
            }

            if (Exiting_Back == true)
            {
                // Once the view has slid fully off screen, GoBackNow stays true on every later
                // update until the caller acts on it.
                if (VerticalMasterLerper.Value > Sengine.ReferenceScreenRes.Y)
                {
                    GoBackNow = true;
                }
            }
            
            GoToLandBattleNow = PressedPlayLandBattleNow; 
            GoToGameNow = PlayNow;
        }

        /// <summary>
        /// Draws back to front: the pre-pass of the frame top, then the scrolled wave map, then the
        /// frame and buttons, then the countdown widget, then popups, and finally the summary
        /// screen over everything.
        /// </summary>
        public void DrawMapViewManager(SpriteBatch pointspritebatch, Player player, bool SkipDrawingNonBackButtons = false)
        {            
            waveframe.PreDrawWavesFrame(pointspritebatch, VerticalOffset);
 
            wavemanager.DrawWaveManager(pointspritebatch, VerticalOffset + DragOffset, mapviewmode);

            waveframe.DrawWavesFrame(pointspritebatch, VerticalOffset, SkipDrawingNonBackButtons);

            if (player.checkInSystem.AllowTreasureTracker(player))
            {
                // The widget is anchored at the frame top's right edge and middle-piece bottom
                // edge. Its parts use right-edge origins, so they extend leftward from that point.
                treasureTrackerFrame.DrawTreasureTrackerFrame(pointspritebatch, VerticalOffset + new Vector2(waveframe.FrameTopRightPieceRightEdge, waveframe.FrameTopMiddlePieceBottomEdge), player);
            }

            iconpopupmamanger.DrawIconPopUpManager(pointspritebatch);

            SummaryScreenManager.DrawSummaryScreenManager(pointspritebatch);
        }
    }

    /// <summary>
    /// Wraps the frame top and its buttons, passing offsets and button flags straight through to
    /// them.
    /// </summary>
    class WavesFrame
    {
        FrameTop frametop;
        WaveFrameButtonManager waveframebuttonmanager;

        public float FrameTopMiddlePieceBottomEdge { get { return frametop.MiddlePieceBottomEdge; } }
        public float FrameTopRightPieceRightEdge { get { return frametop.RightPieceRightEdge; } }

        public WavesFrame(RETURNFROMRAID_STATE returnfromraidstate, Player player)
        {
            // The frame top is made 200 units wider than the widest icon layout.
            frametop = new FrameTop(PositionSetUp.IconLayoutMaxWidth + 200.0f, returnfromraidstate);
            waveframebuttonmanager = new WaveFrameButtonManager(returnfromraidstate, player);
        }

        public  void UpdateWavesFrame(Player player, ref bool PressedPlay, ref bool PressedBack, Vector2 Offset, float DeltaTime, ref bool PressedPlayLandBattle, bool SkipUpdatingNonBackButtons = false)
        {
            waveframebuttonmanager.UpdateButtonManager(ref PressedPlay, ref PressedBack, player, Offset, DeltaTime, ref PressedPlayLandBattle, SkipUpdatingNonBackButtons);
        }

        public  void PreDrawWavesFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            // Offset is a value-type parameter, so this 512 shift affects only the pre-draw pass
            // and not the caller's vector or DrawWavesFrame.
            Offset.X += 512.0f;

            frametop.PreDrawFrameTop(pointspritebatch, Offset);
        }

        public  void DrawWavesFrame(SpriteBatch pointspritebatch, Vector2 Offset, bool SkipDrawingNonBackButtons = false)
        {
            frametop.DrawFrameTop(pointspritebatch, Offset);

            waveframebuttonmanager.DrawButtonManager(pointspritebatch, Offset, SkipDrawingNonBackButtons);
        }

    }

    /// <summary>
    /// Shows a small frame with an icon and a text line: either a countdown to the next local
    /// midnight once the tracker has been claimed today, or a localized ready text when a tracker
    /// is available. The frame width is scaled to fit the text.
    /// </summary>
    class TreasureTrackerCountdownWidget
    {

        static internal Rectangle countdownFrameDrawRect = new Rectangle(195, 148, 64, 23);
        static internal Rectangle mariaIconDrawRect      = new Rectangle(759, 150, 34, 34);

        GameObject countdownFrame;
        TextObject countdownTextObject;
        GameObject mariaIcon;

        float measuredStringSizeForTimer;
        float measuredStringSizeForAvailableText;
        string trackerIsAvailableDisplayString = "READY " ;

        /// <summary>
        /// Captured once in the constructor and never updated, so the disconnected text and frame
        /// width set from it last for the widget's whole life.
        /// </summary>
        bool hadInternetTimeOnConstruct           = false;
        bool isDrawing                            = false;

        public TreasureTrackerCountdownWidget(CheckInSystem _checkInSystem)
        {
            trackerIsAvailableDisplayString = Localization.GetText(963);


            mariaIcon = new GameObject();
            mariaIcon.DrawRect = mariaIconDrawRect;

            // Origin at the icon's right edge, so it is drawn to the left of the anchor point.
            mariaIcon.DrawOrigin.X = mariaIcon.DrawRect.Width;
            mariaIcon.DrawOrigin.Y = 4f;
            mariaIcon.scale        = 0.8f;
            mariaIcon.vLocation.X  = -6f;
            mariaIcon.vLocation.Y  = 0f;

            countdownFrame = new GameObject();
            countdownFrame.DrawRect = countdownFrameDrawRect;
            countdownFrame.scale    = 1f;
            countdownFrame.DrawOrigin = new Vector2(countdownFrame.DrawRect.Width, 0f);
            countdownFrame.vLocation.X = -6f;
            countdownFrame.vLocation.Y = 0f;
            countdownFrame.SetAllColours(1.0f, 1.0f, 1.0f);
            countdownFrame.fAlpha = countdownFrame.fTargetAlpha = 1f;

            countdownTextObject = new TextObject();
            countdownTextObject.scale = 3f;

            countdownTextObject.DrawOrigin = Vector2.Zero;
            countdownTextObject.SetAllColours(Color.PeachPuff.R / 255f, Color.PeachPuff.G / 255f, Color.PeachPuff.B / 255f);
            countdownTextObject.fAlpha = countdownTextObject.fTargetAlpha = 1f;

            // Text starts one scaled icon width left of the anchor: 0.8 × 34 = 27.2 units.
            countdownTextObject.vLocation.X = -mariaIcon.scale * mariaIcon.DrawRect.Width;
            countdownTextObject.vLocation.Y = 0f;

            // summary screen has one more space on right hand side
            countdownTextObject.stringToDraw = "55:55:55 ";
            // Both strings are measured once here and kept for frame sizing. The fixed-width
            // template stands in for any hh:mm:ss value, so the frame does not change width as the
            // digits tick.
            countdownTextObject.SetText(countdownTextObject.stringToDraw, AssetContainer.RevisedPixelFont, false, true, false, countdownTextObject.stringToDraw);
            measuredStringSizeForTimer = countdownTextObject.MeasuredStringSize.X;
            countdownTextObject.stringToDraw = trackerIsAvailableDisplayString;
            countdownTextObject.SetText(countdownTextObject.stringToDraw, AssetContainer.RevisedPixelFont, false, true, false, countdownTextObject.stringToDraw);
            measuredStringSizeForAvailableText = countdownTextObject.MeasuredStringSize.X;
 

            // The starting alpha is set directly, not faded, so a widget created after today's
            // claim appears dimmed at once.
            if (_checkInSystem.TreasureTrackerHasBeenClaimedToday)
            {
                mariaIcon.fTargetAlpha        = mariaIcon.fAlpha = 0.3f;
                countdownTextObject.fTargetAlpha = countdownTextObject.fAlpha = 0.3f;
            }
            else
            {
                mariaIcon.fTargetAlpha        = mariaIcon.fAlpha = 1.0f;
                countdownTextObject.fTargetAlpha = countdownTextObject.fAlpha = 1f;
            }

            hadInternetTimeOnConstruct = Game1.timemanager.IsCurrentlyUsingServerTime;

        }

        public void UpdateTreasureTrackerFrame(float _deltaTime, CheckInSystem _checkInSystem)
        {
            // This default is kept only when nothing is claimed and isDrawing is false. It is
            // still passed to SetText, but Draw shows nothing.
            string tempCountdownDisplayString = "MARIA IS MISSING!" ;

            isDrawing = false;

            if (_checkInSystem.TreasureTrackerHasBeenClaimedToday)
            {
                isDrawing = true;
                try
                {                
                    // Example: at 18:30:15 the next midnight is 00:00:00 tomorrow, giving
                    // "05:29:45 " with the trailing space that the measuring template also has.
                    DateTime timenow      = Game1.timemanager.GetDateTimeNow(out bool throwaway, false);
                    DateTime tomorrow_set = new DateTime(timenow.Year, timenow.Month, timenow.Day).AddDays(1);
                    tempCountdownDisplayString = TimeUtils.GetDifferenceInTimeAsString(tomorrow_set, timenow, "hh\\:mm\\:ss", true) + " ";
                }
                catch(Exception)
                {
                    // Any failure in reading the time or formatting the difference falls back to
                    // this fixed string.
                    tempCountdownDisplayString ="24:59:59" ;
                }

                countdownTextObject.fTargetRed   = ColourData.GreyBrownTextColour.X;
                countdownTextObject.fTargetGreen = ColourData.GreyBrownTextColour.Y;
                countdownTextObject.fTargetBlue  = ColourData.GreyBrownTextColour.Z;

                // The fade is started only when the target changes, so the 0.3-second transition
                // is not restarted every frame.
                if (mariaIcon.fTargetAlpha != 0.3f)
                {
                    mariaIcon.fTargetAlpha             = 0.3f;
                    mariaIcon.fAlphaTransitionTime     = 0.3f; 
                    countdownTextObject.fTargetAlpha       = 0.3f;
                    countdownTextObject.fAlphaTransitionTime =   0.3f;
                }
            }
            else
            {
                // An unclaimed tracker is shown only if it has a location of 0 or more and the
                // menu is not in the return-from-raid state.
                isDrawing = _checkInSystem.LocationOfTreasureTracker >= 0 && menuStateManager.menustate != MenuState.ReturnFromRaid;

                if (isDrawing)
                {
                    tempCountdownDisplayString = trackerIsAvailableDisplayString;

                    countdownTextObject.fTargetRed = Color.PeachPuff.R / 255f;
                    countdownTextObject.fTargetGreen = Color.PeachPuff.G / 255f;
                    countdownTextObject.fTargetBlue = Color.PeachPuff.B / 255f;

                    if (mariaIcon.fTargetAlpha != 1f)
                    {
                        mariaIcon.fTargetAlpha = 1f;
                        mariaIcon.fAlphaTransitionTime = 0.3f;
                        countdownTextObject.fTargetAlpha = 1f;
                        countdownTextObject.fAlphaTransitionTime = 0.3f;
                    }
                }

            }

            // quick update for text when loading into game - shows different text until internet time is obtained, but don't show on construct
            if (!hadInternetTimeOnConstruct && _checkInSystem.TreasureTrackerHasBeenClaimedToday)
            {
                 tempCountdownDisplayString = "DISCONNECTED ";
            }


            // Skips SetText when the chosen text is null or empty, which can happen if the
            // localized ready string is empty. The previous text then stays.
            if (!String.IsNullOrEmpty(tempCountdownDisplayString))
            {
                countdownTextObject.SetText(tempCountdownDisplayString, AssetContainer.RevisedPixelFont, false, true, false, tempCountdownDisplayString);
            }

   

            // All three fades advance even while isDrawing is false, so they are already settled
            // when the widget next appears.
            countdownFrame.UpdateColours(_deltaTime);
            countdownTextObject.UpdateColours(_deltaTime);
            mariaIcon.UpdateColours(_deltaTime);
        }

        public void DrawTreasureTrackerFrame(SpriteBatch _pointSpriteBatch, Vector2 _offset, Player player)
        {

            if (isDrawing)
            {


                // Frame width follows the text being shown: the timer template when claimed,
                // otherwise the ready text.
                float targetDisplayLengthMultiplier = player.checkInSystem.TreasureTrackerHasBeenClaimedToday ? measuredStringSizeForTimer : measuredStringSizeForAvailableText;

                // info is off if relying on fallback time
                if (!hadInternetTimeOnConstruct && player.checkInSystem.TreasureTrackerHasBeenClaimedToday)
                {
                    // The disconnected text is longer than the timer template, so the frame is
                    // widened to 1.6 times the template width.
                    targetDisplayLengthMultiplier = 1.6f * measuredStringSizeForTimer;
                }


                // Example: a measured width of 40 at text scale 3 gives 120, plus 34 × 0.8 = 27.2
                // for the icon, so 147.2. Dividing by the 64-unit frame rect gives an X scale of
                // about 2.3.
                var xVector = targetDisplayLengthMultiplier * countdownTextObject.scale + mariaIcon.DrawRect.Width * mariaIcon.scale ;
                float countdownFrameNormalisedXScale = xVector / countdownFrame.DrawRect.Width;

                countdownFrame.Draw(_pointSpriteBatch, AssetContainer.UISheet, _offset, new Vector2(countdownFrameNormalisedXScale, 1.1f * Sengine.ScreenRatioUpwardsMultiplier.Y));

                mariaIcon.Draw(_pointSpriteBatch, AssetContainer.SpriteSheet2, _offset);


                countdownTextObject.DrawText(AssetContainer.RevisedPixelFont, _pointSpriteBatch, _offset, false);
            }
        }

    }

}
