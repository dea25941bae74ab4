/*
 * Represents one animated pet portrait in the tavern grid. It loads the pet's animation, fits it
 * into a 64-pixel box and draws it inside a hero-style frame. It adds a tick when the pet is
 * equipped and a level label when the pet is unlocked, and locked pets are drawn as dark
 * translucent silhouettes. The grid sets vLocation and calls UpdatePetIcon each frame to animate
 * the icon and test release taps. It calls Select to toggle the frame highlight and SetTick to
 * refresh the equipped tick.
 */
using System;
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
using SEngine.Text;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.TownMenu.PotionTavern.PetUI.PIcon
{
    class PetIcon : AnimatedGameObject
    {
        Texture2D texturetodrawwith;
        bool IsUnlocked;
        public FendeMex.TownMenu.Recruitment.Heroes.HeroIcons.HeroIconFrame heroframe;
        SEngine.Objects.DualSinOscillator oscillator;
        public PETTYPE pettype;

        bool ShowingIsNew;
        FendeMex.TownMenu.MapViewer.Icons.NewRelicReveal newrelicreveal;

        bool ShowingLevel;
        string LvlString;

        public bool SHowingSelectedStatus;
        public FendeMex.TownMenu.Recruitment.Heroes.HeroIcons.HeroSelectedStatus selectedstatusicon;

        public PetIcon(PETTYPE _pettype, Player player)
        {
            pettype = _pettype;
            heroframe = new Recruitment.Heroes.HeroIcons.HeroIconFrame(Recruitment.Heroes.HeroIcons.EVOLUTIONTYPE.None, true);
            // Each icon gets its own random oscillator settings, so icons do not move in step with
            // each other.
            oscillator = new SEngine.Objects.DualSinOscillator(SEngine.MathStuff.getRandomFloat(0.1f, 0.9f, Game1.Rnd), SEngine.MathStuff.getRandomFloat(0.1f, 0.9f, Game1.Rnd),
                SEngine.MathStuff.getRandomFloat(3, 5, Game1.Rnd), SEngine.MathStuff.getRandomFloat(4, 7, Game1.Rnd));

            int NumberOfFrames = 0;
            float AnimationSpeed = 0;
            // Only the rectangle, frame count, speed and texture are used; the weapon value
            // written back is ignored.
            Weapons.Weapon dummy = Weapons.Weapon.Atgeir;
            DrawRect = PetData.GetPetAnimation(pettype, ref NumberOfFrames, ref AnimationSpeed, ref texturetodrawwith, ref dummy);
            SetUpAnimation(DrawRect, NumberOfFrames, false, AnimationSpeed, AnimationSpeed, Game1.Rnd);

            // The larger side is scaled to 64: a 32 by 16 frame gets scale 2, and a 128 by 64
            // frame gets 0.5.
            scale = 64f / (System.Math.Max(DrawRect.Width, DrawRect.Height));

            scale *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;

            SetDrawOriginToCentre();

            IsUnlocked = player.petinventory.petstatuses[(int)pettype].GetUnlcoked();
            // A black tint at 0.8 alpha turns locked pets into silhouettes.
            if (!IsUnlocked)
            {
                SetAllColours(0, 0, 0);
                SetAlpha(0.8f);
            }

            SetTick(player);


            ShowingLevel = false;
            if (IsUnlocked)
            {
                ShowingLevel = true;
                if (player.petinventory.petstatuses[(int)pettype].IsAtMaxLevel())
                {
                    LvlString = "MAX";
                }
                else
                {
                    LvlString = "LVL:" + (player.petinventory.petstatuses[(int)pettype].GetEXPLevel()).ToString();
                }
            }
        }

        public void SetTick(Player player)
        {
            if (player.petinventory.IsThisPetEquipped(pettype))
            {
                // The status icon is created on the first equip and then reused; unequipping only
                // hides it.
                if (selectedstatusicon == null)
                {
                    selectedstatusicon = new FendeMex.TownMenu.Recruitment.Heroes.HeroIcons.HeroSelectedStatus(true);
                }
                SHowingSelectedStatus = true;
                selectedstatusicon.ShowingSinglePlayer = true;
                selectedstatusicon.ShowingMultiPlayer = false;
            }
            else
            {
                SHowingSelectedStatus = false;
            }
        }

        public void Select(bool _Selected)
        {
            if (_Selected)
            {
                heroframe.Select();
            }
            else
            {
                heroframe.Deselect();
            }
        }

        public bool UpdatePetIcon(float DeltaTime, Player player, Vector2 Offset)
        {
            bool HasBeenTapped = false;

            UpdateAnimation(DeltaTime);
            heroframe.UpdateHeroIconFrame(DeltaTime);

            // Taps are ignored while the overlay is sliding, that is, whenever Offset is not zero.
            if (Offset == Vector2.Zero)
            {
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
                {
                    // The hit test uses the frame's size rather than the pet sprite's, with the
                    // height scaled by the screen ratio, around the icon's location.
                    if (MathStuff.CheckPointCollision(true, vLocation, heroframe.scale, heroframe.DrawRect.Width, heroframe.DrawRect.Height * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y,
                        player.player.touchinput.ReleaseTapArray[0]))
                    {
                        HasBeenTapped = true;
                    }
                }
            }

            oscillator.UpdateDualSinOscillator(DeltaTime);
            return HasBeenTapped;
        }

        public void DrawPetIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            heroframe.DrawHeroIconFrame(pointspritebatch, Offset + vLocation);
            // Only the sprite gets the oscillator offset, so it bobs while the frame stays still.
            Draw(pointspritebatch, texturetodrawwith, Offset + oscillator.CurrentOffset);

            if (SHowingSelectedStatus)
            {
                selectedstatusicon.DrawHeroSelectedStatus(pointspritebatch, Offset + vLocation + heroframe.vLocation);
            }

            if (ShowingLevel)
            {
                // The level text is placed 43 units left of and above the icon's location, with
                // the same multipliers applied as for the icon's scale.
                SEngine.TextFunctions.DrawTextWithDropShadow(LvlString, 2 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                new Vector2(-43 * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                -43 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y * SEngine.Sengine.UltraWideSreenDownardsMultiplier) + Offset + vLocation, Color.White, 0.6f,
                AssetContainer.RevisedPixelFont, pointspritebatch);
            }

        }
    }
}
