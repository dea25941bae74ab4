/*
 * Scrolling grass strip drawn under the hero. A 48-pixel-wide window slides right across a
 * 509-pixel-wide source strip, one pixel every 0.03 seconds. Near the end of the strip the window
 * narrows, and a second rectangle is computed and drawn alongside it at vLocation plus
 * heroLocation. Once past the end, the window resets to the start.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy
{
    class GrassManager:GameObject
    {
        Rectangle BaseRect;
        bool DrawSecondary;
        Rectangle Secondaryrect;
        int RectWidth;
        int RectCNTR;
        float MovementTimer;


        public GrassManager(float ParentScale)
        {
            // UsingLittleGrass is always true, so ditch is 0 and ditchheight is 2. The source
            // therefore starts at y 247 and is 19 pixels tall.
            bool UsingLittleGrass = true;
            int ditch = 2;
            int ditchheight = 0;
            if(UsingLittleGrass)
            {
                ditch = 0;
                ditchheight = 2;
            }
            BaseRect = new Rectangle(2,245+ditchheight,509,21-ditchheight);
            RectWidth = 48;
            SetoriginalRectangle();
            SetDrawOriginToCentre();
            DrawOrigin.Y = ditch;

            scale = ParentScale;
        }
        void SetoriginalRectangle()
        {
            RectCNTR = 0;
            DrawRect = new Rectangle(BaseRect.X + RectCNTR, BaseRect.Y, RectWidth, BaseRect.Height);
        }
        public void UpdateGrassManager(float DeltaTime)
        {
            MovementTimer -= DeltaTime;
            if(MovementTimer<0f)
            {
                MovementTimer = 0.03f;
                RectCNTR++;
                DrawRect.X = BaseRect.X + RectCNTR;
                // DrawSecondary is cleared on every step and set again only while the window
                // overhangs the strip's end.
                DrawSecondary = false;
                // The overhang begins past 2 + 509 - 48 = 463. At X 470, R is 7, the main window
                // shrinks to 41 pixels wide, and Secondaryrect starts at 2 - 41 = -39.
                if(DrawRect.X>BaseRect.X+BaseRect.Width-RectWidth)
                {
                    DrawSecondary = true;
                    int R = DrawRect.X - (BaseRect.X + BaseRect.Width - RectWidth);
                    Secondaryrect = new Rectangle(BaseRect.X-(RectWidth-R),DrawRect.Y,RectWidth,DrawRect.Height);


                    DrawRect.Width = RectWidth - R;
                }
                // Once X passes 511, the counter returns to 0 and the full 48-pixel window is
                // restored.
                if(DrawRect.X>BaseRect.X+BaseRect.Width)
                {
                    DrawSecondary = false;
                    SetoriginalRectangle();
                }
            }
        }
        public void DrawGrassManager(SpriteBatch pointspritebatch, Vector2 heroLocation)
        {
            if(DrawSecondary)
            {
                Draw(pointspritebatch, AssetContainer.SpriteSheet, vLocation + heroLocation, scale, 0f, true, Secondaryrect, fAlpha, GetColour());
            }
            Draw(pointspritebatch, AssetContainer.SpriteSheet, heroLocation);
        }
    }
}
