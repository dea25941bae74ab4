/*
 * Draws the checkpoint marker for the sea side: four corner sprites around a small icon, plus a
 * dark box with a localized label when the place is a checkpoint. The corners are static and
 * shared by every instance, so each constructor rewrites their source row, colour and origin, and
 * the icon built last decides what all instances draw. For a checkpoint, UpdateCheckPointIcon
 * waits 0.1 s, then grows the icon's source rectangle outward from its centre one step every 0.04
 * s over eight frames. In the last five of those frames it also pushes the corners apart.
 * DrawCheckPointIcon shows the icon only once growth has begun, and ChainIsBroken greys the icon
 * and corners.
 */
using Localization = SEngine.Localization;
namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SeaS
{
    class CheckPointIcon : SEngine.GameObject
    {
        public SEngine.Text.ParagraphTeletext paragraph;

        SEngine.GameObject whiteboxframe;
        Microsoft.Xna.Framework.Vector2 WhiteBoxvScale;

        Microsoft.Xna.Framework.Vector2 TextOffset;

        bool IsCheckPoint;


        /// <summary>
        /// Created by the first constructor only, then shared by all instances.
        /// </summary>
        static SEngine.GameObject[] corners;

        float AnimTimer;
        float FrameTimer;
        int ExpansionFrame;

        #region Constructors
        public CheckPointIcon(bool ChainIsBroken, bool _IsCheckPoint)
        {
            bool NEwVerso = true; 

            IsCheckPoint = _IsCheckPoint;

            if (corners == null)
            {
                corners = new SEngine.GameObject[4];

                for (int i = 0; i < corners.Length; i++)
                {
                    corners[i] = new SEngine.GameObject();
                    corners[i].scale = 3; 

                    // Source rectangles are 6 by 6 and sit side by side 7 pixels apart from X 563
                    // on row 134; checkpoints switch them to row 141.
                    corners[i].DrawRect = new Microsoft.Xna.Framework.Rectangle(563 + (i * 7), 134, 6, 6);

                    corners[i].SetDrawOriginToCentre();

                   // Same position as the icon's NEwVerso location (-155, 600), so the corners
                   // surround the icon.
                   corners[i].vLocation = new Microsoft.Xna.Framework.Vector2(-140 - 15, 600);
                }
            }
            // IsCheckPoint is assigned before this call because SetOriginForCorners reads it.
            SetOriginForCorners(0);

            if (IsCheckPoint)
            {

                for (int i = 0; i < corners.Length; i++)
                {
                    // Checkpoint corners use row 141 of the sheet; the non-checkpoint reset below
                    // puts shared corners back to row 134.
                    corners[i].DrawRect.Y = 141;
                }

                whiteboxframe = new SEngine.GameObject();
                whiteboxframe.DrawRect = Game1.WHitePixelRect;
                whiteboxframe.SetDrawOriginToCentre();
                whiteboxframe.SetAllColours(GenericUI.ColourData.StandardDarkBGCenter);
                WhiteBoxvScale = new Microsoft.Xna.Framework.Vector2(140, 70);
                whiteboxframe.vLocation = new Microsoft.Xna.Framework.Vector2(20, 0);

                paragraph = new SEngine.Text.ParagraphTeletext(false);


                float fntsze = AssetContainer.TextBoxTextSize;

                // The NEwVerso layout uses TextScaleTwo for the label and narrows the box to 110
                // wide at X 13.
                if (NEwVerso)
                {
                    fntsze = AssetContainer.TextScaleTwo;
                    WhiteBoxvScale = new Microsoft.Xna.Framework.Vector2(110, 70);
                    whiteboxframe.vLocation.X = 13;
                }


                paragraph.SetUpParagraph(Microsoft.Xna.Framework.Vector2.Zero, 0, AssetContainer.RevisedPixelFont, fntsze,
                    SEngine.Localization.Localization.GetText(2076),
                    "XXXXXXXXX",
                    false, false, 2, 1, false, -1);

                // The label is grey when the chain is broken and green otherwise.
                if (ChainIsBroken)
                {
                    paragraph.linemaker.SetAllColours(GenericUI.ColourData.GreyTextColour);
                }
                else
                {
                    paragraph.linemaker.SetAllColours(GenericUI.ColourData.MainGreen);
                }

                paragraph.AutoCompleteParagraph();

                paragraph.linemaker.vLocation = new Microsoft.Xna.Framework.Vector2(50, -50);

                if (NEwVerso)
                {
                    // The label's line sits at (50, 50) in the NEwVerso layout instead of (50,
                    // -50).
                    paragraph.linemaker.vLocation.Y = 50;
                }
            }

            //let it do col
            DrawRect = new Microsoft.Xna.Framework.Rectangle(599, 125, 16, 16);
            // The icon's full source is the 16 by 16 rectangle at (599, 125), the same rectangle
            // the growth animation ends on at frame 8.
            scale = 3;

            this.SetDrawOriginToCentre();

            vLocation = new Microsoft.Xna.Framework.Vector2(-140, 170);

            TextOffset = new Microsoft.Xna.Framework.Vector2(30, -25);

            if (NEwVerso)
            {
                // The NEwVerso location matches the position given to the shared corners.
                vLocation = new Microsoft.Xna.Framework.Vector2(-140 - 15, 600);

                TextOffset = new Microsoft.Xna.Framework.Vector2(30, -20);
            }

            if (ChainIsBroken)
            {
                // A broken chain tints the icon and corners to half grey at 0.7 alpha.
                this.SetAllColours(0.5f, 0.5f, 0.5f);
                this.SetAlpha(0.7f);

                for (int i = 0; i < corners.Length; i++)
                {
                    corners[i].SetAllColours(0.5f, 0.5f, 0.5f);
                    corners[i].SetAlpha(0.7f);
                }
            }
            else
            {
                // Resets the shared corners to white and opaque, because an earlier icon with a
                // broken chain may have left them grey.
                for (int i = 0; i < corners.Length; i++)
                {
                    corners[i].SetAllColours(1f, 1f, 1f);
                    corners[i].SetAlpha(1);
                }
            }

            // Puts the shared corners back on row 134, because an earlier checkpoint icon may have
            // moved them to row 141.
            if (IsCheckPoint == false)
            {
                for (int i = 0; i < corners.Length; i++)
                {
                    corners[i].DrawRect.Y = 134;
                }

            }
        }

        /// <summary>
        /// Sets the corner draw origins within their 6-pixel sprites. A non-checkpoint at expansion
        /// 0 gets (6,6), (0,6), (6,0) and (0,0), placing each corner on its own side. A checkpoint
        /// gets (3,3) for all four, and at expansion 5 it gets (8,8), (-2,8), (8,-2) and (-2,-2),
        /// spreading them apart.
        /// </summary>
        private void SetOriginForCorners(int _Exoansion)
        {
            int checkpointoffset = 0;
            if (IsCheckPoint)
            {
                checkpointoffset = 3;
            }

            corners[0].DrawOrigin = new Microsoft.Xna.Framework.Vector2(6 - checkpointoffset + _Exoansion, 6 - checkpointoffset + _Exoansion);
            corners[1].DrawOrigin = new Microsoft.Xna.Framework.Vector2(checkpointoffset - _Exoansion, 6 - checkpointoffset + _Exoansion);
            corners[2].DrawOrigin = new Microsoft.Xna.Framework.Vector2(6 - checkpointoffset + _Exoansion, checkpointoffset - _Exoansion);
            corners[3].DrawOrigin = new Microsoft.Xna.Framework.Vector2(checkpointoffset - _Exoansion, checkpointoffset - _Exoansion);


        }
        #endregion

        #region Update
        public void UpdateCheckPointIcon(float DeltaTime)
        {
            if (IsCheckPoint)
            {

                // A 0.1 s delay before growth, during which only the corners are drawn.
                if (AnimTimer < 0.1f)
                {
                    AnimTimer += DeltaTime;
                }
                else if (ExpansionFrame < 8)
                {


                    UpdateColours(DeltaTime);

                    FrameTimer += DeltaTime;
                    // Steps once FrameTimer exceeds 0.04 s. The timer is then set to 0, discarding
                    // any leftover time.
                    if (FrameTimer > 0.04f)
                    {
                        ExpansionFrame++;
                        if (ExpansionFrame > 3)
                        {
                            SetOriginForCorners(ExpansionFrame - 3);
                        }

                        FrameTimer = 0;
                        // At frame n the source is a 2n square at (607 - n, 133 - n): frame 3
                        // gives (604, 130, 6, 6) and frame 8 gives (599, 125, 16, 16). The draw
                        // origin is re-centred for each new size.
                        DrawRect = new Microsoft.Xna.Framework.Rectangle(599 + (8 - ExpansionFrame), 125 + (8 - ExpansionFrame),
                            ExpansionFrame * 2, ExpansionFrame * 2);
                        SetDrawOriginToCentre();
                    }
                }

            }

        }



        #endregion

        #region Draw
        public void DrawCheckPointIcon(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            if (IsCheckPoint)
            {
                whiteboxframe.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation + whiteboxframe.vLocation, WhiteBoxvScale);

                paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + vLocation + TextOffset, false);

                // At frame 0 the icon is hidden, so only the box, label and corners appear.
                if (ExpansionFrame > 0)
                {
                    Draw(pointspritebatch, AssetContainer.UISheet, Offset);
                }

                if (ExpansionFrame < 16)
                {
                    for (int i = 0; i < corners.Length; i++)
                    {
                        corners[i].Draw(pointspritebatch, AssetContainer.UISheet, Offset);
                    }
                }
            }
            else
            {
                // Non-checkpoint markers draw only the corners, since no box or paragraph was
                // created for them.
                for (int i = 0; i < corners.Length; i++)
                {
                    corners[i].Draw(pointspritebatch, AssetContainer.UISheet, Offset);
                }
            }


        }
        #endregion


    }
}
