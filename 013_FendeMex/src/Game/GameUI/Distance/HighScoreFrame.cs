/*
 * Builds a score frame from three white-pixel rectangles stretched by scale vectors: a 70%-opaque
 * black panel 250 by 55, a dark edge bar down its right side and a bar along its bottom. The panel
 * is pushed down, and both bars add the same Y shift so they stay attached. Drawing goes panel
 * first, then the bars over it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using FendeMex.GenericUI;
using FendeMex.TownMenu;

namespace FendeMex.Game.GameUI.Distance
{
    class HighScoreFrame : GameObject
    {
        public Vector2 MainThingScale;
        GameObject MainTransparentBit;
        GameObject SideBar;
        Vector2 SideBarScale;
        Vector2 BottomScale;
        GameObject BottomBar;
        public HighScoreFrame()
        {
            MainThingScale = new Vector2(250, 55);
            MainTransparentBit = new GameObject();
            // The downward shift is 28 times PixelScale times the screen ratio; bars read this Y
            // later, so it must be set first.
            MainTransparentBit.vLocation = new Vector2(0, 28*SceneData.PixelScale*Sengine.ScreenRatioUpwardsMultiplier.Y);
            MainTransparentBit.SetAllColours(0, 0, 0);
            MainTransparentBit.SetAlpha(false, 0, 0.7f, 0.7f);
            MainTransparentBit.DrawRect = Game1.WHitePixelRect;

            SideBar = new GameObject();
            SideBar.SetAllColours(ColourData.StandardDarkerBGEdge.X, ColourData.StandardDarkerBGEdge.Y, ColourData.StandardDarkerBGEdge.Z);
            // X of 249 overlaps the panel's last column by one, and a height of 56 carries the bar
            // to the bottom edge.
            SideBar.vLocation.X= MainThingScale.X-1;
            SideBar.vLocation.Y += MainTransparentBit.vLocation.Y;
            SideBarScale = new Vector2(6, MainThingScale.Y+1);
            SideBar.DrawRect = Game1.WHitePixelRect;

            BottomBar = new GameObject();
            BottomBar.SetAllColours(ColourData.StandardDarkerBGEdge.X, ColourData.StandardDarkerBGEdge.Y, ColourData.StandardDarkerBGEdge.Z);
            // The bottom bar starts at Y 54 plus the panel shift, again overlapping by one.
            BottomBar.vLocation.Y = MainThingScale.Y - 1;
            // Width 255 is 249 plus the side bar's 6, so the bottom bar runs under the side bar's
            // corner.
            BottomScale = new Vector2(MainThingScale.X+5,6*Sengine.ScreenRatioUpwardsMultiplier.Y);
            BottomBar.vLocation.Y += MainTransparentBit.vLocation.Y;

            BottomBar.DrawRect = Game1.WHitePixelRect;
        }

        public void UpdateHighScoreFrame()
        {
        }

        public void DrawHighScoreFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Panel is drawn first so both edge bars cover its border.
            MainTransparentBit.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset,MainThingScale);
            SideBar.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset,SideBarScale);
            BottomBar.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, BottomScale);
        }
    }
}
