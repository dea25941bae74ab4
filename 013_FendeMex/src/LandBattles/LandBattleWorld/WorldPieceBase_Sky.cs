/*
 * A single sky sprite stretched across the full 1024-wide reference width and kept hanging from
 * the horizon line each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World;
using FendeMex.LandBattles.LandBattleEnvironmentData;

namespace FendeMex.LandBattles.LandBattleWorld
{
    class WorldPieceBase_Sky :WorldPieceBase
    {
        Vector2 VScale;
        float HorizonHeight;
        int VerticalOriginShiftMin_Copy,VerticalOriginShiftMax_Copy;


        public WorldPieceBase_Sky(float _HorizonHeight, float _Scale, LayerGetterBase datagetter, int PieceClass, int _VerticalOriginShiftMin,int _VerticalOriginShiftMax) : base(_Scale)
        {
            int MinGap = 0, MaxGap = 0;
            VerticalOriginShiftMin_Copy = _VerticalOriginShiftMin;
            VerticalOriginShiftMax_Copy = _VerticalOriginShiftMax;
            // The gap bounds the getter writes are discarded; only the rectangle, sprite sheet and
            // origin are kept.
            DrawRect = datagetter.GetLayerItem(PieceClass, ref SpriteSheetToDrawWith, ref DrawOrigin, ref MinGap, ref MaxGap, VerticalOriginShiftMin_Copy, VerticalOriginShiftMax_Copy);
            HorizonHeight = _HorizonHeight;
            // Float division: a width that does not divide 1024 still stretches to the full width, e.g.
            // width 300 gives 3.41.
            VScale = new Vector2(1024f / DrawRect.Width, scale);
            // Centres the origin, then moves its Y to the bottom edge, so the sprite hangs upward
            // from its location.
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
        }

        public override bool UpdateWorldPieceBase(float DeltaTime)
        {
            // Recomputes the horizon's screen position at a fixed distance of 0.1 on every update,
            // then pins X to 512, the middle of the 1024-wide stretch.
            vLocation = SEngine.RenderMath.TranslateWorldOffsetDistanceToScreenSpace(new Vector2(0, HorizonHeight), 0.1f, true, false, 0f, 0f);
            vLocation.X = 1024 / 2;
            return base.UpdateWorldPieceBase(DeltaTime);
        }

        public override void DrawWorldPieceBase(SpriteBatch pointspritebatch)
        {
            // VScale stretches X to the full width; Y keeps the piece's own scale.
            Draw(pointspritebatch, SpriteSheetToDrawWith, Vector2.Zero, VScale);
        }
    }
}
