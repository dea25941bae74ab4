/*
 * Draws a small bobbing, pulsing badge from the UI sheet, chosen by ICONTYPE. One static
 * GameObject and one static oscillator serve every instance, and each instance keeps only its
 * source rectangle. Update advances the shared oscillator and alpha cycle at most once between
 * draws through HasUpdated. Either draw method clears that flag, so many badges on screen still
 * animate at one speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack
{
    class NewWeaponFoundIcon
    {
        /// <summary>
        /// Shared by all instances, so the vLocation written in the constructor belongs to
        /// whichever badge was constructed last.
        /// </summary>
        static SEngine.GameObject NewIcon;
        static bool HasUpdated;

        static SEngine.Objects.DualSinOscillator sinoscilator;

        ICONTYPE icontype;
        Rectangle DrawToThisrectangle;
        Vector2 Position;
 
        public NewWeaponFoundIcon(ICONTYPE icontype)
        {
            if (NewIcon==null)
            {
                NewIcon = new SEngine.GameObject();
                NewIcon.DrawRect = Game1.WHitePixelRect;
                NewIcon.SetDrawOriginToCentre();
                NewIcon.scale = 2;
                sinoscilator = new SEngine.Objects.DualSinOscillator(1, 1, 0, 5);
            }



            // Weapon badges sit at X -46 and the others at X -13. BrokenWeapon and
            // WeaponAboutTobreak share a sprite, as do NewWeapon and NewHero, and BuyBoat and
            // BuySeat, which also sit higher at Y -60. An unlisted ICONTYPE leaves the rectangle
            // empty and the shared location unchanged.
            switch (icontype)
            {
                case ICONTYPE.BrokenWeapon:
                    DrawToThisrectangle = new Rectangle(969, 609, 23, 15);
                    NewIcon.vLocation.X = -46;
                    NewIcon.vLocation.Y = -55;
                     
                    Position = Vector2.Zero;
                    break;
                case ICONTYPE.NewWeapon:
                    DrawToThisrectangle = new Rectangle(987, 762, 30,15);
                    NewIcon.vLocation.X = -46;
                    NewIcon.vLocation.Y = -55;

                    Position = Vector2.Zero;
                    break;
            
                case ICONTYPE.PlusOne:
                    DrawToThisrectangle = new Rectangle(1011, 778, 13, 15);
                    NewIcon.vLocation.X = -46;
                    NewIcon.vLocation.Y = -55;
                    Position = Vector2.Zero;
                    break;

                case ICONTYPE.WeaponAboutTobreak:
                    DrawToThisrectangle = new Rectangle(969, 609, 23, 15);
                    Position = Vector2.Zero;
                    NewIcon.vLocation.X = -46;
                    NewIcon.vLocation.Y = -55;

                    break;

                case ICONTYPE.WeaponCanBeUpgraded:
                    DrawToThisrectangle = new Rectangle(939, 609, 29, 15);
                    Position = Vector2.Zero;
                    NewIcon.vLocation.X = -46;
                    NewIcon.vLocation.Y = -55; 
                    break;

                case ICONTYPE.NewHero:
                    DrawToThisrectangle = new Rectangle(987, 762, 30, 15);
                    NewIcon.vLocation.X = -13;
                    NewIcon.vLocation.Y = -55;

                    Position = Vector2.Zero;
                    break;

                case ICONTYPE.HeroIsReadyToLevelUp:
                    DrawToThisrectangle = new Rectangle(912, 609, 26, 15);
                    NewIcon.vLocation.X = -13;
                    NewIcon.vLocation.Y = -55;



                    Position = Vector2.Zero;
                    break;

                case ICONTYPE.BuyBoat:
                    DrawToThisrectangle = new Rectangle(993, 609, 30, 15);
                    NewIcon.vLocation.X = -13;
                    NewIcon.vLocation.Y = -60;



                    Position = Vector2.Zero;
                    break;

                case ICONTYPE.BuySeat:
                    DrawToThisrectangle = new Rectangle(993, 609, 30, 15);
                    NewIcon.vLocation.X = -13;
                    NewIcon.vLocation.Y = -60;



                    Position = Vector2.Zero;
                    break;
            }

            // Overrides the centred X origin set when the shared object was first created.
            NewIcon.DrawOrigin.X = 7.5f;

            // Resetting here lets the next update run even before any draw has happened.
            HasUpdated = false;

        }

        public void UpdateNewWeaponFoundIcon(float DeltaTime)
        {
            if (!HasUpdated)
            {
                HasUpdated = true;
                sinoscilator.UpdateDualSinOscillator(DeltaTime);

                NewIcon.AlphaCycle(0.25f, 1f, 0.7f);
                NewIcon.UpdateColours(DeltaTime);
            }
        }
        public void DrawNewWeaponFoundIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            HasUpdated = false;

            // The whole vLocation, X included, is multiplied by the screen-ratio Y multiplier, and
            // the oscillator's current offset adds the bob.
            NewIcon.Draw(pointspritebatch, AssetContainer.UISheet, Offset+ sinoscilator.CurrentOffset + NewIcon.vLocation * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y, NewIcon.scale, 0, true, DrawToThisrectangle, NewIcon.fAlpha, NewIcon.GetColour());
        }

        /// <summary>
        /// Like the normal draw, but with a caller-chosen scale and vLocation left unscaled by the
        /// screen ratio.
        /// </summary>
        public void SpecialDrawNewWeaponFoundIcon(SpriteBatch pointspritebatch, Vector2 Offset, float Scale)
        {
            HasUpdated = false;

            NewIcon.Draw(pointspritebatch, AssetContainer.UISheet, Offset + sinoscilator.CurrentOffset + NewIcon.vLocation, Scale ,0, true, DrawToThisrectangle, NewIcon.fAlpha, NewIcon.GetColour());
        }


    }
}
