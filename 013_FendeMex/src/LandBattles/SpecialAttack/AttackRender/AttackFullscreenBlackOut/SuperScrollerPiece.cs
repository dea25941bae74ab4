/*
 * One horizontal streak: a stretched sprite in the background colour, with a second copy,
 * InfrontPiece, drawn over it in the foreground colour. It moves left at a speed proportional to
 * its scale and wraps to the right once it is fully past the left edge.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;


namespace FendeMex.LandBattles.SpecialAttack.AttackRender.AttackFullscreenBlackOut
{
    class SuperScrollerPiece : GameObject
    {
        GameObject InfrontPiece;
        Vector2 vScale;
        Vector2 Direction;
        float Speed;

        public SuperScrollerPiece(float Scale)
        {
            scale = Scale;

            InfrontPiece = new GameObject();
            InfrontPiece.DrawRect = new Rectangle(250, 421, 6, 163);
            DrawRect = new Rectangle(250, 421, 6, 163);

            // The width multiplier is random per piece. Example: scale 2 and a random 25 give
            // 2*0.5+8*25 = 201, so the 6 px source becomes 1206 px wide; the height is 163*4 = 652
            // px.
            vScale = new Vector2(scale * 0.5f + 8 * MathStuff.getRandomFloat(20, 30, Game1.Rnd), Scale * 2);
            Direction = new Vector2(-1, 0);
            Speed = Scale * 300;
            // Y may start above the top. For scale 2 the minimum is -(163/2)*2*2 = -324, with
            // integer division giving 81.
            vLocation = new Vector2(MathStuff.getRandomFloat(0, 1024, Game1.Rnd), MathStuff.getRandomFloat(-(DrawRect.Height / 2) * (int)Scale * 2, 768, Game1.Rnd));
        }

        public void Activate(bool InstantClr, Vector3 Clr, Vector3 FrontLineColour)
        {
            // Larger pieces are more opaque: scale 1 targets 0.12 back and 0.16 front alpha, and
            // scale 4 targets 0.3 and 0.4.
            float clamp = 0.2f + scale * 0.2f;
            float MaxFrontLineWhite = 0.4f;
            float MaxSlightlyDarker = 0.3f;

            if (InstantClr)
            {
                SetAllColours(Clr);
                SetAlpha(false, 0.3f, 0, clamp * MaxSlightlyDarker);
                InfrontPiece.SetAlpha(false, 0.3f, 0, clamp * MaxFrontLineWhite);
                InfrontPiece.SetColours(true, 0.3f, 0, 0, 0, FrontLineColour.X, FrontLineColour.Y, FrontLineColour.Z);
            }
            else
            {
                SetColours(true, 0.3f,0,0,0, Clr.X, Clr.Y, Clr.Z);
                SetAlpha(clamp * MaxSlightlyDarker);
                InfrontPiece.SetColours(true, 0.3f,0,0,0,FrontLineColour.X, FrontLineColour.Y, FrontLineColour.Z);
                InfrontPiece.SetAlpha(clamp * MaxFrontLineWhite);
            }
        }

        public void Deacivate()
        {
            SetAlpha(true, 0.2f, fAlpha, 0);
            InfrontPiece.SetAlpha(true, 0.2f, fAlpha, 0);
        }

        public void UpdateSuperScrollerPiece(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            InfrontPiece.UpdateColours(DeltaTime);

            vLocation += Direction * Speed * DeltaTime;

            if (Direction.X < 0)
            {
                // Wraps when the right edge passes 0. Example: with a width of 1206 and X at
                // -1207, X moves by 2230 to 1023.
                if (vLocation.X + vScale.X *DrawRect.Width < 0)
                {
                    vLocation.X += vScale.X*DrawRect.Width + 1024;
                }
            }
            else if (Direction.X > 0)
            {
                if (vLocation.X > 0)
                {
                    vLocation.X -= vScale.X * DrawRect.Width + 1024;
                }
            }
        }

        public void DrawvSuperScrollerPiece(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch,AssetContainer.UISheetThree,Vector2.Zero,vScale);
            // InfrontPiece's own location is never moved here, so this piece's vLocation is passed
            // to place it.
            InfrontPiece.Draw(pointspritebatch,AssetContainer.UISheetThree,vLocation,vScale);
        }

    }
}
