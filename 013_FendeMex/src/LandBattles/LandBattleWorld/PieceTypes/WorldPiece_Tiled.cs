/*
 * A world piece drawn as a horizontally repeating tile instead of a single sprite placed at a
 * distance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World;
using FendeMex.LandBattles.LandBattleEnvironmentData;

namespace FendeMex.LandBattles.LandBattleWorld.PieceTypes
{
    class WorldPiece_Tiled : WorldPieceBase
    {
        /// <summary>
        /// Only the scale is used here; position, sprite sheet and origin are set afterwards
        /// through SetUpNewPiece by the layer manager.
        /// </summary>
        public WorldPiece_Tiled(float _HorizonHeight, float _Scale, LayerGetterBase datagetter, int PieceClass) : base(_Scale)
        {

        }

        public override void DrawWorldPieceBase(SpriteBatch pointspritebatch)
        {
            // Tiles the sprite sheet that SetUpNewPiece assigned.
            WorldOffsetTileDrawObject(pointspritebatch, SpriteSheetToDrawWith, false, false, false);
        }
    }
}
