/*
 * Lays out one hero icon for each entry in the merchant box's mbps list in centred rows and
 * columns, with an optional numbered pop-up under each icon and a green tick over icons whose hero
 * the player already has. Positions are fixed once in the constructor. Each update reports a
 * tapped icon's hero type through a ref argument and stores its rank in a static field that
 * HeroGachaManager reads straight afterward. SetValue and UpdateDuringDiceRoll let a dice roll
 * highlight and animate the slot at an index, and SetValue can also mark that slot as held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.Icon;

namespace FendeMex
{
    namespace TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha
    {
        class HeroOrWeaponGrid
        {
            /// <summary>
            /// icons, numberpops and AlreadyHeld share indexes, so slot i is the same entry in all
            /// three.
            /// </summary>
            List<HeroWeaponIcon> icons;

            //Nums are 1-6
            List<NumberPopUp> numberpops;

            /// <summary>
            /// Static, so it carries the rank of the last tapped hero out to callers without a
            /// return value.
            /// </summary>
            internal static int LevelOfLastThingSelected;

            /// <summary>
            /// Only becomes true when built for six dice with at least one entry; it gates updating
            /// and drawing the pop-ups.
            /// </summary>
            bool UsingNumberPops;

            /// <summary>
            /// Per-slot flag that makes the draw put the tick over that icon.
            /// </summary>
            bool[] AlreadyHeld;
            GameObject Tick;


            public HeroOrWeaponGrid(bool IsForSixDice, VikingCharacters.VillagePeople.TravellingMerchent.TravellingSalesmanScheduler travellingSalesmanScheduler,Player player)
            {
                icons = new List<HeroWeaponIcon>();

                int AmountToDraw = travellingSalesmanScheduler.mbox.mbps.Count;

                int Rows = 1;

                // One row for up to 8 entries, two for up to 16, three above that.
                if (AmountToDraw > 8) { Rows = 2; }
                if (AmountToDraw > 16) { Rows = 3; }

                // Integer division: 12 entries give 2 rows of 6 columns.
                int ColumnCount = AmountToDraw / Rows;


                int Column = 0;
                int Row = 0;

                float WidthOfGap = 100;
                if (IsForSixDice) { WidthOfGap = 120; }

                float MainY = 300;

                float HeightOfGap = 150;
                float Rs = Rows - 1;
                Rs *= 0.5f;
                // Centres the rows vertically on Y 300: 3 rows give MainY = 300 - 1 * 150 = 150,
                // so rows sit at 150, 300 and 450.
                MainY -= Rs * HeightOfGap;

                numberpops = new List<NumberPopUp>();

                Tick = new GameObject();
                Tick.scale = 2f;
                Tick.DrawRect = Recruitment.Heroes.HeroIcons.staticContainer.GreenTickRectangle;
                // Tick drawn at double scale with an origin that offsets it from the icon's
                // location.
                Tick.DrawOrigin = new Vector2(-13, 20);

                AlreadyHeld = new bool[AmountToDraw];

                for (int i = 0; i < AmountToDraw; i++)
                {
                    bool IsThisHero = true;

                    HeroWeaponIcon hwi = new HeroWeaponIcon(IsThisHero, (HeroInfo.HEROTYPE)travellingSalesmanScheduler.mbox.mbps[i].Index, travellingSalesmanScheduler.mbox.mbps[i].Level, travellingSalesmanScheduler.mbox.mbps[i].Ex);

                    AlreadyHeld[i] = false;
                    // The hero index is checked against herostatuses before lookup; entries beyond
                    // the end stay unticked.
                    if (travellingSalesmanScheduler.mbox.mbps[i].Index < player.herostatusinfo.herostatuses.Length)
                    {
                        if (player.herostatusinfo.herostatuses[travellingSalesmanScheduler.mbox.mbps[i].Index].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound)
                        {
                            AlreadyHeld[i] = true;
                        }
                    }

                    // Centres columns on X 512; with 6 columns and a 120 gap, Column 0 gives 5 -
                    // 2.5 = 2.5, so X 212, and Column 5 gives -2.5, so X 812.
                    float relativerelativeX = (ColumnCount - 1) - ((ColumnCount - 1) * 0.5f + Column);
                    hwi.vLocation.X = 512 - relativerelativeX * WidthOfGap;

                    hwi.vLocation.Y = MainY + (HeightOfGap * Row);

                    icons.Add(hwi);

                    Column++;
                    // When the column count is reached, the next icon starts a new row.
                    if (!(Column < ColumnCount))
                    {
                        Column = 0; Row++;
                    }

                    if (IsForSixDice)
                    {
                        UsingNumberPops=true;
                        // Pop-ups are numbered from one, so slot i shows i + 1.
                        NumberPopUp numpop = new NumberPopUp(i+1);
                        numberpops.Add(numpop);
                    }
                }
            }

            public void GachaCompleteResetAlpha()
            {
                for (int i = 0; i < numberpops.Count; i++)
                {
                    numberpops[i].GachaCompleteResetAlpha();
                    icons[i].GachaCompleteResetAlpha();
                }
            }

            public void SetValue(int Value,bool RollStopped)
            {

                // Value is a slot index; values at or above the icon count are ignored.
                if (Value < icons.Count)
                {
                    numberpops[Value].SetActive(RollStopped);
                    icons[Value].SetActive(RollStopped);

                    // A stopped roll marks the slot held, so the tick shows from then on.
                    if (RollStopped)
                    {
                        AlreadyHeld[Value] = true;
                    }

                }
            }

            public void UpdateDuringDiceRoll(float DeltaTime)
            {
                for (int i = 0; i < numberpops.Count; i++)
                {
                    numberpops[i].UpdateNumberPopUp(DeltaTime);
                    icons[i].UpdateDuringRoll(DeltaTime);
                }
            }

            public void UpdateHeroOrWeaponGrid(float DeltaTime, ref HeroInfo.HEROTYPE ht, Player player, Vector2 Offset)
            {
                for (int i = 0; i < icons.Count; i++)
                {
                    if (UsingNumberPops)
                    {
                        numberpops[i].UpdateNumberPopUp(DeltaTime);
                    }

                    // Each icon reports its own tap; if more than one does in a frame, the last
                    // one overwrites ht and the static rank.
                    if (icons[i].UpdateHeroWeaponIcon(DeltaTime, player, Offset))
                    {
                        if (icons[i].IsHero)
                        {
                            ht = icons[i].herotype;
                            LevelOfLastThingSelected = icons[i].Rank;
                        }
                    }
                }
            }

            public void DrawHeroOrWeaponGrid(SpriteBatch pointspritebatch, Vector2 Offset)
            {
                for (int i = 0; i < icons.Count; i++)
                {
                    if (UsingNumberPops)
                    {
                        numberpops[i].DrawNumberPopUp(icons[i].vLocation + Offset, pointspritebatch);
                    }

                    icons[i].DrawHeroWeaponIcon(pointspritebatch, Offset);

                    if (AlreadyHeld[i])
                    {
                        // The tick is drawn after the icon, so it sits on top of it.
                        Tick.Draw(pointspritebatch, AssetContainer.UISheet, icons[i].vLocation + Offset);
                    }
                }
            }


        }
    }
}
