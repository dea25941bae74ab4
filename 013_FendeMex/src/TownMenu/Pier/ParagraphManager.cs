/*
 * Shows a teletext paragraph pinned to a fixed world position, advancing the text and converting
 * that position to screen space on each update, so drawing before the first update uses a zero
 * position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Text;

namespace FendeMex.TownMenu.Pier
{
    class ParagraphManager
    {
        public ParagraphTeletext Tempparagraph;
        Vector2 WorldPosition;
        public Vector2 TarnslatedWorldPosition;

        public ParagraphManager(string TextToSay, Vector2 WorldPos)
        {
            WorldPosition = WorldPos;
            Tempparagraph = new ParagraphTeletext(false);
            // The paragraph is laid out at the origin. Its on-screen placement comes only from the
            // translated position passed at draw time.
            Tempparagraph.SetUpParagraph(new Vector2(0, 0), 0, AssetContainer.GameFont, 2, TextToSay, "XXXXXXXXXXXXXXXXXXXXXXXXXX", false);
        }
        public void UpdateParagraphManager(float DeltaTime)
        {
            Tempparagraph.UpdateParagraphTeleText(DeltaTime);
            // Recomputed each frame so the text follows changes to the world-to-screen mapping.
            TarnslatedWorldPosition = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(WorldPosition);
        }
        public void DrawParagraphManager(SpriteBatch pointspritebatch)
        {
            Tempparagraph.DrawParagraphTeletext(AssetContainer.GameFont, pointspritebatch, TarnslatedWorldPosition, false);
        }
    }
}
