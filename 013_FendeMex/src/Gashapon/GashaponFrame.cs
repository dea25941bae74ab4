/*
 * Runs the three-slot reveal panel: it owns three mini frames, reveals them one at a time and
 * draws them over its own backdrop. A reveal comes either from a tap through
 * TryToActivateTypeFromTap or from the timer in UpdateGashaponFrame. Both advance the same
 * Activated counter and reset the same Timer, so a tap pushes back the next automatic reveal. Mini
 * frame positions are relative, and every update and draw passes them the panel location plus the
 * caller's slide offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using FendeMex.Gashapon;
using FendeMex.HeroInfo;
using FendeMex.LootUsage;
using FendeMex.TownMenu;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.Gashapon
{
    class GashaponFrame : GameObject
    {
        /// <summary>
        /// Always three entries, indexed in reveal order; slot 2 is the one replaced for land
        /// battles.
        /// </summary>
        GashaponMiniFrame[] miniframes;

        bool FirstActivated;
        float Timer;
        /// <summary>
        /// Number of revealed slots, 0 to 3; it also indexes the next slot to reveal.
        /// </summary>
        int Activated;

        public GashaponFrame(GashaponCalculator.GachaGen gachagen)
        {
            DrawRect = new Rectangle(0, 0, 184, 91);
            SetDrawOriginToCentre();
            scale = SceneData.PixelScale;
            vLocation = new Vector2(512f, 250f);
            miniframes = new GashaponMiniFrame[3];
            Activated = 0;

            for(int i = 0; i < 3; i++)
            {
                // Slots 0 and 1 take the category whose value equals their index. Slot 2 does too,
                // unless the gacha is a land-battle one, in which case it uses
                // LandBattle_HeroeAndPets.
                if (i == 2 && gachagen.IsLandBattleGacha)
                {
                    miniframes[i] = new GashaponMiniFrame(GashaponCategories.LandBattle_HeroeAndPets, gachagen);
                }
                else
                {
                    miniframes[i] = new GashaponMiniFrame((GashaponCategories)(i), gachagen);

                }
                    

            }

        }

        /// <summary>
        /// Reveals the next slot and returns false while any slot is hidden. Only a call made after
        /// all three are revealed returns true, so the third reveal and the finish need separate
        /// taps.
        /// </summary>
        public bool TryToActivateTypeFromTap()
        {
            bool Finished = false;
            if(Activated < 3)
            {
                miniframes[Activated].ActivateAppearance();
                Activated++;
                Timer = 0f;
            }
            else
            {
                Finished = true;
            }

            return Finished;
        }

        public void UpdateGashaponFrame(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset)
        {
            for(int i = 0; i < 3; i++)
            {
                miniframes[i].UpdateMiniFrame(DeltaTime, vLocation + Offset);
            }

            if(Activated < 3)
            {
                Timer += DeltaTime;

                // While FirstActivated is false the first clause decides, so a hidden slot is
                // revealed once Timer passes 0.7 s. For example, a tap at 0.5 s resets Timer,
                // which moves the next automatic reveal to 1.2 s after the start.
                if((Timer > 0.7f && !FirstActivated) || (Timer > 1.2f && !FirstActivated))
                {
                    miniframes[Activated].ActivateAppearance();
                    Activated++;
                    Timer = 0f;
                }

            }


        }


        public void DrawGashaponFrame(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            for(int i = 0; i < 3; i++)
            {
                miniframes[i].DrawMiniFrame(pointspritebatch,vLocation + Offset);
            }

            // The highlight swaps run just before each slot's postdraw, and postdraw runs only
            // after every slot's main draw, so what postdraw draws sits above all three frames.
            for (int i = 0; i < 3; i++)
            {
                // On any route but Mercenaries, a set gold flag swaps slot 0's big frame to the
                // 112,540,43,51 rectangle. The resource flag does the same for slot 1, and either
                // the weapon or the recruit flag does it for slot 2.
                if(HeroActiveSpecialsData.DrawPurpleOnGoldCollection == true)
                {
                    if(RouteSelectionManager.currentlyselectedRoute != Route.Mercenaries)
                    {
                    miniframes[0].BigFrame.DrawRect = new Rectangle(112,540, 43, 51);
                    }

                }
                if(HeroActiveSpecialsData.DrawPurpleOnResurceCollection == true)
                {
                    if (RouteSelectionManager.currentlyselectedRoute != Route.Mercenaries)
                    {
                        miniframes[1].BigFrame.DrawRect = new Rectangle(112, 540, 43, 51);

                    }
                }
                if(HeroActiveSpecialsData.GotWeaponInGacha == true)
                {
                    if (RouteSelectionManager.currentlyselectedRoute != Route.Mercenaries)
                    {
                        miniframes[2].BigFrame.DrawRect = new Rectangle(112, 540, 43, 51);

                    }
                }

                if(HeroActiveSpecialsData.GotRecruitsInGacha == true)
                {
                    if (RouteSelectionManager.currentlyselectedRoute != Route.Mercenaries)
                    {
                        miniframes[2].BigFrame.DrawRect = new Rectangle(112, 540, 43, 51);

                    }
                }

                miniframes[i].postdraw(pointspritebatch,vLocation + Offset);

            }

        }



    }
}
