/*
 * Shows a sprite that pops into view and settles, in either an epic or a normal form.
 * ActivateClashLogo picks the sheet region and target scale and creates the lerper. UpateClashLogo
 * scales the sprite each frame, so it needs ActivateClashLogo to have run first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using FendeMex.Economy;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.LandBattleTutorials;

namespace FendeMex.LandBattles.SpecialAttack.CriticalPowerDisplay
{
    class ClashLogo : GameObject
    {

        PopLerper poplerp;

        float TgtScale;

        public ClashLogo()
        {

        }

        public void ActivateClashLogo(bool IsEpic)
        {
            // A new lerper is built on every activation, so activating again restarts the pop from
            // its beginning.
            poplerp = new SEngine.Lerp.PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0, null);
            if (IsEpic)
            {
                // The epic form uses a larger target scale (6 against 4) and resets the colours to
                // white; the normal form keeps whatever colours were set earlier.
                vLocation = new Vector2(0, 0);
                TgtScale = 6;
                DrawRect = new Rectangle(294, 427, 48, 12);
                this.SetAlpha(0.8f);
                this.SetAllColours(1, 1, 1);
            }
            else
            {
                vLocation = new Vector2(0, 0);
                DrawRect = new Rectangle(294, 440, 50, 12);
                TgtScale = 4;
                this.SetAlpha(0.8f);
                
            }
            this.SetDrawOriginToCentre();
        }

        public void UpateClashLogo(float DeltaTime)
        {
            poplerp.OnUpdate(DeltaTime);
            // Scale follows the lerper; with a target scale of 4, a lerper value of 1.5 gives a
            // scale of 6.
            scale = TgtScale * poplerp.CurrentValue;
        }

    
        public void DrawClashLogo(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
        }
    }
}
