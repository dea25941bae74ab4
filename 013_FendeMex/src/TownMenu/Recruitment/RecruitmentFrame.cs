/*
 * Builds and draws the recruitment room backdrop: a black full-screen rectangle, a back and a
 * front room layer from the UI sheet, and three tab dent tiles. The overlay draws the back layer
 * before its view content and the front layer after it, so that content sits between them. The
 * frame object itself is reused as the black backdrop, so the two draw calls reset its rectangle
 * and colour each time. Both room layers are shifted so the floor line in their texture meets the
 * world floor.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.BoatYard;

namespace FendeMex.TownMenu.Recruitment
{
    class RecruitmentFrame : GameObject
    {
        public GameObject FrontLayerOfRoom;
        public GameObject BackLayerOfRoom;

        Vector2 MainOffsetToAllignTextureWithWorldFloor;
        List<GameObject> TabsDent;

        public RecruitmentFrame ()
        {
            // The vertical shift is the reference screen height minus the scaled floor height. It
            // moves the layers so the texture's floor row lands on the world floor.
            MainOffsetToAllignTextureWithWorldFloor.Y = Sengine.ReferenceScreenRes.Y - SceneData.FloorHeight * SceneData.PixelScale;
            DrawRect = Game1.WHitePixelRect;
            SetAllColours(0, 0, 0);

            FrontLayerOfRoom = new GameObject();
            FrontLayerOfRoom.DrawRect = new Rectangle(520, 511, 342, 256);
            FrontLayerOfRoom.scale = SceneData.PixelScale;
            // Puts the draw origin on the texture's floor row: 256 minus FloorHeight from the top.
            FrontLayerOfRoom.DrawOrigin.Y = FrontLayerOfRoom.DrawRect.Height - SceneData.FloorHeight;

            BackLayerOfRoom = new GameObject();
            BackLayerOfRoom.DrawRect = new Rectangle(520, 768, 342, 256);
            BackLayerOfRoom.scale = SceneData.PixelScale;
            BackLayerOfRoom.DrawOrigin.Y = BackLayerOfRoom.DrawRect.Height - SceneData.FloorHeight;




            TabsDent = new List<GameObject>();
            


            // Three dents are stacked vertically from the same starting height.
            for(int i = 0; i<3; i++)
            {
               

                // This value is the same on every iteration: 57 above the bottom of the reference
                // screen, less 510 scaled by the screen-ratio and ultrawide multipliers.
                float CaveHeight = (Sengine.ReferenceScreenRes.Y - 57) - (510 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);


                GameObject Dent = new GameObject();
                Dent.DrawRect = new Rectangle(415, 120, 70, 59);
                Dent.vLocation.X = 954;
                // Each dent is offset by i times its 59-pixel height, scaled by the frame's scale
                // and the ratio multiplier, plus a 15-pixel gap. For example, i = 2 adds 2 * 59 *
                // scale * multiplier + 30.
                Dent.vLocation.Y += CaveHeight + (((Dent.DrawRect.Height * scale * i * Sengine.ScreenRatioUpwardsMultiplier.Y) + (15 * i)));



                TabsDent.Add(Dent);
            }


            
        }


        public void DrawRecruitmentFrameBackLayer(SpriteBatch pointsopritebatch, Vector2 Offset)
        {
            // Restores the backdrop's rectangle and black colour, which the front layer draw
            // changed on the previous frame.
            DrawRect = Game1.WHitePixelRect;
            SetAllColours(0, 0, 0);
            // The rectangle covers the reference resolution, with its height scaled by the
            // ultrawide multiplier.
            Draw(pointsopritebatch, AssetContainer.SpriteSheet, Offset,Sengine.ReferenceScreenRes*
                new Vector2(1.0f,Sengine.UltraWideSreenDownardsMultiplier)); //Draw rectange background


            // Only the vertical scale gets the ultrawide and screen-ratio multipliers. The
            // horizontal scale stays at the pixel scale.
            BackLayerOfRoom.Draw(pointsopritebatch, AssetContainer.UISheet, Offset + MainOffsetToAllignTextureWithWorldFloor,
                new Vector2(BackLayerOfRoom.scale, BackLayerOfRoom.scale* Sengine.UltraWideSreenDownardsMultiplier* Sengine.ScreenRatioUpwardsMultiplier.Y));



        }

        public void DrawRecruitmentFrameFrontLayer(SpriteBatch pointsopritebatch, Vector2 Offset)
        {
            FrontLayerOfRoom.Draw(pointsopritebatch, AssetContainer.UISheet, Offset + MainOffsetToAllignTextureWithWorldFloor, 
                new Vector2(FrontLayerOfRoom.scale, FrontLayerOfRoom.scale * Sengine.UltraWideSreenDownardsMultiplier * Sengine.ScreenRatioUpwardsMultiplier.Y));




            // This changes the frame's own draw rectangle and colour to white after its use as the
            // backdrop. The back layer draw restores the backdrop's rectangle and colour.
            DrawRect = new Rectangle(0,0, 1024, 1024);
            SetAllColours(1, 1, 1);

            // Dents are drawn with the plain slide offset, not the floor-alignment shift.
            foreach(GameObject DentTile in TabsDent) //Draw Tab Dent
            {
                DentTile.Draw(pointsopritebatch, AssetContainer.UISheetTwo, Offset);
            }
        }
    }
}
