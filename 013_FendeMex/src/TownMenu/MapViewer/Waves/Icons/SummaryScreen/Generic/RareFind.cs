/*
 * One icon in the rare-finds grid, built from a weapon, a hero or a pet. Each constructor picks a
 * sprite sheet and source rectangle, attaches an RFRarityBar, and reads the player's data to
 * decide whether the icon is locked. Locked icons are drawn black at 0.6 alpha. SetLocation places
 * the icon in a five-wide grid, and ACtive decides whether DrawRareFind draws anything.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Weapons;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class RareFind : GameObject
    {
        public bool IsLocked;
        Texture2D texture;

        public bool ACtive;
        RFRarityBar raritybar;

        bool IsPet;

        public RareFind(Weapon weapon, Player player)
        {
            ACtive = true;

            // SetLocation later sets scale to 2, so this value holds only until the grid places
            // the icon.
            scale = 2f * Sengine.ScreenRationReductionMultiplier.Y;

            DrawRect = WeaponData.GetWeaponRect(weapon, false);

            // A reserve count of 0 or more unlocks the weapon; -1 or below locks it.
            if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapon].NumberHeldInReserve > -1)
            {
                IsLocked = false;
            }
            else
            {
                SetLocked();
            }

            texture = AssetContainer.SpriteSheet2;

            raritybar = new RFRarityBar(weapon);
        }

        public RareFind(HEROTYPE hero, Player player, ref HSData hsdata)
        {
            raritybar = new RFRarityBar(hero, ref hsdata);

            texture = AssetContainer.PeopleSheet;

            DrawRect = HeroData.GetHeroPortraitRectangle(hero, ref texture, false);


            // There are three cases: Found_And_Alive is shown normally, NeverBeenFound is locked,
            // and any other state is shown unlocked at half brightness.
            if (player.herostatusinfo.herostatuses[(int)hero].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
            {
                IsLocked = false;
            }
            else if (player.herostatusinfo.herostatuses[(int)hero].Getherocollectedstatus() == HeroCollectedState.NeverBeenFound)
            {
                SetLocked();
            }
            else
            {
                IsLocked = false;
                this.SetAllColours(0.5f, 0.5f, 0.5f);
            }

            ACtive = true;
        }

        public RareFind(Gashapon.PetG.PetGachaData pettype, Player player)
        {
            raritybar = new RFRarityBar(pettype);

            IsPet = true;

            texture = AssetContainer.PeopleSheet;

            // These locals exist only to fill GetPetAnimation's ref parameters; afterwards only
            // the returned rectangle and the possibly replaced texture are kept.
            int x = 0;
            float Timer = 0f;
            Weapon w = Weapon.Atgeir;

            DrawRect = PetData.GetPetAnimation(pettype.pettype, ref x, ref Timer, ref texture, ref w);
            if(player.petinventory.petstatuses[(int)pettype.pettype].GetUnlcoked())
            {
                IsLocked = false;
            }
            else
            {
                SetLocked();
            }

            ACtive = true;
        }

        public RareFind(Pets.InGame.PETTYPE pettoken)
        {
            // Sets only ACtive; the rarity bar stays null, which DrawRareFind checks before
            // drawing it.
            ACtive = true;
        }

        void SetLocked()
        {
            SetAllColours(0f, 0f, 0f);
            SetAlpha(0.6f);
            IsLocked = true;
        }

        /// <summary>
        /// Slot 7 gives column 2, row 1, so (140, 70). Subtracting 70 × 4 × 0.5 = 140 centres the
        /// row of five on 0, giving (0, 70), and the final -30 gives (0, 40).
        /// </summary>
        public void SetLocation(int ID)
        {
            int wHowmanyinRow = 5;

            int x = ID % wHowmanyinRow;
            int y = ID / wHowmanyinRow;

            float Multiplier = 70f;

            vLocation = new Vector2(x * Multiplier, y * 70);

            vLocation.X -= Multiplier * (wHowmanyinRow - 1f) * 0.5f;

            SetDrawOriginToCentre();

            scale = 2f;

            // Pet sprites are drawn at 3 instead of 2.
            if(IsPet == true)
            {
                scale = 3f;
            }

            vLocation.Y -= 30f;
        }

        public void UpdateRareFind()
        {

        }

        public void DrawRareFind(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (ACtive == true)
            {
                Draw(pointspritebatch, texture, Offset);
                if (raritybar != null)
                {
                    raritybar.DrawRFRarityBar(Offset + vLocation, pointspritebatch);
                }
            }
        }
    }
}
