/*
 * Ties the pet icon grid to the info panel: the grid reports taps and the selected pet, and the
 * panel then shows that pet. The grid updates first, so its tap clearing happens before the panel
 * reads input.
 */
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

namespace FendeMex.TownMenu.PotionTavern.PetUI
{
    class PetFrameManager
    {
        PIcon.petIconGrid peticongrid;
        InfoTab.PDInfoTabManager petinfotab;

        public PetFrameManager(Player player)
        {
            peticongrid = new PIcon.petIconGrid(player);
            petinfotab = new InfoTab.PDInfoTabManager(player);
        }

        public void UpdatePetFrameManager(Player player, float DeltaTime, Vector2 Offset, out bool PetWasTapped)
        {
            PetWasTapped = false;

            bool aretockenspresent;
            Pets.InGame.PETTYPE pettype = peticongrid.UpdatepetIconGrid(DeltaTime, player, Offset, out aretockenspresent);

            // Any tap on an icon rebuilds the panel. This includes a deselecting tap, where the
            // type is None and the panel returns to its empty state.
            if (aretockenspresent)
            {
                PetWasTapped = true;
                petinfotab.NewPetSelected(player, pettype);
            }

            bool BooleanToTellWhetherSomethingWasTappedOnTheInfoTab = petinfotab.UpdatePDInfoTabManager(player, DeltaTime, Offset);

            // Ticks are refreshed every frame, so an equip change made with the panel button shows
            // on the icons.
            peticongrid.ResetTicks(player);
        }

        public void DrawPetFrameManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The panel is drawn after the grid, so it covers the icons while sliding in.
            peticongrid.DrawpetIconGrid(pointspritebatch, Offset);
            petinfotab.DrawPDInfoTabManager(pointspritebatch, Offset);
        }
    }
}
