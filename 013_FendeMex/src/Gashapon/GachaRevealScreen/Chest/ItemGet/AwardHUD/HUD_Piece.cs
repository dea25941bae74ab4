/*
 * Award-screen rows that slide in sideways, one after another, and can later slide off. Each
 * HUD_Piece waits a delay based on its index, then runs a float lerper each update and uses its
 * value as the horizontal Offset added to its location. StartLerpyExit arms a second timer that
 * later retargets the lerper to -100. HUD_PieceBackground draws the framed strip behind each row's
 * text.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet.AwardHUD
{
    class HUD_Piece:SEngine.GameObject
    {
        public string TextToWrite;
       SEngine.LerpHandler_Float lerper;
       float Delay;
       float LerpOffTimer;
       bool WaitingToLerpOff;
        HUD_PieceBackground hudpieceBG;
        public Vector2 Offset;
        public bool LerpIsDone;
        public HUD_Piece(HUDPieceDataPair datapair,int Index)
       {
            Vector3 Col = Vector3.Zero;
            Vector3 FramCol = Vector3.Zero;
            Vector3 BGCol = Vector3.Zero;
            HUDPieceDataPair.GetColoursForHudPieceType(ref FramCol, ref BGCol, ref Col, datapair.hudpricetype);

            SetAllColours(Col);

            // Row 0 sits at Y 0 with a target of 450. Other rows sit at 70 + Index × 60, e.g.
            // Index 2 gives 190, which leaves a gap under the first row.
            float targetval = 400;
            if (Index==0)
            {
                vLocation.Y = 0;
               
                targetval += 50;
            }
            else
            {
                vLocation.Y = 70 + (Index * 60);
            }
            LerpIsDone = false;
            lerper = new SEngine.LerpHandler_Float(); lerper.SetLerp(true,0, targetval, 2, false);
           TextToWrite = datapair.Description;
            // A null description becomes a space, so the text draw always receives a string.
            if (TextToWrite == null)
            {
                TextToWrite = " ";
            }

            // The delay is staggered at 0.1 per index and counted down by DeltaTime; for example,
            // row 3 waits 0.3 before its lerp starts updating.
            Delay = Index;
            Delay *= 0.1f;

            hudpieceBG = new HUD_PieceBackground(FramCol,  BGCol);
            Offset = new Vector2( lerper.Value,  0);
       }
        public HUD_Piece(string TextToDraw, int Index)
        {
            
            float targetval =500;
            LerpIsDone = false;
            lerper = new SEngine.LerpHandler_Float(); lerper.SetLerp(true, 0, targetval, 2, false);



            Delay = Index;
            Delay *= 0.1f;
            TextToWrite = TextToDraw;
            hudpieceBG = new HUD_PieceBackground(Vector3.One, new Vector3(0,0.2f,0.3f));
            Offset = new Vector2(lerper.Value, 0);

        }

        /// <summary>
        /// The exit is staggered at 0.05 per index. Row 0 gets 0.001 because the update only counts
        /// down while the timer is above zero, so a zero timer would never trigger the exit.
        /// </summary>
        public void StartLerpyExit(int Index)
        {
            
            WaitingToLerpOff = true;
            LerpOffTimer = Index * 0.05f;
            if (LerpOffTimer == 0) LerpOffTimer = 0.001f;
        }

        public void UpdateHUD_Piece(float DeltaTime)
        {
            // The entry delay only runs while no exit is requested; an exit request skips any
            // remaining delay.
            if (Delay > 0 &&
                WaitingToLerpOff == false)
            {
                Delay -= DeltaTime;
            }
            else
            {

                if (WaitingToLerpOff)
                {
                    if (LerpOffTimer > 0)
                    {
                        LerpOffTimer -= DeltaTime;
                        // This fires once, on the update where the timer drops below zero, because
                        // the timer > 0 check fails afterwards.
                        if (LerpOffTimer < 0)
                        {
                            lerper.SetLerp(false, 0, -100, 3, false);
                        }


                    }
                }
                lerper.UpdateLerpHandler(DeltaTime);
                // The check needs an exact match with the target. This class never sets LerpIsDone
                // back to false.
                if (lerper.Value == lerper.TargetValue)
                {
                    LerpIsDone = true;
                }
                Offset = new Vector2(lerper.Value, 0);



            }
        }
        public void DrawHUD_Piece(SpriteBatch pointspritebatch, Vector2 VerticalStartPoint)
        {
            // The background and text share the same anchor, location + Offset +
            // VerticalStartPoint. The text is shifted by (-30, -23) and its size of 6 is scaled by
            // the screen-ratio multiplier.
            hudpieceBG.DrawHUD_PieceBackground(pointspritebatch, this.vLocation+Offset+VerticalStartPoint);
            SEngine.TextFunctions.DrawTextWithDropShadow(TextToWrite,
                6 * SEngine.Sengine.ScreenRationReductionMultiplier.Y,
                vLocation + Offset + new Vector2(-30, -23) + VerticalStartPoint,
                this.GetColour(), this.fAlpha, AssetContainer.PixelFont, pointspritebatch,true,true); 
            
        }
    }

    /// <summary>
    /// Three layers tinted at construction: a frame strip and end cap from the UI sheet in the
    /// frame colour, and a white pixel stretched to 512 by 42 in the background colour.
    /// </summary>
    class HUD_PieceBackground:SEngine.GameObject
    {
        SEngine.GameObject EndPiece;
        SEngine.GameObject StripPiece;
        Vector2 Stripvscale;
        Vector2 vscale;
        Vector2 vEndscale;
        public HUD_PieceBackground(Vector3 FrameClr, Vector3 BGClr)
        {
            EndPiece = new SEngine.GameObject();
            EndPiece.DrawRect = new Rectangle(465, 19, 2, 18);
            vEndscale = new Vector2(3, 3);
            EndPiece.scale = 3;
            EndPiece.SetDrawOriginToCentre();
            EndPiece.DrawOrigin.X = 2;

            StripPiece = new SEngine.GameObject();
            StripPiece.DrawRect = new Rectangle(465, 0, 1, 18);
            StripPiece.SetDrawOriginToCentre();
            StripPiece.DrawOrigin.X = 1;
            Stripvscale = new Vector2(512, 3);
            StripPiece.vLocation = new Vector2(-6, 0);

            EndPiece.SetAllColours(FrameClr);
            StripPiece.SetAllColours(FrameClr);


            this.DrawRect = Game1.WHitePixelRect; this.SetDrawOriginToCentre();this.DrawOrigin.X=1; vscale = new Vector2(512, 42); vLocation = new Vector2(-6, 0);
            this.SetAllColours(BGClr);
        }

        public void DrawHUD_PieceBackground(SpriteBatch pointspritebatch, Vector2 Position)
        {
            StripPiece.Draw(pointspritebatch, AssetContainer.UISheet, Position ,Stripvscale);
            EndPiece.Draw(pointspritebatch, AssetContainer.UISheet, Position, vEndscale);

            this.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position, vscale);




        }
    }
}
