/*
 * Runs the potion tavern overlay. On creation it tells the bar lady and the hero manager the shop
 * has been entered, and builds the frame, the decorations and the pet screen. Every frame it moves
 * all of them by one horizontal slide offset and lets the pet screen handle and clear its taps. It
 * starts leaving when a release tap is left unhandled or back is pressed, and Update returns true
 * once the exit slide has gone far enough.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex;
using FendeMex.TownMenu.PotionTavern.PetUI;
using SEngine.Objects;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.PotionTavern.PotionTavernOverlay
{
    class PotionOverlayManager
    {
        LerpHandler_Float lerper;
        Vector2 Offset;
        PotionTavernFrame tavernframe;
        PotionTavernDecoBits potiontaverndecobits;
        bool Exiting;
        List<PotionTavernPotionUI> potionUIframe;
        FendeMex.TownMenu.PotionTavern.PetUI.PetFrameManager petframmanager;

        public PotionOverlayManager(Player player, FendeMex.VikingCharacters.CharacterManager.Hero.HeroManager heromanager, VikingCharacters.VillagePeople.BarLady.BarLady barlady)
        {
            lerper = new LerpHandler_Float();
            // The overlay slides in from X 1024 to 0. The offset is read back at once, so the
            // first draw already starts off to the right.
            lerper.SetLerp(true, 1024, 0, 3);
            Offset = new Vector2(lerper.Value, 0);
            Exiting = false;

            tavernframe = new PotionTavernFrame();
            potiontaverndecobits = new PotionTavernDecoBits();
            barlady.EnterShop();
            heromanager.EnterShop();
            petframmanager = new PetFrameManager(player);
        }

        public bool UpdatePotionOverlayManager(float DeltaTime, Player player)
        {
            bool ExitShop = false;

            bool PetWasTapped = player.player.touchinput.MultiTouchTapArray[0].X > 0;

            if (PetWasTapped)
            {

            }

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0);
            tavernframe.UpdateTavernFrame(DeltaTime, player, Offset);
            potiontaverndecobits.UpdatePotionTavernDecoBits(DeltaTime);

            bool PetWasSelected;
            // This must run before the exit check: taps handled by the grid or the info panel are
            // cleared there, so they do not close the shop.
            petframmanager.UpdatePetFrameManager(player, DeltaTime, Offset, out PetWasSelected);

            if (Offset.X == 0)
            {
                // Only accepted once the slide-in has finished.
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0 || player.inputmap.BackTapped)
                {
                    // The Exiting flag makes the save and lerp restart happen once.
                    if (!Exiting)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, 0, 2000, 3, true);
                        player.player.touchinput.CancelNextTapRelease = true;
                        player.inputmap.ConsumBackButton();

                        player.SaveThisPlayer(false, false);
                    }
                }
            }

            if (Exiting)
            {
                // Exit is reported when the slide passes 1024, the same distance the overlay
                // entered from.
                if (lerper.Value > 1024)
                {
                    ExitShop = true;
                }
            }


            return ExitShop;
        }

        public void DrawPotionOverlayManager(SpriteBatch pointspritebatch)
        {
            tavernframe.DrawTavernFrame(pointspritebatch, Offset);
            potiontaverndecobits.DrawPotionTavernDecoBits(pointspritebatch, Offset);
            petframmanager.DrawPetFrameManager(pointspritebatch, Offset);
        }
    }
}
