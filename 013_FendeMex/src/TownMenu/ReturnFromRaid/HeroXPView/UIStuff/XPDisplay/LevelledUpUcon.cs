/*
 * Shows the weapons-rack "hero ready to level up" icon at the given X and Y 350. It grows in from
 * nothing, because its drawn scale is 6 times a lerp that runs from 0 to 1. Each update advances
 * both that lerp and the icon's own animation, so the update must be called for the icon to
 * appear.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack;


namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay
{
    class LevelledUpUcon:GameObject
    {
        NewWeaponFoundIcon newweaponfoundcomponent_ForLevelUp;
        LerpHandler_Float lerper;
        public LevelledUpUcon(float HeroXPosition)
        {
            lerper = new LerpHandler_Float();
            // Runs from 0 to 1, so the icon starts at zero size.
            lerper.SetLerp(true, 0, 1,1);
            newweaponfoundcomponent_ForLevelUp = new NewWeaponFoundIcon(ICONTYPE.HeroIsReadyToLevelUp);
            vLocation= new Vector2(HeroXPosition, 350);
            scale = 6;
        }

        public void UpdateLevelledUpUcon(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            newweaponfoundcomponent_ForLevelUp.UpdateNewWeaponFoundIcon(DeltaTime);
        }

        public void DrawLevelUpIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Uses the icon's special draw with an explicit scale, so the grow-in lerp controls
            // its size.
            newweaponfoundcomponent_ForLevelUp.SpecialDrawNewWeaponFoundIcon(pointspritebatch, Offset+vLocation, scale*lerper.Value);
        }
    }
}
