/*
 * Owns the left-hand pet info panel: backdrop, heading, equip button, token counter and
 * description paragraph. All of them slide in together, moved by one shared lerp value added to
 * the caller's offset. The constructor shows the empty state with no pet, and NewPetSelected
 * rebuilds the pet-specific parts and restarts the slide. Each update lets the button handle taps
 * first, then clears any tap that landed inside the panel width so code running later in the frame
 * does not react to it.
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

namespace FendeMex.TownMenu.PotionTavern.PetUI.InfoTab
{
    class PDInfoTabManager
    {
        LeftSliderSixSlice Background;
        HeadingManager heading;
        PetButtonManager petbuttonmanager;
        ParagraphTextManager paragraph;
        TokenCounter tokencounter;
        SEngine.LerpHandler_Float lerper;
        public PDInfoTabManager(Player player)
        {
            heading = new HeadingManager(PetInfoTabWidth);
            Background = new LeftSliderSixSlice(PetInfoTabWidth);
            petbuttonmanager = new PetButtonManager(PetInfoTabWidth, player, Pets.InGame.PETTYPE.None);
            tokencounter = new TokenCounter(Pets.InGame.PETTYPE.None, player);
            paragraph = new ParagraphTextManager(Pets.InGame.PETTYPE.None, player, PetPanelStatues.NothingSelected, tokencounter.bActive);

            lerper = new LerpHandler_Float();
            // Starting at -230, just past the 200-wide panel, the tab begins off screen to the
            // left and moves toward 0.
            lerper.SetLerp(true, -230, 0, 3);
        }

        public void NewPetSelected(Player player, Pets.InGame.PETTYPE pettype)
        {
            petbuttonmanager = new PetButtonManager(PetInfoTabWidth, player, pettype);
            tokencounter = new TokenCounter(pettype, player);
            // The paragraph needs the button's panel state and whether the token counter is
            // visible, so those two are built first.
            paragraph = new ParagraphTextManager(pettype, player, petbuttonmanager.petPanelStatues, tokencounter.bActive);
            // Restarting the lerp makes every new selection slide the panel in again.
            lerper.SetLerp(true, -230, 0, 3, true);
        }

        public bool UpdatePDInfoTabManager(Player player, float DeltaTime, Vector2 Offset)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset.X += lerper.Value;
            // The button sees the tap before this method clears it below.
            bool SomethingWasTapped = petbuttonmanager.UpdatePetButtonManager(DeltaTime, player, Offset);

            bool isout = false;
            bool newout = false;

            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X <= PetInfoTabWidth)
                {
                    isout = true;
                }
            }

            if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
            {
                if (player.player.touchinput.ReleaseTapArray[0].X <= PetInfoTabWidth)
                {
                    newout = true;
                }
            }

            // A tap with X from 0 to PetInfoTabWidth counts as on the panel. At most one slot is
            // cleared per frame, with the release tap taking priority, by moving its X to -10000
            // so the >= 0 checks fail.
            if (newout)
            {
                player.player.touchinput.ReleaseTapArray[0].X = -10000;
            }
            else if (isout)
            {
                player.player.touchinput.MultiTouchTapArray[0].X = -10000;
            }

            return SomethingWasTapped;
        }

        public void DrawPDInfoTabManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Offset.X += lerper.Value;
            Background.DrawLeftSliderSixSlice(pointspritebatch, Offset);
            heading.DrawHeadingManager(Offset, pointspritebatch);
            petbuttonmanager.DrawPetButtonManager(pointspritebatch, Offset);
            tokencounter.DrawTokenCounter(Offset, pointspritebatch);
            paragraph.DrawParagraphTextManager(pointspritebatch, Offset);
        }

        /// <summary>
        /// Panel width in screen units, passed to the heading, backdrop and button and used for the
        /// tap bounds above.
        /// </summary>
        internal static float PetInfoTabWidth = 200;
    }
}
