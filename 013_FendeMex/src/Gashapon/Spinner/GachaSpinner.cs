/*
 * Animates a gacha prize image that cycles through random candidate pictures every 0.066 seconds
 * until ForceStop settles it on the prize, and also provides the particle burst used at the
 * reveal. ObjectSetter reads the drawn prize from GachaGen in its constructor, GetRectangle picks
 * the sprite rectangle for each frame according to the category, and DrawObjectSetter chooses
 * which texture or helper object draws it. Land battle prizes go through the static
 * LandBattleRectangleGetter, whose flags and scale this class sets. RevealParticles keeps 40
 * particles, which are updated and drawn only after StartExplosion has been called.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.LootUsage;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using FendeMex.Audio;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using FendeMex.Pets.InGame;
using FendeMex.Pets.InGame.PetDataStuff;
using FendeMex.TownMenu;
using SEngine.Particles;
using FendeMex.GenericUI.UIData;
using SEngine.Objects;
using FendeMex.Gashapon.GachaRevealScreen.Spinner;

namespace FendeMex.Gashapon.Spinner
{
    class ObjectSetter : GameObject
    {
        /// <summary>
        /// Enum index of the prize in its category; GetRectangle jumps to it for the final
        /// rectangle.
        /// </summary>
        int ItemToBeWon;
        float Timer;
        static float FrameTime = 0.066f;
        GashaponCategories Gachacategory;
        /// <summary>
        /// Index shown on the previous cycle frame; each new frame draws a different one.
        /// </summary>
        int PreviousRandomIndex;
        bool HasStoppedCycling;
        /// <summary>
        /// Set when a recruit draw carries a weapon, so cycling uses weapon icons from
        /// SpriteSheet2.
        /// </summary>
        bool OverrideRecruitWithWeapon;
        bool UseInternalTexture;
        Texture2D UseThisTexture;
        //GashaponCategories.PC
        HackSilver hacksilver;
        HeroSoulSpinner herosoulspinner;
        bool IsHeroSoul;
        bool soulactive;
        AnimatedGameObject Pet;


        /// <summary>
        /// The if chain stores the prize index. The PVP check after the chain then overwrites, with
        /// the pvp drop, the loot index the chain gave PVPBattle.
        /// </summary>
        public ObjectSetter(GashaponCategories category, GashaponCalculator.GachaGen gachagen)
        {
            HasStoppedCycling = false;
            Gachacategory = category;
            SetAllColours(0f, 0, 0);
            SetAlpha(false, 0f, 0.7f, 0.7f);
            scale = FendeMex.TownMenu.SceneData.PixelScale;
            
            if (category == GashaponCategories.Gold)
            {
                //money drop

                ItemToBeWon = (int)gachagen.moneydroptype;
            }
            else if (category == GashaponCategories.LootDrop || category == GashaponCategories.PVPBattle)
            {

                ItemToBeWon = (int)gachagen.loottypedrop;
            }
            else if (category == GashaponCategories.Recruits)
            {
                SetRecruits(gachagen);
            }
            else if (category == GashaponCategories.PC)
            {
                //pysilv drop
                hacksilver = new HackSilver(scale);
            }
            else if (category == GashaponCategories.LandBattle_HeroeAndPets)
            {
                // The three static flags are cleared first, so only the branch taken below leaves
                // one set; recruits win over a hero, and a hero wins over a pet.
                LandBattleRectangleGetter.PlayerGotHero = false;
                LandBattleRectangleGetter.PlayerGotPetToken = false;
                LandBattleRectangleGetter.PlayerGotRecruits = false;

                if (gachagen.RecruitCount > 0)
                {
                    gachagen.GiveWeapon = false;
                    SetRecruits(gachagen);
                    LandBattleRectangleGetter.PlayerGotRecruits = true;
                }
                else if (gachagen.herofound != HEROTYPE.None)
                {
                    ItemToBeWon = (int)gachagen.herofound;
                    LandBattleRectangleGetter.PlayerGotHero = true;

                    if (gachagen.HeroIsHeroStone)
                    {
                        herosoulspinner = new HeroSoulSpinner(gachagen.Souls, true);
                        IsHeroSoul = true;
                    }
                }
                else
                {
                    ItemToBeWon = (int)gachagen.pettypefound;
                    LandBattleRectangleGetter.PlayerGotPetToken = true;
                }

                // Receives scale by ref, so the land battle getter may change this object's scale.
                LandBattleRectangleGetter.SetUpLandBattleRectangleGetter(gachagen.GetLandBattleSpecialIndex(), ref scale);
            }

            if (category == GashaponCategories.PVPBattle)
            {

                ItemToBeWon = (int)gachagen.pvpdrop;
            }
        
        }

        private void SetRecruits(GashaponCalculator.GachaGen gachagen)
        {
            ItemToBeWon = (int)gachagen.recruitdrop;

            if (gachagen.GiveWeapon)
            {
                ItemToBeWon = (int)gachagen.FoundWeapon;
                OverrideRecruitWithWeapon = true;
            }
        }

        /// <summary>
        /// Stops cycling, turns the colours to white and calls GetRectangle with the final flag, so
        /// the prize image replaces the random one. GetRectangle first raises scale to at least
        /// PixelScale, and IAP use then multiplies it by 1.5; a scale of 4, for example, becomes 6.
        /// </summary>
        public void ForceStop(bool isForIAP = false)
        {
            //access var to stop cycling of frames
            HasStoppedCycling = true;
            
            //flash whit
            SetColours(true, 0, 0, 0, 0, 1, 1, 1);
            SetAllColours(1f, 1, 1);
            
            //actually set right
            GetRectangle(true);

            //usuall for iap imagery, not gacha
            if (isForIAP)
            {
                scale *= 1.5f;
                if (hacksilver != null)
                {
                    hacksilver.SetScale(hacksilver.scale * 1.5f);
                }
            }


            // A hero stone starts the soul spinner transition here; the spinner is updated only
            // after cycling has stopped.
            if (IsHeroSoul)
            {
                soulactive = true;
                herosoulspinner.StartTransition();
            }
        }

        #region update and draw
        /// <summary>
        /// ActivateNow is handled before the timer, so the prize image is set on the same frame as
        /// the activation.
        /// </summary>
        public void UpdateObjectSetter(float DeltaTime, bool ActivateNow)
        {

            if (Pet != null)
            {
                Pet.UpdateAnimation(DeltaTime);
            }

            
            if (ActivateNow)
            {
                ForceStop(false);
            }

            if (!HasStoppedCycling)
            {
                Timer += DeltaTime;
                // The picture changes at most once per update. With DeltaTime 0.2 the timer
                // reaches 0.2, and subtracting 0.066 leaves 0.134, which is still over FrameTime,
                // so the timer resets to 0.
                if (Timer > FrameTime)
                {
                    Timer -= FrameTime;
                    if (Timer > FrameTime)
                    {
                        Timer = 0f;
                    }
                    GetRectangle();
                }
            }
            else
            {
                UpdateColours(DeltaTime);
                
                if (IsHeroSoul)
                {
                    // On each update where the soul spinner reports true, the item sprite begins a
                    // new alpha transition.
                    bool s = herosoulspinner.UpdateHeroSoulSpinner(DeltaTime);
                    if (s)
                    {
                        SetAlpha(true, 0.5f, 1f, 0f);
                    }
                }
            }

            if (hacksilver != null)
            {
                hacksilver.UpdateHackSilver(DeltaTime);
            }



        }

        /// <summary>
        /// Only one texture path is used, checked in this order: silver helper, animated pet,
        /// internal texture, weapon sheet for recruit weapons, the land battle getter's texture,
        /// then the UI sheet. The soul spinner draws on top when present.
        /// </summary>
        public void DrawObjectSetter(SpriteBatch pointspritebatch, Vector2 ParentMiniFramePosition)
        {
            if (hacksilver != null)
            {
                hacksilver.DrawHackSilver(pointspritebatch, ParentMiniFramePosition);
            }
            else if (Pet != null)
            {
                // Bobs the pet vertically by FlashingAlpha.Medium.fAlpha × 8 − 4, for example −4
                // at alpha 0 and +4 at alpha 1.
                Pet.Draw(pointspritebatch, UseThisTexture, ParentMiniFramePosition + new Vector2(0, FlashingAlpha.Medium.fAlpha * 8 - 4));

            }
            else if (UseInternalTexture)
            {
                Draw(pointspritebatch, UseThisTexture, ParentMiniFramePosition);
            }
            else if (OverrideRecruitWithWeapon)
            {
                Draw(pointspritebatch, AssetContainer.SpriteSheet2, ParentMiniFramePosition);
            }
            else if (Gachacategory == GashaponCategories.LandBattle_HeroeAndPets)
            {
                Draw(pointspritebatch, LandBattleRectangleGetter.CurrentTexture, ParentMiniFramePosition);
            }
            else
            {
                Draw(pointspritebatch, AssetContainer.UISheet, ParentMiniFramePosition);
            }

            if (IsHeroSoul)
            {
                herosoulspinner.DrawHeroSoulSpinner(pointspritebatch, ParentMiniFramePosition);
            }
        }
        #endregion





        /// <summary>
        /// Raises scale to at least PixelScale, then sets DrawRect for one frame. Each random case
        /// loops until it draws an index different from the last one, so consecutive frames never
        /// repeat; the final call then replaces that index with ItemToBeWon.
        /// </summary>
        private void GetRectangle(bool ForceToFinalRectangle = false)
        {
            //use for the cycling and the final rectangle


            if (scale < SceneData.PixelScale)
            {
                scale = SceneData.PixelScale;
            } 




            //get the rect from appropriate class/calculator
            switch (Gachacategory)
            {

                case GashaponCategories.Gold:
                    //money drop
                    int m = PreviousRandomIndex;
                    // Next(0, 4) yields 0 to 3, the gold drop indices cycled through.
                    while (m == PreviousRandomIndex)
                    {
                        PreviousRandomIndex = Game1.Rnd.Next(0, 4);
                    }

                    if (ForceToFinalRectangle)
                    {
                        PreviousRandomIndex = ItemToBeWon;
                    }
                    DrawRect = GashaponData.GetDrawRectForGoldDrop((MoneyDrop)PreviousRandomIndex);

                    SetDrawOriginToCentre();
                    break;

                case GashaponCategories.LootDrop:
                    //Loot drop

                    int l = PreviousRandomIndex;
                    while (l == PreviousRandomIndex)
                    {
                        PreviousRandomIndex = Game1.Rnd.Next(0, 4);
                    }
                    if (ForceToFinalRectangle)
                    {
                        PreviousRandomIndex = ItemToBeWon;
                    }
                    // A pet loot index builds a fresh wolf animation with its own texture each
                    // time it comes up. Any other index drops the pet, so the loot sheet rectangle
                    // is drawn.
                    if (PreviousRandomIndex == (int)LootType.Pet)
                    {
                        //special
                        UseInternalTexture = true;
                        Weapon w0 = Weapon.Atgeir; int frames0 = 0; float frametime0 = 0f;
                        DrawRect = PetData.GetPetAnimation(PETTYPE.Wolf, ref frames0, ref frametime0, ref UseThisTexture, ref w0);
                        Pet = new AnimatedGameObject();
                        Pet.SetUpAnimation(DrawRect, frames0, true, frametime0, frametime0, Game1.Rnd, false);
                        Pet.SetDrawOriginToCentre();
                        Pet.scale = 2f;
                    }
                    else
                    {
                        UseInternalTexture = false;
                        Pet = null;
                        DrawRect = GashaponData.GetDrawRectForGashapon((LootType)PreviousRandomIndex);
                    }

                    SetDrawOriginToCentre();

                    break;
                
                case GashaponCategories.Recruits:
                    int r = PreviousRandomIndex;
                    while (r == PreviousRandomIndex)
                    {
                        // Weapon cycling draws indices 0 to 31, and recruit cycling draws 0 to 3.
                        if (OverrideRecruitWithWeapon)
                        {
                            PreviousRandomIndex = Game1.Rnd.Next(0, 32);
                        }
                        else
                        {
                            PreviousRandomIndex = Game1.Rnd.Next(0, 4);
                        }
                    }

                    if (ForceToFinalRectangle)
                    {
                        PreviousRandomIndex = ItemToBeWon;
                    }

                    if (!OverrideRecruitWithWeapon)
                    {
                        DrawRect = GashaponData.GetDrawRectForRecruit((RecruitDrop)PreviousRandomIndex);
                    }
                    else
                    {
                        DrawRect = WeaponData.GetWeaponRect((Weapon)PreviousRandomIndex);
                    }
                    SetDrawOriginToCentre();
                    break;
                
                case GashaponCategories.PVPBattle:
                    //PVP drop
                    int p = PreviousRandomIndex;
                    while (p == PreviousRandomIndex)
                    {
                        PreviousRandomIndex = Game1.Rnd.Next(0, 5);
                    }
                    if (ForceToFinalRectangle)
                    {
                        PreviousRandomIndex = ItemToBeWon;
                    }
                    DrawRect = GashaponData.GetDrawRectForPVPDrop((PVPDrop)PreviousRandomIndex);

                    SetDrawOriginToCentre();
                	break;

                // The silver helper draws this category, so DrawRect is only set to a 1×1
                // rectangle.
                case GashaponCategories.PC:
                    //pyssilv drop
                    DrawRect = new Rectangle(0, 0, 1, 1);
                    break;
                
                case GashaponCategories.LandBattle_HeroeAndPets:
                    // The getter tracks its own index through PreviousRandomIndex and may also
                    // adjust scale.
                    DrawRect = LandBattleRectangleGetter.GetLatestLandBattleRectangle(ref PreviousRandomIndex, ForceToFinalRectangle, ref scale);
                    SetDrawOriginToCentre();
                    break;
            }




        }
    }




    /// <summary>
    /// Holds a fixed pool of 40 white-pixel particles, which StartExplosion respawns together.
    /// </summary>
    class RevealParticles
    {
        List<ExplodingThing> explodingthings;
        bool HasExploded;

        public RevealParticles()
        {
            explodingthings = new List<ExplodingThing>();

            for (int i = 0; i < 40; i++)
            {

                ExplodingThing ex = new ExplodingThing(Game1.WHitePixelRect, Game1.Rnd, false, 0f, 0);
                explodingthings.Add(ex);

            }
        }

        /// <summary>
        /// Respawns every particle at Location with random warm colours: red 150–199, green 120–159
        /// and blue 30–64 out of 255, since Next excludes its upper bound.
        /// </summary>
        public void StartExplosion(Vector2 Location)
        {
            HasExploded = true;
            Vector2 ty = new Vector2(0, 1);

            foreach (ExplodingThing b in explodingthings)
            {

                b.SpawnExplodingShit(Location, ty, Game1.Rnd, 2f, 10f, 200f, 1100f, 300f, -100, 100, -100, 100);
                b.SetColours(false, .5f, 1f, 1f, 
                     1f, Game1.Rnd.Next(150, 200) / 255f, Game1.Rnd.Next(120, 160) / 255f, Game1.Rnd.Next(30, 65) / 255f);

            }
        }



        /// <summary>
        /// Particles stay idle until the first StartExplosion; after that they update on every
        /// call.
        /// </summary>
        public void Updateexplodingthings(float DeltaTime)
        {
            if (HasExploded)
            {
                foreach (ExplodingThing b in explodingthings)
                {

                    b.updateExplodingShit(DeltaTime);


                }
            }
        }

        public void DrawExplodingThings(SpriteBatch pointspritebatch)
        {

            if (HasExploded)
            {
                foreach (ExplodingThing b in explodingthings)
                {

                    b.DrawExplodingThing(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero);


                }
            }
        }
    }
}
