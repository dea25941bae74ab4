/*
 * Draws the recruit frame sprite at scale 3, plus a 1-pixel-wide column from the same sheet area
 * stretched sideways. Both share a vertical origin of 19, half the 38-pixel frame height, so they
 * centre on the same line.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.Recruitment.RecruitDetailView
{
    class RecruitFrame : GameObject
    {
        GameObject OtherObj;
        Vector2 vScale;
        public RecruitFrame()
        {
            DrawRect = new Rectangle(937, 778, 73, 38);
            scale = 3;
            DrawOrigin.Y = 19;

            // The 1-pixel column becomes 150 pixels wide; its height follows the frame's scale of
            // 3 adjusted by the screen ratio.
            vScale = new Vector2(150, 3 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            OtherObj = new GameObject();
            OtherObj.DrawRect = new Rectangle(937, 778, 1, 11);
            OtherObj.DrawOrigin.Y = DrawOrigin.Y;
        }

        public void UpdateRecruitFrame()
        {

        }

        public void DrawRecruitFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);

            OtherObj.Draw(pointspritebatch, AssetContainer.UISheet, Offset, vScale);
        }
    }
}
