using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.LandBattleEnvironmentData.Ground
{
    /// <summary>
    /// Supplies the ground strip of a land battle: one tile per ground type, repeated across the
    /// view by the tiled layer.
    /// </summary>
    class LandBattleGroundGetter : LayerGetterBase
    {
        public override void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
        {
            Clr = Vector3.One;
            worldlayertype = WorldLayerBehaviourType.Ground_NoDistanceTiled;
        }

        public override Rectangle GetLayerItem(int _groundtype, ref Texture2D DrawSheet, ref Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            // The ground tiles lie side by side on the bottom row of the landBattle sheet, 64x32
            // each, in the order of LandBattleGround. Tiles join edge to edge, so there is no gap.
            DrawSheet = AssetContainer.landBattle;
            MinGap = 0;
            MaxInt = 0;
            DrawOrigin = Vector2.Zero;
            return new Rectangle(64 * _groundtype, 992, 64, 32);
        }
    }
}
