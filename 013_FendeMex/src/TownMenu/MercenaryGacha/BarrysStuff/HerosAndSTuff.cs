/*
 * Builds a scrollable list of the rare, very rare and ultra rare heroes and weapons that this
 * gacha can give, as six stacked DaldaniaItemSet groups. The constructor fills the static gacha
 * lists, creates the groups in a fixed top-to-bottom order and sums their heights into a scroll
 * limit. Each update applies a springy vertical drag clamped by that limit and advances a
 * horizontal slide. Exit retargets the slide, and drawing stacks the groups with the drag and
 * slide offsets.
 */
using SEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MercenaryGacha.BarrysStuff
{
    class HerosAndSTuff
    {
        /// <summary>
        /// The groups are kept in drawing order, from top to bottom.
        /// </summary>
        List<DaldaniaItemSet> items;
        /// <summary>
        /// Only Y changes here, between -FullHeight_WithSCreenHeightRemoved and 0.
        /// </summary>
        Vector2 DragOffset;
        /// <summary>
        /// This is the total stacked height minus the visible area, and it serves as the lowest
        /// drag bound.
        /// </summary>
        float FullHeight_WithSCreenHeightRemoved = 0;
        LerpHandler_Float lerper;
        public HerosAndSTuff(Player player)
        {
            // Both static lists must be filled before the groups below read them.
            WeaponGachaListt.CreateWeapons();
            HeroGachaList.CreateHeros();

            RarityDropType rareDrop = RarityDropType.Normal;
            HeroGachaList.getHeroFromRareGachaList(RarityDropType.Rare, ref rareDrop);

            items = new List<DaldaniaItemSet>();

            items.Add(new DaldaniaItemSet(HeroGachaList.UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Count, Localization.Localization.GetText(Localization.ID.BlackHand_ItemSetUltraRareAppearHeroes)));
            // Each group starts its Index at 0, so its grid begins at its own top row.
            for (int i = 0; i < HeroGachaList.UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Count; i++)
            {
                items[items.Count-1].AddHeroList(HeroGachaList.UltraRareheroesThatCanBeFoundInTheBlackHandGacha[i], player, i);
            }
            
            items.Add(new DaldaniaItemSet(HeroGachaList.VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Count, Localization.Localization.GetText(Localization.ID.BlackHand_ItemSetVeryRareAppearHeroes)));
            for (int i = 0; i < HeroGachaList.VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Count; i++)
            {
                items[items.Count - 1].AddHeroList(HeroGachaList.VeryRareheroesThatCanBeFoundInTheBlackHandGacha[i], player, i);
            }

            items.Add(new DaldaniaItemSet(HeroGachaList.RareheroesThatCanBeFoundInTheBlackHandGacha.Count, Localization.Localization.GetText(Localization.ID.BlackHand_ItemSetRareAppearHeroes)));
            for (int i = 0; i < HeroGachaList.RareheroesThatCanBeFoundInTheBlackHandGacha.Count; i++)
            {
                items[items.Count - 1].AddHeroList(HeroGachaList.RareheroesThatCanBeFoundInTheBlackHandGacha[i], player, i);
            }

            items.Add(new DaldaniaItemSet(WeaponGachaListt.UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count, Localization.Localization.GetText(Localization.ID.BlackHand_ItemSetUltraRareAppearWeapons)));
            for (int i = 0; i < WeaponGachaListt.UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count; i++)
            {
                items[items.Count - 1].AddWeaponToList(WeaponGachaListt.UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha[i], player, i);
            }
            items.Add(new DaldaniaItemSet(WeaponGachaListt.VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count, Localization.Localization.GetText(Localization.ID.BlackHand_ItemSetVeryRareAppearWeapons)));
            for (int i = 0; i < WeaponGachaListt.VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count; i++)
            {
                items[items.Count - 1].AddWeaponToList(WeaponGachaListt.VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha[i], player, i);
            }
            items.Add(new DaldaniaItemSet(WeaponGachaListt.RareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count, Localization.Localization.GetText(Localization.ID.BlackHand_ItemSetRareAppearWeapons)));
            for (int i = 0; i < WeaponGachaListt.RareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count; i++)
            {
                items[items.Count - 1].AddWeaponToList(WeaponGachaListt.RareWeaopnsThatCanBeFoundInTheBlackHandGacha[i], player, i);
            }

            // Each group adds the same Height plus TextHeight that the draw loop advances by, so
            // the scroll limit matches what is drawn.
            for (int i = 0; i < items.Count; i++)
            {
                FullHeight_WithSCreenHeightRemoved += items[i].Height;
                FullHeight_WithSCreenHeightRemoved += items[i].TextHeight;
            }
            // This subtracts 500 and adds back 50 times the ratio; with ratio 1, a total of 1200
            // leaves 750 of scroll.
            FullHeight_WithSCreenHeightRemoved -= 500 - 50 * Sengine.ScreenRatioUpwardsMultiplier.Y;

            lerper = new LerpHandler_Float();
            // The slide value runs from 1 toward 0, and since the draw call multiplies it by 1024,
            // the list starts 1024 units to the right.
            lerper.SetLerp(true, 1, 0, 3, true);
        }

        public void Exit()
        {
            lerper.SetLerp(false, 1, 1, 3, true);
        }

        public void UpdteHerosAndSTuff(Player player, float DeltaTime)
        {
            // SpringDrag returns a change, which is added to the offset, with
            // -FullHeight_WithSCreenHeightRemoved and 0 passed as the bounds.
            DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100, -FullHeight_WithSCreenHeightRemoved, 0, DragOffset.Y);

            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawHerosAndSTuff()
        {
            // Drawing starts 50 times the ratio down, which matches the 50-times-ratio term in the
            // scroll limit.
            Microsoft.Xna.Framework.Vector2 Pos = new Microsoft.Xna.Framework.Vector2(0, 50 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            for (int i = 0; i < items.Count; i++)
            {
                items[i].DrawDaldaniaItemSet(Pos+DragOffset+ new Microsoft.Xna.Framework.Vector2(lerper.Value * 1024, 0));
                Pos.Y += items[i].Height;
                Pos.Y += items[i].TextHeight;
            }
        }
    }
}
