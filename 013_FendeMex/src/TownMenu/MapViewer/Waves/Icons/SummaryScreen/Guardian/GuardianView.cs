/*
 * Builds and runs the guardian panel of a wave summary: a description, a large guardian sprite and
 * an engage button. The button appears only when no checked level of the wave is still untaken.
 * The constructor decides from the player's wave progress whether the button exists.
 * UpdateGuardianView polls the button every frame and, on the first press, moves the route
 * selection back one town and flags a guardian start.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.TownMenu.RoutePicker;
using SEngine;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Guardian
{
    class GuardianView
    {
        DescriptionLB description=null;
        GameObject Guardian;
        UITextButton EngageGuardianButton;
        /// <summary>
        /// Latch so that repeated taps start the guardian battle only once for each view instance.
        /// </summary>
        bool started = false;
        public GuardianView(Player player, int Level, int Wave)
        {
            started = false;
            bool LevelNotTakenYet = false;
            // If the wave index is past the recorded progress, the scan is skipped and the flag
            // stays false, so the button is offered.
            if (player.trophy_andworldprogress.trophiesandprogress_FullWave.Count > Wave)
            {
                

                // Scans levels 0 to Level-1, and any NeverTaken status blocks the button. Example:
                // Level 3 with statuses Held, NeverTaken, Held sets the flag, so no button is
                // built. Indices beyond the status array are ignored.
                for (int iter = 0; iter < Level; iter++)
                {
                    if (iter < player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].relicstatuses.Length)
                    {
                        if (player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].relicstatuses[iter].ThisTownStatus ==TOWNSTATUS.NeverTaken)
                        {
                            LevelNotTakenYet = true;
                        }
                    }
                }



            }

            string text = Localization.Localization.GetText(2093);
            if (LevelNotTakenYet==false)
            {
                text = Localization.Localization.GetText(2094);

                // When this is not built, EngageGuardianButton stays null, and both update and
                // draw check for that.
                EngageGuardianButton = new UITextButton(Localization.Localization.GetText(2095), 1);
                EngageGuardianButton.vLocation = new Vector2(250, 500);

            }

            description = new DescriptionLB(text);



            this.Guardian = new GameObject();
            this.Guardian.DrawRect = Game.Colossus.ColosusMonster.GuardianRect;
            this.Guardian.scale = 1.5f;
            this.Guardian.vLocation = new Vector2(0, 600);
            // Moves the origin to bottom-centre, so vLocation (0, 600) marks where the sprite's
            // base sits.
            this.Guardian.SetDrawOriginToCentre();
            this.Guardian.DrawOrigin.Y = this.Guardian.DrawRect.Height;

           
        }
        public bool UpdateGuardianView(float DeltaTime, Vector2 Offset, Player player)
        {
            bool StartUpAGuardianBattle = false;
            bool PressedStartButton = false;
            description.UpdateDescription(DeltaTime);
            if (EngageGuardianButton != null)
            {

                PressedStartButton = EngageGuardianButton.IsClickedTapArray(player.player.touchinput, Offset, 5f, 10);
            }

            if (PressedStartButton && !started)
            {
                started = true;
                // The route state is changed before true is returned, so the caller already sees
                // it when starting the battle.
                int IndexToUse = RouteSelectionManager.GetIndexForTown();
                RouteSelectionManager.SetIndexForTown(IndexToUse - 1);
                RouteSelectionManager.IsGuardianSpecialStarrt = true;
                StartUpAGuardianBattle = true;
            }
            return StartUpAGuardianBattle;
        }
        public void DrawGuardianView(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.description.DrawDescription(pointspritebatch, Offset+ new Vector2(0,-100));


            if (EngageGuardianButton!=null)
            {
                EngageGuardianButton.DrawButton(pointspritebatch, Offset, 1);
            }



            // The ultra-wide multiplier is applied only at draw time, so the stored scale of 1.5
            // stays unchanged.
            this.Guardian.Draw(pointspritebatch, AssetContainer.CreepSheet, Offset, this.Guardian.scale*Sengine.UltraWideSreenDownardsMultiplier, this.Guardian.fAlpha);

           


        }
    }
}
