/*
 * Gathers the rare finds for a town and wave: weapons for sea battles, heroes and pets for land
 * battles. Each becomes a RareFind, in the order heroes, weapons, pets. At most 10 stay active,
 * the active ones then get consecutive grid slots, and drawing is handed to each find.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Gashapon.HeroGacha;
using FendeMex.Weapons;
using FendeMex.HeroInfo;
using FendeMex.Pets.InGame;
using HeroGacha = FendeMex.Gashapon.HeroGacha;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class RarefindsGrid
    {
        List<RareFind> rarefinds;

        public RarefindsGrid(int TownID, int Wave, Player player, bool IsLandBattle, ref HSData hsdata)
        {
            List<HEROTYPE> hero = new List<HEROTYPE>();
            List<int> gearsconsidertobeat = new List<int>();
            List<Gashapon.PetG.PetGachaData> Pets = new List<Gashapon.PetG.PetGachaData>();

            rarefinds = new List<RareFind>();
            if (IsLandBattle == false)
            {
                gearsconsidertobeat = WeaponData.GetAllWeaponsForSeaBattleThisTown(TownID, Wave);
            }
            else
            {
                hero = HeroGacha.heroGachaCalculator.GetAllheroesFromThisTown((Game.World.Data.TownName)TownID, Wave);

                Gashapon.PetG.PetCoinGacha petCoinGacha = new Gashapon.PetG.PetCoinGacha();
                Pets = petCoinGacha.Getallpetsthatcanbefoundhere(TownID, Wave, true, player);
            }

            int slotIndex = 0;
            for (int i = 0; i < hero.Count; i++)
            {
                rarefinds.Add(new RareFind(hero[i], player, ref hsdata));
            }

            for (int i = 0; i < gearsconsidertobeat.Count; i++)
            {
                // Weapons arrive as ints and are cast to Weapon here.
                rarefinds.Add(new RareFind((Weapon)gearsconsidertobeat[i], player));
            }

            for (int i = 0; i < Pets.Count; i++)
            {
                rarefinds.Add(new RareFind(Pets[i], player));
            }

            // Trimming first drops unlocked finds from the end, keeping locked ones. Only if more
            // than 10 are still active does the second pass drop any find from the end. For
            // example, with 14 finds and one unlocked, the first pass leaves 13 and the second
            // turns off the last three.
            if (rarefinds.Count > 10)
            {
                int c = rarefinds.Count;

                for (int i = rarefinds.Count - 1; i > -1; i--)
                {
                    if (c > 10 && rarefinds[i].ACtive == true && rarefinds[i].IsLocked == false)
                    {
                        rarefinds[i].ACtive = false;
                        c--;
                    }

                }

                if (c > 10)
                {
                    for (int i = rarefinds.Count - 1; i > -1; i--)
                    {
                        if (c > 10 && rarefinds[i].ACtive == true)
                        {
                            rarefinds[i].ACtive = false;
                            c--;
                        }

                    }
                }
            }

            // Only active finds get slots, so if find 2 was turned off, find 3 takes slot 2 and
            // the grid has no gaps.
            slotIndex = 0;
            for (int i = 0; i < rarefinds.Count; i++)
            {
                if (rarefinds[i].ACtive == true)
                {
                    rarefinds[i].SetLocation(slotIndex); ;
                    slotIndex += 1;
                }
            }
        }

        public void UpdateRarefindsGrid(float DeltaTime)
        {

        }

        public void DrawRarefindsGrid(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < rarefinds.Count; i++)
            {
                // Every find is passed in, and inactive ones draw nothing.
                rarefinds[i].DrawRareFind(pointspritebatch, Offset);
            }
        }
    }
}
