/*
 * Builds the hero's name, specials and description as a vertical stack and scrolls it with a
 * HeroWeaponDragController. SelectNewHero recreates all three parts plus a new drag controller
 * sized to their combined height, so changing hero replaces the old scroll state. Update animates
 * the parts and feeds touch input to the controller, and Draw stacks the parts by their heights,
 * adding the drag offset to each. The static TopOfTextPosition is read by other views to place
 * elements relative to the text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons;
using FendeMex.HeroInfo;
namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView
{
    class HeroTextManager
    {

        HeroTextBits.HeroName heroname;
         HeroTextBits.HeroTextDescription herodescription;
         HeroTextBits.HeroSpecials herospecials;
         float BaseY;
        internal static float TopOfTextPosition;

        public HeroWeaponDragController herotextdragcontroller;
        float FullHeightOfBox;
        public HeroTextManager(HEROTYPE herotype, Player player, float _FullHeightOfBox, Vector2 _TopLeft, Vector2 _SizeOfZone)
        {
            // FullHeightOfBox and BaseY must be set before SelectNewHero below, which reads both.
            this.FullHeightOfBox = _FullHeightOfBox;
            // BaseY is the screen Y of the top of the floor.
            BaseY = SEngine.Sengine.ReferenceScreenRes.Y - (SceneData.FloorHeight * SceneData.PixelScale);
            SelectNewHero(herotype, player, 0f);





            // Computed here only while still 0; HeroDetailViewManager also calls SetTopPosition
            // directly.
            if (TopOfTextPosition == 0)
            {
                SetTopPosition();
            }
        }

        internal static void SetTopPosition()
        {
            // Example: a reference height of 1080, a floor height of 40 at pixel scale 3 and a
            // ratio multiplier of 1 give 1080 - 120 - 400 = 560.
            TopOfTextPosition = SEngine.Sengine.ReferenceScreenRes.Y - (SceneData.FloorHeight * SceneData.PixelScale);
            TopOfTextPosition += -400f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
        }
        public void SelectNewHero(HEROTYPE herotype, Player player, float ExtraFromButtonsForDetailView)
        {
            heroname = new HeroTextBits.HeroName(herotype, player, BaseY + ExtraFromButtonsForDetailView);
            // Each part starts below the ones before it: the specials at BaseY plus the name's
            // height, the description below both, and all shifted by the extra height from the
            // buttons.
            herospecials = new HeroTextBits.HeroSpecials(herotype, player, BaseY + heroname.Height + ExtraFromButtonsForDetailView);
            herodescription = new HeroTextBits.HeroTextDescription(herotype, player, BaseY + herospecials.Height + heroname.Height + ExtraFromButtonsForDetailView);

            float Height = heroname.GetHeight().Y;
            Height += herospecials.GetHeight().Y;
            Height += herodescription.GetHeight().Y;
            // The scroll content height is the three parts plus 300 ratio-scaled units and the
            // buttons' ExtraYForText, measured against FullHeightOfBox.
            Height += 300f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            this.herotextdragcontroller = new HeroWeaponDragController(FullHeightOfBox, Height+
                FendeMex.TownMenu.Recruitment.Heroes.HeroButtons.HeroSelectButtonManager.ExtraYForText,
                new Vector2(0, 200), new Vector2((200), 700), 0f, false);
        }


        public void UpdateHeroTextManager(float DeltaTIme, Player player, Vector2 Offset)
        {
            heroname.UpdateHeroNames(DeltaTIme);
            herodescription.UpdateHeroTextDescription(DeltaTIme);
            herospecials.UpdateHeroSpecials(DeltaTIme);
            if (FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial ==
                 FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                // Do nothing, dragging is locked during this tutorial step.
            }
            else
            {
                herotextdragcontroller.UpdateHeroWeaponDragController(player.player.touchinput, Vector2.Zero, false, false);
            }

        }

        public void DrawHeroTextManager(SpriteBatch pointspritebatch, Vector2 Offset, Vector2 ExtraHeightOffset)
        {
            // The name takes the drag offset and the extra height as separate arguments, while the
            // specials and the description get them added into their position.
            heroname.DrawHeroName(Offset, pointspritebatch, herotextdragcontroller.CurrentOffset, ExtraHeightOffset);

            // Offset grows by each part's height, so the next part is drawn beneath it.
            Offset += heroname.GetHeight();
            herospecials.DrawHeroSpecials(Offset + ExtraHeightOffset + herotextdragcontroller.CurrentOffset, pointspritebatch);
            Offset += herospecials.GetHeight();

            herodescription.DrawHeroTextDescription(Offset + ExtraHeightOffset + herotextdragcontroller.CurrentOffset,
                pointspritebatch);
        }
    }
}
