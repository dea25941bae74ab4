/*
 * Owns the HeroManager and keeps, in the static previousLocation, the MenuState the hero last
 * moved to. Construction always places the hero at CampFire first. It then jumps straight to the
 * Pier when the last menu state was PierSetUp or Mercenaries. Update and draw calls are passed
 * straight through to the HeroManager.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu;

namespace FendeMex.VikingCharacters
{
    class WorldCharacterManager
    {
        public CharacterManager.Hero.HeroManager heromanager;
        /// <summary>
        /// This static is also written by RecruitGuy. SetNewLocation reads it as the from-location
        /// before overwriting it.
        /// </summary>
        internal static MenuState previousLocation;
        public WorldCharacterManager(Player player)
        {
            heromanager = new HeroManager(player);
            previousLocation = MenuState.CampFire;


            SetNewLocation(MenuState.CampFire, player);

            // special for after battle
            if (FendeMex.TownMenu.menuStateManager.lastmenustate == MenuState.PierSetUp || FendeMex.TownMenu.menuStateManager.lastmenustate == MenuState.Mercenaries)
            {
                // Forces previousLocation to Pier before the move, so HeroManager sees a
                // Pier-to-Pier transition. Copying TargetLocation into vLocation then snaps the
                // hero there without walking.
                previousLocation = MenuState.Pier;
                SetNewLocation(MenuState.Pier, player);

                heromanager.herocharacter.vLocation = heromanager.herocharacter.TargetLocation;
            }

        }//public WorldCharacterManager(Player player)

        public void SetNewLocation(MenuState newlocation, Player player)
        {
            heromanager.SetNewLocation(previousLocation, newlocation, player);

            previousLocation = newlocation;

            // The PierAfterReturnFromBattle state only positions the hero; it is stored as Pier so
            // that the next move starts from Pier.
            if (previousLocation == MenuState.PierAfterReturnFromBattle_UsedForSettingHeroLocationOnly)
            {
                previousLocation = MenuState.Pier;
            }
        }//public void SetNewLocation(MenuState newlocation, Player player)

        public void UpdateWorldCharacterManager(float DeltaTime, Player player)
        {
            heromanager.UpdateHeroManager(DeltaTime, player);


        }//public void UpdateWorldCharacterManager(float DeltaTime, Player player)

        public void DrawWorldCharacterManager(SpriteBatch pointspritebatch)
        {
            heromanager.DrawHeroManager(pointspritebatch);

        }// public void DrawWorldCharacterManager(SpriteBatch pointspritebatch)



    }//class WorldCharacterManager
}//namespace FendeMex.VikingCharacters
