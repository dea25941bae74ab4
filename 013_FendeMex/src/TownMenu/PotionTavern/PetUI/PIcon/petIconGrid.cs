/*
 * Lays out one PetIcon per pet, in the display order from PetData, as a five-column grid to the
 * right of the info panel, and runs their per-frame updates. On a tap it toggles the tapped icon's
 * selection, clears every other icon's, and returns the newly selected pet type or None. It also
 * clears the tap it handled, or all touch input while the overlay is moving, so the overlay's exit
 * check does not react to it.
 */
using System.Collections.Generic;
using System.Linq;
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
using FendeMex.Pets.InGame;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.TownMenu.PotionTavern.PetUI.PIcon
{
    class petIconGrid
    {
        List<PetIcon> peticons;
        public bool EmptyRelaseTapInput;
        public bool EmptyTapInput;

        public petIconGrid(Player player)
        {
            peticons = new List<PetIcon>();

            List<int> order = PetData.GetDisplayOrderForPets(player);

            int deductiongocerringtodiplay = 0;

            // From index 17 on, every column index is shifted by 2. For o = 17 the column is (17 +
            // 2) % 5 = 4, while the row stays 17 / 5 = 3.
            for (int o = 0; o < order.Count; o++)
            {
                if (o == 17)
                {
                    deductiongocerringtodiplay = 2;
                }

                PetIcon newicon = new PetIcon(((PETTYPE)order[o]), player);
                // X is the column centre, (column + 0.5) * 130, plus 62 and the 200-unit info
                // panel, so index 0 lands at 0.5 * 130 + 262 = 327. Rows start at Y 150 and are
                // 110 apart before the screen multipliers.
                newicon.vLocation = new Vector2((((o + deductiongocerringtodiplay) % 5) + 0.5f) * 130 + 62 + 200, 150 + (o / 5) * (110 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y * SEngine.Sengine.UltraWideSreenDownardsMultiplier));
                peticons.Add(newicon);
            }
        }

        public void ResetTicks(Player player)
        {
            for (int i = 0; i < peticons.Count; i++)
            {
                peticons[i].SetTick(player);
            }
        }

        public PETTYPE UpdatepetIconGrid(float DeltaTime, Player player, Vector2 Offset, out bool somethinghasbeentapped)
        {
            EmptyTapInput = false;
            EmptyRelaseTapInput = false;

            // While the overlay slides, all touch input is emptied, so neither icons nor panel
            // react mid-motion.
            if (Offset != Vector2.Zero)
            {
                EmptyRelaseTapInput = true;
                EmptyTapInput = true;
                player.player.touchinput.EmptyTouchInput(true);
            }
            else
            {
                float LowestPointWithIcons = peticons[peticons.Count - 1].vLocation.Y + 40;

                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].Y < LowestPointWithIcons && player.player.touchinput.MultiTouchTapArray[0].X >
                        InfoTab.PDInfoTabManager.PetInfoTabWidth)
                    {
                    }
                }

                if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
                {
                    if (player.player.touchinput.ReleaseTapArray[0].Y < LowestPointWithIcons && player.player.touchinput.ReleaseTapArray[0].X >
                        InfoTab.PDInfoTabManager.PetInfoTabWidth)
                    {

                    }
                }
            }

            PETTYPE pettype = PETTYPE.None; ;
            somethinghasbeentapped = false;

            // Every icon is updated even after one was tapped, so all keep animating. Only the
            // first tapped icon in list order changes the selection.
            for (int i = 0; i < peticons.Count; i++)
            {
                bool ItemWasTapped = peticons[i].UpdatePetIcon(DeltaTime, player, Offset);

                if (ItemWasTapped)
                {
                    EmptyTapInput = true;
                    EmptyRelaseTapInput = true;
                }

                if (ItemWasTapped && !somethinghasbeentapped)
                {
                    somethinghasbeentapped = true;

                    for (int j = 0; j < peticons.Count; j++)
                    {
                        if (i == j)
                        {
                            // Tapping the icon that is already selected deselects it. The method
                            // then returns None while still reporting a tap.
                            peticons[j].Select(!peticons[j].heroframe.Selected);
                        }
                        else
                        {
                            peticons[j].Select(false);
                        }
                    }

                    if (peticons[i].heroframe.Selected)
                    {
                        pettype = peticons[i].pettype;
                    }
                }
            }

            // The release tap is cleared in preference to the press tap, as the info panel does;
            // -10000 fails the >= 0 tap checks.
            if (EmptyRelaseTapInput)
            {
                player.player.touchinput.ReleaseTapArray[0].X = -10000;
            }
            else if (EmptyTapInput)
            {
                player.player.touchinput.MultiTouchTapArray[0].X = -10000;
            }

            return pettype;
        }

        public void DrawpetIconGrid(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < peticons.Count; i++)
            {
                peticons[i].DrawPetIcon(pointspritebatch, Offset);
            }
        }
    }
}
