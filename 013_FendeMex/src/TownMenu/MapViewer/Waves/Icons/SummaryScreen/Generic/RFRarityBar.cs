/*
 * Draws a rarity label for a hero, pet or weapon. Each constructor looks up a RarityDropType, and
 * MakeNew turns it into text, a matching colour, a text scale and a position 35 scaled units below
 * the owner.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.HeroGacha;
using FendeMex.HeroInfo;
using FendeMex.Gashapon.PetG;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class RFRarityBar : GameObject
    {
        List<RFPip> pips;

        string TextToWrite;

        RarityDropType raritydrop;

        public RFRarityBar(HEROTYPE hero, ref HSData hsdata)
        {
            // A null HSData is replaced and, through ref, handed back to the caller, so later bars
            // built from the same variable reuse it.
            if(hsdata == null)
            {
                hsdata = new HeroInfo.HSData();
            }

            raritydrop = hsdata.GetHeroRarity(hero);

            MakeNew();
        }

        public RFRarityBar(Gashapon.PetG.PetGachaData petdata)
        {
            raritydrop = PetCoinGacha.GetPetRarity(petdata.pettype);

            MakeNew();
        }

        public RFRarityBar(Weapon weapon)
        {
            raritydrop = WeaponData.GetWeaponRarity(weapon);

            MakeNew();
        }

        void MakeNew()
        {
            TextToWrite = GachaPair.GetRarityDropTypeToString(raritydrop);

            scale = AssetContainer.TextScaleTwo;

            SetAllColours(ColourData.GetRarityColour(raritydrop));

            vLocation.Y = 35f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        public void DrawRFRarityBar(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            // vLocation is added to the Offset, which RareFind passes as its own position.
            TextFunctions.DrawJustifiedText(TextToWrite, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
        }
    }
}
