/*
 * A small status icon cut from SpriteSheet2 and drawn centred at three times its 17×17 source
 * size. It shows a flag, a barricade, or a sword whenever neither a flag nor a barricade is
 * requested.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.LandS
{
    class FlagOrSword: GameObject
    {
        public FlagOrSword(bool IsFlag, bool IsBarricade, bool isSword,bool LandBattleIsAvailable_FromTimeCheck_FlagIsNotDim)
        {
            if (IsFlag)
                base.DrawRect = new Microsoft.Xna.Framework.Rectangle(442, 33, 17, 17);
            else if (IsBarricade)
                base.DrawRect = new Microsoft.Xna.Framework.Rectangle(845, 0, 17, 17);
            else
                base.DrawRect = new Microsoft.Xna.Framework.Rectangle(863, 0, 17, 17);

            // Only flags dim: they turn grey at 0.4 with alpha 0.7 when the land battle is
            // unavailable, while barricades and swords keep full colour.
            if (IsFlag==true && LandBattleIsAvailable_FromTimeCheck_FlagIsNotDim==false)
            {
                SetAllColours(0.4f, 0.4f, 0.4f);
                this.SetAlpha(0.7f);
            }

            base.SetDrawOriginToCentre();
            scale = 3f;
        }

        public void DrawFlagOrSword(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset);
        }
    }
}
