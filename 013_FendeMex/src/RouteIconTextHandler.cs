/*
 * Builds, updates and draws the text layer of one route icon, choosing headings, sub-lines and
 * colours by the Route it was built for and by player, flag and event state read on every draw.
 * The constructor fixes the strings and offsets once, creates the PvP stamina bar for MultiPlayer
 * and the extra detail object for Mercenaries, and sets up colour holders shared by all instances.
 * UpdateRouteIconTextHandler is meant to run each frame before DrawRouteIconTextHandler,
 * refreshing the PvP countdown and stamina bar, the world boss timer or the mercenary detail.
 * SetDarkness scales most drawn colours, and the draw call can report a one-time state change back
 * to its caller through an out flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using Objects = SEngine.Objects;
using SEngine.Localization;

namespace FendeMex
{

    namespace TownMenu.RoutePicker
    {

        /// <summary>
        /// Holds per-icon text state for a single Route; the colour holders below are static, so
        /// every instance draws with the same shades.
        /// </summary>
        class RouteIconTextHandler
        {


            /// <summary>
            /// Heading text; for event routes it is the route name, for all other routes the
            /// constructor replaces it with a localized heading.
            /// </summary>
            private string RouteName;
            /// <summary>
            /// Sub-line for ordinary routes, filled with the route name string in the constructor's
            /// default case and left empty for MultiPlayer and WorldBoss.
            /// </summary>
            private string LocationName;
            /// <summary>
            /// Description line drawn at RelicsTextOffset for ordinary routes; for MultiPlayer and
            /// WorldBoss it holds a localized string that the draw path shown here never uses.
            /// </summary>
            private string RouteDescription_RelicsCount;
            /// <summary>
            /// Decides every branch in update and draw; set once in the constructor.
            /// </summary>
            private Route route;
            /// <summary>
            /// Gold heading colour, shared by all instances and created by the first constructor
            /// that finds it null.
            /// </summary>
            private static GameObject MainHeadingClour;
            /// <summary>
            /// Pale brown colour for the description line.
            /// </summary>
            private static GameObject RelicTextColour;
            /// <summary>
            /// Pale grey colour used for location lines and most status messages.
            /// </summary>
            private static GameObject LocationColour;
            /// <summary>
            /// Green tint used only for the two Mercenaries lines.
            /// </summary>
            private static GameObject MercenariesColour;

            /// <summary>
            /// Offsets are relative to the parent draw position passed to DrawRouteIconTextHandler,
            /// with the Y part scaled by the screen ratio at construction time.
            /// </summary>
            private Vector2 MainHeadingOffset;
            private Vector2 RelicsTextOffset;
            private Vector2 LocationTextOffset;

            /// <summary>
            /// Created only for Route.Mercenaries, so it stays null for every other route and is
            /// only touched behind a Mercenaries check.
            /// </summary>
            private Mercenary_RoutIconDetail mercenary_routeiconExtras;

            /// <summary>
            /// between 0 and 1 where 0 is black
            /// </summary>
            float DarknessColourMultiplier = 1;

            /// <summary>
            /// PvP stamina bar, built by ConstructStaminaBar through ref and only for MultiPlayer;
            /// update rebuilds it when the stamina value changes.
            /// </summary>
            MapViewer.Waves.Icons.SummaryScreen.Generic.StaminaFrame staminafromforPVP;
            /// <summary>
            /// The route and player are read here to fix the strings and offsets; a later change to
            /// the player's names or route data is not picked up until a new instance is built.
            /// </summary>
            public RouteIconTextHandler(Route _route, Player player)
            {
                // Only MainHeadingClour is tested, so all four shared colours are created together
                // by the first instance and reused by every later one.
                if (MainHeadingClour == null)
                {
                    MainHeadingClour = new GameObject();
                    MainHeadingClour.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
                    RelicTextColour = new GameObject();
                    RelicTextColour.SetAllColours(ColourData.PaleBrownTextColourForRouteIcons.X, ColourData.PaleBrownTextColourForRouteIcons.Y, ColourData.PaleBrownTextColourForRouteIcons.Z);
                    LocationColour = new GameObject();
                    LocationColour.SetAllColours(ColourData.PaleGreyTextColourForRouteIcons.X, ColourData.PaleGreyTextColourForRouteIcons.Y, ColourData.PaleGreyTextColourForRouteIcons.Z);
                    MercenariesColour = new GameObject();
                    // This colour is set from a literal vector instead of a ColourData entry.
                    MercenariesColour.SetAllColours(new Vector3(0.6f, 0.8f, 0.6f));
                }

                route = _route;
                // Start with the route name as heading; the default case below moves this string
                // down to LocationName and swaps in a localized heading.
                RouteName = RouteData.GetRoutNameToString(_route, player);
                // Y offsets are multiplied by the screen ratio so the text keeps its place on
                // taller screens; with a ratio Y of 1.5 the heading sits at -47 * 1.5 = -70.5.
                MainHeadingOffset = new Vector2(-160, -47 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                RelicsTextOffset = new Vector2(-93f, 28 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                // Empty unless the default case fills it, so event routes have no location line.
                LocationName = "";
                switch (_route)
                {
                    // MultiPlayer and WorldBoss share a heading raised to -87 with an X of 0;
                    // MultiPlayer also builds its stamina bar now so the first draw has one.
                    case Route.MultiPlayer:
                        RouteDescription_RelicsCount = Localization.GetText(1499);
                        MainHeadingOffset = new Vector2(0, -87 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                        RelicsTextOffset = new Vector2(0, 0 );
                        // The countdown is refreshed before the bar is built, as update does each
                        // frame, so the first frame already shows current ticket state.
                        player.pvp_ticketsystem.UpdateCountDown(player);
                        // The bar is built from the current PvP stamina; update compares that
                        // value against CurrentContentsOnCreate to know when to rebuild it.
                        MapViewer.Waves.Icons.SummaryScreen.Generic.StaminaFrame.ConstructStaminaBar(ref staminafromforPVP, 4, player.playerpvpinfo.PvpStam.GetUnvallidatedValue());

                        break;
                    case Route.WorldBoss:
                        RouteDescription_RelicsCount = Localization.GetText(1500);
                        MainHeadingOffset = new Vector2(0, -87 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                        break;

                    // Ordinary routes: headings, location and description lines all start at X
                    // -160, with the location line above the description line.
                    default:

                        RelicsTextOffset = new Vector2(-160, 15 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                        LocationTextOffset = new Vector2(-160, -17 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                        LocationName = RouteData.GetRoutNameToString(_route, player);
                        RouteDescription_RelicsCount = RouteData.GetDescription(_route, player);
                        // Generic localized heading for ordinary routes; the three routes tested
                        // below get their own heading instead.
                        RouteName = Localization.GetText(1501);

                        if (route == Route.Mercenaries)
                        {
                            RouteName = Localization.GetText(1502);
                        }else if (route == Route.DailyCI)
                        {
                            RouteName = Localization.GetText(1503);
                        }else if (route == Route.Mission02)
                        {
                            RouteName = Localization.GetText(1504);
                        }
                        break;
                }

                // Mercenaries needs the extra detail object that both update and draw call without
                // a null check, so it must be created here.
                if (route == Route.Mercenaries)
                {
                    mercenary_routeiconExtras = new Mercenary_RoutIconDetail();
                }
            }

            /// <summary>
            /// Stores the value used to scale most colours on the next draw; the value is not
            /// clamped, so a caller must keep it in range.
            /// </summary>
            public void SetDarkness(float TheDarkness)
            {
                DarknessColourMultiplier = TheDarkness; 
            }
            /// <summary>
            /// Per-frame refresh that feeds the draw pass; only MultiPlayer, WorldBoss and
            /// Mercenaries do any work, other routes return without changes.
            /// </summary>
            public void UpdateRouteIconTextHandler(float DeltaTime, Player player, Events.CurrentEvent.EventHolder eventholder)
            {

                if (route == Route.MultiPlayer)
                {
                    // Keeps the ticket countdown and its time remaining string current, since the
                    // draw pass only reads them.
                    player.pvp_ticketsystem.UpdateCountDown(player);
                    // Rebuilding only on a change avoids recreating the bar every frame; any
                    // stamina change, up or down, triggers a rebuild.
                    if (player.playerpvpinfo.PvpStam.GetUnvallidatedValue() != staminafromforPVP.CurrentContentsOnCreate)
                    {
                        MapViewer.Waves.Icons.SummaryScreen.Generic.StaminaFrame.ConstructStaminaBar(ref staminafromforPVP, 4, player.playerpvpinfo.PvpStam.GetUnvallidatedValue());
                
                    }


                }else if (route == Route.WorldBoss)
                {
                    // Keeps the world boss timer text current for the event status line drawn
                    // later.
                    player.worldbossstatus.UpdateBossTimer(eventholder);
                }
                if (route == Route.Mercenaries)
                {
                    // Advances the mercenary detail by the frame time; relies on the constructor
                    // having created the object for this route.
                    mercenary_routeiconExtras.UpdateMercenary_RoutIconDetail(DeltaTime);
                }
            }
            /// <summary>
            /// Draws all text for the icon; SwitchRectangleDueToTimerStateChange is true only on
            /// the draw where the player first sees PvP as ready, and that draw also sets
            /// PlayerHasSeenReadyForBattle on the player.
            /// </summary>
            public void DrawRouteIconTextHandler(SpriteBatch pointspritebatch, Vector2 ParentDrawPosition, Player player, out bool SwitchRectangleDueToTimerStateChange, bool IsDisabled)
            {
                float textscale = AssetContainer.TextScaleFour;

                // The out flag must be assigned on every path, so it starts false and only the
                // ready-for-battle branch can set it.
                SwitchRectangleDueToTimerStateChange = false;

                //Now draw all the text
                if (route == Route.MultiPlayer || route == Route.WorldBoss)
                {
                    // Event routes draw the heading with justified text at X 0 rather than the
                    // drop-shadow text used by ordinary routes.
                    TextFunctions.DrawJustifiedText(RouteName, 4, MainHeadingOffset + ParentDrawPosition, MainHeadingClour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch, false, true);

                    if (route == Route.MultiPlayer)
                    {
                        // The PvP checks run in a fixed order: blocked or locked, then no Selvanex
                        // ID (unless the ticket system reports an error), then ready, and
                        // otherwise waiting with a timer. Moving a branch changes which message
                        // wins.
                        if ((route == Route.MultiPlayer && ( FlagSettings.BlockPVP || !player.stats.PVPIsUnlocked)))
                        {
                            TextFunctions.DrawJustifiedText(Localization.GetText(1505), textscale, new Vector2(0, -60 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, 
                                LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                            TextFunctions.DrawJustifiedText(Localization.GetText(1506), textscale, new Vector2(0, -30 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition,
                                LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                        }else if (!player.socialData.HasSelvanexID && !player.pvp_ticketsystem.IsNotReadyForBattleDueToError)
                        {
                            // Flashing alpha for the warning: with fAlpha at 0.5 this gives 0.6 +
                            // 0.5 * 0.4 = 0.8, so the text pulses between fixed bounds rather than
                            // vanishing.
                            float PV = 0.6f + Objects.FlashingAlpha.Medium.fAlpha * 0.4f;
                            // This red is built from ColourData.MainRed and is not scaled by
                            // DarknessColourMultiplier, so the warning keeps its brightness on a
                            // darkened icon.
                            Microsoft.Xna.Framework.Color TextColor = new Microsoft.Xna.Framework.Color(ColourData.MainRed.X, ColourData.MainRed.Y, ColourData.MainRed.Z);
                            TextFunctions.DrawJustifiedText(Localization.GetText(1637), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, TextColor, PV, AssetContainer.PixelFont, pointspritebatch);
                            TextFunctions.DrawJustifiedText(Localization.GetText(1507), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, TextColor, PV, AssetContainer.PixelFont, pointspritebatch);
                        }else if (player.pvp_ticketsystem.IsReadyForBattle && !IsDisabled)
                        {
                            // The flag on the ticket system makes the out parameter true once per
                            // ready state instead of on every frame.
                            if (!player.pvp_ticketsystem.PlayerHasSeenReadyForBattle)
                            {
                                player.pvp_ticketsystem.PlayerHasSeenReadyForBattle = true;
                                SwitchRectangleDueToTimerStateChange = true;

                            }
                            // A wider pulse than the red warning: fAlpha at 0.5 gives 0.5 + 0.5 *
                            // 0.5 = 0.75.
                            float PV = 0.5f + Objects.FlashingAlpha.Medium.fAlpha * 0.5f;
                            TextFunctions.DrawJustifiedText(Localization.GetText(1508), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, Color.GreenYellow, PV, AssetContainer.PixelFont, pointspritebatch);
                            TextFunctions.DrawJustifiedText(Localization.GetText(1509), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, Color.GreenYellow, PV, AssetContainer.PixelFont, pointspritebatch);

                            // The stamina bar is drawn only while PvP is ready and the icon is
                            // enabled, 85 units below the parent position scaled by screen ratio.
                            staminafromforPVP.DrawStaminaFrame(pointspritebatch, ParentDrawPosition + new Vector2(0, 85f * Sengine.ScreenRatioUpwardsMultiplier.Y), 1f);

                        }
                        else
                        {
                            // Waiting state; reached when PvP is not ready, or when it is ready
                            // but the icon is disabled.
                            TextFunctions.DrawJustifiedText(Localization.GetText(1510), textscale, new Vector2(0, -60 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition,
                                 LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);


                            // The countdown text is hidden on a disabled icon, leaving only the
                            // waiting message.
                            if (!IsDisabled )
                            {
                                TextFunctions.DrawJustifiedText(player.pvp_ticketsystem.TimeRemainingSTring, textscale, new Vector2(0, -30 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                            }
                        }
                    }
                    else
                    {
                        // World boss branch: blocked events, or the coming-soon flag for a player
                        // who has unlocked PvP, replace all other status lines with a single
                        // message.
                        if (FlagSettings.BlockEvents || (player.stats.PVPIsUnlocked && FlagSettings.IsShowingComingSoonOnEvents) )
                        {
                            TextFunctions.DrawJustifiedText(Localization.GetText(1526), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition,
                                LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                        }
                        else if (!IsDisabled && RouteSelectionManager.EventIconIsAvailable)
                        {


                            // Checked before server time, so a player without the ID sees the red
                            // prompt whatever the event schedule.
                            if (!player.socialData.HasSelvanexID)
                            {
                               float PV = 0.6f + Objects.FlashingAlpha.Medium.fAlpha * 0.4f;
                                Microsoft.Xna.Framework.Color TextColor = new Microsoft.Xna.Framework.Color(ColourData.MainRed.X, ColourData.MainRed.Y, ColourData.MainRed.Z);
                                TextFunctions.DrawJustifiedText(Localization.GetText(1512), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, TextColor, PV, AssetContainer.PixelFont, pointspritebatch);
                                TextFunctions.DrawJustifiedText(Localization.GetText(251), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, TextColor, PV, AssetContainer.PixelFont, pointspritebatch);

                            }



                            else if (!Events.CurrentEvent.CurrentEventStaticHolder.IsServerTime)
                            {
                                TextFunctions.DrawJustifiedText(Localization.GetText(1288), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                                TextFunctions.DrawJustifiedText(Localization.GetText(1513), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);

                            }
                            else
                            {
                                // Active, future and past are tested in that order, so an active
                                // event wins when more than one flag is set.
                                if (Events.CurrentEvent.CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                                {
                                    float PV = 0.5f + Objects.FlashingAlpha.Medium.fAlpha * 0.5f;
                                    if (Events.CurrentEvent.CurrentEventStaticHolder.HasCurrentlyActiveEvent )
                                    {
                                        TextFunctions.DrawJustifiedText(Localization.GetText(248), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, Color.GreenYellow, PV, AssetContainer.PixelFont, pointspritebatch);
                                    }
                                    else
                                    {
                                        TextFunctions.DrawJustifiedText(Localization.GetText(1514), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, PV, AssetContainer.PixelFont, pointspritebatch);

                                    }
                                    // The time left comes from the world boss status, which update
                                    // refreshes each frame through UpdateBossTimer.
                                    TextFunctions.DrawJustifiedText(player.worldbossstatus.TimerRemainingForEvent, textscale, new Vector2(0, -30 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);


                                }else if (Events.CurrentEvent.CurrentEventStaticHolder.HasEventInTheFuture){

                                    TextFunctions.DrawJustifiedText(Localization.GetText(1288), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                                    TextFunctions.DrawJustifiedText(Localization.GetText(1515), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);

                                }
                                else if (Events.CurrentEvent.CurrentEventStaticHolder.HasEventInThePast)
                                {

                                    TextFunctions.DrawJustifiedText(Localization.GetText(1516), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                                    TextFunctions.DrawJustifiedText(Localization.GetText(1517), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                                }
                                else
                                {

                                    TextFunctions.DrawJustifiedText(Localization.GetText(1518), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                                    TextFunctions.DrawJustifiedText(Localization.GetText(1519), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);


                                }
                            }

                        }
                        else
                        {
                            // Reached when the icon is disabled or the event icon is unavailable;
                            // the unavailable case is tested first, so a disabled icon with an
                            // available event shows the second pair.
                            if (!RouteSelectionManager.EventIconIsAvailable)
                            {
                                TextFunctions.DrawJustifiedText(Localization.GetText(1517), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                                TextFunctions.DrawJustifiedText(Localization.GetText(1520), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                            }else
                            {
                                TextFunctions.DrawJustifiedText(Localization.GetText(1518), textscale, new Vector2(0, -58 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);
                                TextFunctions.DrawJustifiedText(Localization.GetText(1519), textscale, new Vector2(0, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y) + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1, AssetContainer.PixelFont, pointspritebatch);

                            }
                        }

                    }

                }
                else
                {
                    // Ordinary routes draw with drop shadows; a disabled icon swaps its heading
                    // for a localized text.
                    float WhiteMultiplier = 1f;
                    string TextToUse = RouteName;
                    if (IsDisabled)
                    {
                        TextToUse = Localization.GetText(1520);
                        WhiteMultiplier = 0.5f;

                    }
                    // The heading always uses the gold colour scaled by darkness, for both enabled
                    // and disabled icons.
                    TextFunctions.DrawTextWithDropShadow(TextToUse, textscale, MainHeadingOffset + ParentDrawPosition, MainHeadingClour.GetColour() * DarknessColourMultiplier, 1f, AssetContainer.PixelFont, pointspritebatch);
                    // Mercenaries skips the location and description lines and, when enabled,
                    // draws two localized lines in its own green at the same two offsets.
                    if (route == Route.Mercenaries)
                    {
                        if (!IsDisabled)
                        {
                            TextFunctions.DrawTextWithDropShadow(Localization.GetText(1521), textscale, LocationTextOffset + ParentDrawPosition, MercenariesColour.GetColour() * DarknessColourMultiplier, 1f, AssetContainer.PixelFont, pointspritebatch);
                            TextFunctions.DrawTextWithDropShadow(Localization.GetText(1522), textscale, RelicsTextOffset + ParentDrawPosition, MercenariesColour.GetColour() * DarknessColourMultiplier, 1f, AssetContainer.PixelFont, pointspritebatch);
                        }
                     
                    }
                    else
                    {
                        

                            // The single-player location line shows dark grey at reduced alpha
                            // when the icon is darkened below 1, and a flashing green-yellow only
                            // at full brightness.
                            if (route == Route.SinglePlayerGame )
                        {
                            if (DarknessColourMultiplier < 1f){
                                TextFunctions.DrawTextWithDropShadow(LocationName, textscale, LocationTextOffset + ParentDrawPosition,  Color.DarkGray * DarknessColourMultiplier, 0.5f, AssetContainer.PixelFont, pointspritebatch);
                            }else
                            {
                                float PV = 0.5f + Objects.FlashingAlpha.Medium.fAlpha * 0.5f;
                                TextFunctions.DrawTextWithDropShadow(LocationName, textscale, LocationTextOffset + ParentDrawPosition,  Color.GreenYellow * DarknessColourMultiplier, PV, AssetContainer.PixelFont, pointspritebatch);                            }

                        }else if(route == Route.DailyCI)
                        {
                            
                            // Daily check-in state is tested in order: disabled, already claimed,
                            // then whether server time is in use.
                            if (IsDisabled)
                            {
                                
                                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1520), textscale, LocationTextOffset + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1f, AssetContainer.PixelFont, pointspritebatch);

                            }else
                            {
                                // Once claimed, the location line goes back to the plain grey
                                // colour with no flashing.
                                if (player.checkInSystem.HasClaimedDailyToday)
                                {
                                    TextFunctions.DrawTextWithDropShadow(LocationName, textscale, LocationTextOffset + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1f, AssetContainer.PixelFont, pointspritebatch);
                                
                                }else
                                {
                                    // The flashing unclaimed prompt only shows while server time
                                    // is in use; otherwise a localized message takes the location
                                    // line.
                                    if (Game1.timemanager.IsCurrentlyUsingServerTime )
                                    {
                                        float PV = 0.5f + Objects.FlashingAlpha.Medium.fAlpha * 0.5f;

                                        TextFunctions.DrawTextWithDropShadow(LocationName, textscale, LocationTextOffset + ParentDrawPosition, Color.GreenYellow * DarknessColourMultiplier, PV, AssetContainer.PixelFont, pointspritebatch);
                                    }else
                                    {
                                        TextFunctions.DrawTextWithDropShadow(Localization.GetText(1320), textscale, LocationTextOffset + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1f, AssetContainer.PixelFont, pointspritebatch);
                                    }
                                }
                            }
                        }else
                        {
                            // All remaining ordinary routes show the location line in plain grey.
                            TextFunctions.DrawTextWithDropShadow(LocationName, textscale, LocationTextOffset + ParentDrawPosition, LocationColour.GetColour() * DarknessColourMultiplier, 1f, AssetContainer.PixelFont, pointspritebatch);
                        }
                        // The description line is drawn for every ordinary route except
                        // Mercenaries, whatever the state above.
                        TextFunctions.DrawTextWithDropShadow(RouteDescription_RelicsCount, textscale, RelicsTextOffset + ParentDrawPosition, RelicTextColour.GetColour() * DarknessColourMultiplier, 1f, AssetContainer.PixelFont, pointspritebatch);
                    }



                }



                // The mercenary detail is drawn last, on top of the text, and only for an enabled
                // icon.
                if (route == Route.Mercenaries && !IsDisabled)
                {

                    mercenary_routeiconExtras.DrawMercenary_RoutIconDetail(pointspritebatch, ParentDrawPosition);
                }

            }


        }
    }
}
