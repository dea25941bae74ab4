using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.LandBattleEnvironmentData.Grass
{
    /// <summary>
    /// Supplies the grass tufts scattered along the front of the ground; the gaps between them come
    /// from the stage layout.
    /// </summary>
    class LandBattleGrasseGetter : LayerGetterBase
    {
        public override void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
        {
            Clr = Vector3.One;
            worldlayertype = WorldLayerBehaviourType.NoDistanceDraw;
        }

        public override Rectangle GetLayerItem(int _grasstype, ref Texture2D DrawSheet, ref Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            // Each grass type has two 32x16 tufts stacked above the ground row, one picked at
            // random per piece.
            DrawSheet = AssetContainer.landBattle;
            var GetRect = new Rectangle(32 * _grasstype, 960 + 16 * Game1.Rnd.Next(0, 2), 32, 16);
            // Bottom-centre origin, so the tuft stands on the ground line.
            DrawOrigin = new Vector2(GetRect.Width / 2, GetRect.Height);
            SetDrawOrigingVertical(ref DrawOrigin, VerticalOffsetMin, VerticalOffsetMax);
            return GetRect;
        }
    }
}
