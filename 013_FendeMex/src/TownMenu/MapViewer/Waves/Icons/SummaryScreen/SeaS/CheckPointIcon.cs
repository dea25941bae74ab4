namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SeaS
using Localization = SEngine.Localization;
{
using Localization = SEngine.Localization;
    /// <summary>
using Localization = SEngine.Localization;
    /// Sea side checkpoint marker: four shared corner sprites, plus, for checkpoints, a label box
using Localization = SEngine.Localization;
    /// and an icon that grows frame by frame.
using Localization = SEngine.Localization;
    /// </summary>
using Localization = SEngine.Localization;
    class CheckPointIcon : SEngine.GameObject
using Localization = SEngine.Localization;
    {
using Localization = SEngine.Localization;
        public SEngine.Text.ParagraphTeletext paragraph;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        SEngine.GameObject whiteboxframe;
using Localization = SEngine.Localization;
        Microsoft.Xna.Framework.Vector2 WhiteBoxvScale;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        Microsoft.Xna.Framework.Vector2 TextOffset;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        bool IsCheckPoint;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        /// <summary>
using Localization = SEngine.Localization;
        /// Static and shared by every instance: each constructor recolours and moves the same four
using Localization = SEngine.Localization;
        /// corners, so the most recently built icon decides how they look.
using Localization = SEngine.Localization;
        /// </summary>
using Localization = SEngine.Localization;
        static SEngine.GameObject[] corners;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        float AnimTimer;
using Localization = SEngine.Localization;
        float FrameTimer;
using Localization = SEngine.Localization;
        int ExpansionFrame;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #region Constructors
using Localization = SEngine.Localization;
        public CheckPointIcon(bool ChainIsBroken, bool _IsCheckPoint)
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;
            // Always true, so the older layout values are always overwritten.
using Localization = SEngine.Localization;
            bool NEwVerso = true; 
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            IsCheckPoint = _IsCheckPoint;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            if (corners == null)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                corners = new SEngine.GameObject[4];
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                for (int i = 0; i < corners.Length; i++)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    corners[i] = new SEngine.GameObject();
using Localization = SEngine.Localization;
                    corners[i].scale = 3; 
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    // Corner i reads sprite x 563 + 7i, giving 563, 570, 577, 584.
using Localization = SEngine.Localization;
                    corners[i].DrawRect = new Microsoft.Xna.Framework.Rectangle(563 + (i * 7), 134, 6, 6);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    corners[i].SetDrawOriginToCentre();
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                   corners[i].vLocation = new Microsoft.Xna.Framework.Vector2(-140 - 15, 600);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            // This runs before IsCheckPoint is relevant: IsCheckPoint is already assigned above,
using Localization = SEngine.Localization;
            // so checkpoints get the inset of 3 here.
using Localization = SEngine.Localization;
            SetOriginForCorners(0);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            if (IsCheckPoint)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                for (int i = 0; i < corners.Length; i++)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    // Checkpoint corners read row 141, others row 134. Row 134 is reset below
using Localization = SEngine.Localization;
                    // because the corners are shared.
using Localization = SEngine.Localization;
                    corners[i].DrawRect.Y = 141;
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                whiteboxframe = new SEngine.GameObject();
using Localization = SEngine.Localization;
                whiteboxframe.DrawRect = Game1.WHitePixelRect;
using Localization = SEngine.Localization;
                whiteboxframe.SetDrawOriginToCentre();
using Localization = SEngine.Localization;
                whiteboxframe.SetAllColours(GenericUI.ColourData.StandardDarkBGCenter);
using Localization = SEngine.Localization;
                WhiteBoxvScale = new Microsoft.Xna.Framework.Vector2(140, 70);
using Localization = SEngine.Localization;
                whiteboxframe.vLocation = new Microsoft.Xna.Framework.Vector2(20, 0);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                paragraph = new SEngine.Text.ParagraphTeletext(false);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                float fntsze = AssetContainer.TextBoxTextSize;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                if (NEwVerso)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    fntsze = AssetContainer.TextScaleTwo;
using Localization = SEngine.Localization;
                    WhiteBoxvScale = new Microsoft.Xna.Framework.Vector2(110, 70);
using Localization = SEngine.Localization;
                    whiteboxframe.vLocation.X = 13;
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                paragraph.SetUpParagraph(Microsoft.Xna.Framework.Vector2.Zero, 0, AssetContainer.RevisedPixelFont, fntsze,
using Localization = SEngine.Localization;
                    SEngine.Localization.Localization.GetText(2076),
using Localization = SEngine.Localization;
                    "XXXXXXXXX",
using Localization = SEngine.Localization;
                    false, false, 2, 1, false, -1);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // A broken chain greys out both the label and the corners.
using Localization = SEngine.Localization;
                if (ChainIsBroken)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    paragraph.linemaker.SetAllColours(GenericUI.ColourData.GreyTextColour);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
                else
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    paragraph.linemaker.SetAllColours(GenericUI.ColourData.MainGreen);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                paragraph.AutoCompleteParagraph();
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                paragraph.linemaker.vLocation = new Microsoft.Xna.Framework.Vector2(50, -50);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                if (NEwVerso)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    paragraph.linemaker.vLocation.Y = 50;
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            //let it do col
using Localization = SEngine.Localization;
            DrawRect = new Microsoft.Xna.Framework.Rectangle(599, 125, 16, 16);
using Localization = SEngine.Localization;
            scale = 3;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            this.SetDrawOriginToCentre();
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            vLocation = new Microsoft.Xna.Framework.Vector2(-140, 170);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            TextOffset = new Microsoft.Xna.Framework.Vector2(30, -25);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            if (NEwVerso)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                vLocation = new Microsoft.Xna.Framework.Vector2(-140 - 15, 600);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                TextOffset = new Microsoft.Xna.Framework.Vector2(30, -20);
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            if (ChainIsBroken)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                this.SetAllColours(0.5f, 0.5f, 0.5f);
using Localization = SEngine.Localization;
                this.SetAlpha(0.7f);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                for (int i = 0; i < corners.Length; i++)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    corners[i].SetAllColours(0.5f, 0.5f, 0.5f);
using Localization = SEngine.Localization;
                    corners[i].SetAlpha(0.7f);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            else
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                for (int i = 0; i < corners.Length; i++)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    corners[i].SetAllColours(1f, 1f, 1f);
using Localization = SEngine.Localization;
                    corners[i].SetAlpha(1);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            if (IsCheckPoint == false)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                for (int i = 0; i < corners.Length; i++)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    corners[i].DrawRect.Y = 134;
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        /// <summary>
using Localization = SEngine.Localization;
        /// Moves each corner's origin outward by _Exoansion pixels, minus 3 inset for checkpoints.
using Localization = SEngine.Localization;
        /// Example: with a checkpoint and expansion 2, corner 0's origin is (5, 5).
using Localization = SEngine.Localization;
        /// </summary>
using Localization = SEngine.Localization;
        private void SetOriginForCorners(int _Exoansion)
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;
            int checkpointoffset = 0;
using Localization = SEngine.Localization;
            if (IsCheckPoint)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                checkpointoffset = 3;
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            corners[0].DrawOrigin = new Microsoft.Xna.Framework.Vector2(6 - checkpointoffset + _Exoansion, 6 - checkpointoffset + _Exoansion);
using Localization = SEngine.Localization;
            corners[1].DrawOrigin = new Microsoft.Xna.Framework.Vector2(checkpointoffset - _Exoansion, 6 - checkpointoffset + _Exoansion);
using Localization = SEngine.Localization;
            corners[2].DrawOrigin = new Microsoft.Xna.Framework.Vector2(6 - checkpointoffset + _Exoansion, checkpointoffset - _Exoansion);
using Localization = SEngine.Localization;
            corners[3].DrawOrigin = new Microsoft.Xna.Framework.Vector2(checkpointoffset - _Exoansion, checkpointoffset - _Exoansion);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;
        #endregion
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #region Update
using Localization = SEngine.Localization;
        public void UpdateCheckPointIcon(float DeltaTime)
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;
            if (IsCheckPoint)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // Waits 0.1 s, then steps every 0.04 s until frame 8.
using Localization = SEngine.Localization;
                if (AnimTimer < 0.1f)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    AnimTimer += DeltaTime;
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
                else if (ExpansionFrame < 8)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    UpdateColours(DeltaTime);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    FrameTimer += DeltaTime;
using Localization = SEngine.Localization;
                    if (FrameTimer > 0.04f)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        ExpansionFrame++;
using Localization = SEngine.Localization;
                        // Corners start spreading only after frame 3, and by frame 8 they are 5
using Localization = SEngine.Localization;
                        // pixels out.
using Localization = SEngine.Localization;
                        if (ExpansionFrame > 3)
using Localization = SEngine.Localization;
                        {
using Localization = SEngine.Localization;
                            SetOriginForCorners(ExpansionFrame - 3);
using Localization = SEngine.Localization;
                        }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        FrameTimer = 0;
using Localization = SEngine.Localization;
                        // The source rect grows around the centre of the 16x16 icon. Example:
using Localization = SEngine.Localization;
                        // frame 4 gives (603, 129, 8, 8) and frame 8 gives the full (599, 125, 16,
using Localization = SEngine.Localization;
                        // 16).
using Localization = SEngine.Localization;
                        DrawRect = new Microsoft.Xna.Framework.Rectangle(599 + (8 - ExpansionFrame), 125 + (8 - ExpansionFrame),
using Localization = SEngine.Localization;
                            ExpansionFrame * 2, ExpansionFrame * 2);
using Localization = SEngine.Localization;
                        SetDrawOriginToCentre();
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #endregion
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #region Draw
using Localization = SEngine.Localization;
        public void DrawCheckPointIcon(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;
            if (IsCheckPoint)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                whiteboxframe.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation + whiteboxframe.vLocation, WhiteBoxvScale);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + vLocation + TextOffset, false);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // Frame 0 would be an empty rect, so nothing is drawn until the first step.
using Localization = SEngine.Localization;
                if (ExpansionFrame > 0)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    Draw(pointspritebatch, AssetContainer.UISheet, Offset);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // The frame never passes 8, so this test always holds and the corners are always
using Localization = SEngine.Localization;
                // drawn.
using Localization = SEngine.Localization;
                if (ExpansionFrame < 16)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    for (int i = 0; i < corners.Length; i++)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        corners[i].Draw(pointspritebatch, AssetContainer.UISheet, Offset);
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            else
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                for (int i = 0; i < corners.Length; i++)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    corners[i].Draw(pointspritebatch, AssetContainer.UISheet, Offset);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;
        #endregion
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
    }
using Localization = SEngine.Localization;
}
using Localization = SEngine.Localization;
