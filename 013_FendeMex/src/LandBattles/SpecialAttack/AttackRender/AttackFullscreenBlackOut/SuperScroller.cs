/*
 * Holds a fixed set of 42 streak pieces in four sizes and fans activation, deactivation, update
 * and draw out to each of them. Pieces are drawn in list order, so the three largest, scale 4,
 * land on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using System.Collections.Generic;


namespace FendeMex.LandBattles.SpecialAttack.AttackRender.AttackFullscreenBlackOut
{
    class SuperScroller
    {
        List<SuperScrollerPiece> scrollers;

        public SuperScroller()
        {
            scrollers = new List<SuperScrollerPiece>();

            SuperScrollerPiece piece;

            // Smaller streaks are more numerous: 20 of scale 1, 13 of scale 2, 6 of scale 3 and 3
            // of scale 4.
            for (int i = 0; i < 20; i++)
            {
                piece = new SuperScrollerPiece(1);
                scrollers.Add(piece);
            }

            for (int i = 0; i < 13; i++)
            {
                piece = new SuperScrollerPiece(2);
                scrollers.Add(piece);
            }

            for (int i = 0; i < 6; i++)
            {
                piece = new SuperScrollerPiece(3);
                scrollers.Add(piece);
            }

            for (int i = 0; i < 3; i++)
            {
               piece = new SuperScrollerPiece(4);
               scrollers.Add(piece);
            }



        }

        public void Activate(Vector3 TgtColour, Vector3 FrontLineColour)
        {
            bool InstantClr = false;
            // The first piece stands in for all of them, since all fade together. If it is fully
            // transparent, new colours are applied instantly; otherwise each piece blends toward
            // them.
            if (scrollers[0].fAlpha == 0)
            {
                InstantClr = true;
            }

            for (int i = 0; i < scrollers.Count; i++)
            {
                scrollers[i].Activate(InstantClr, TgtColour, FrontLineColour);
            }
        }

        public void Deactivate()
        { 
            for (int i = 0; i < scrollers.Count; i++)
            {
                scrollers[i].Deacivate();
            }
        }

        public void UpdateSuperScroller(float DeltaTime)
        {
            // Each piece moves and wraps itself, and no piece is added or removed after
            // construction.
            for (int i = 0; i < scrollers.Count; i++)
            {
                scrollers[i].UpdateSuperScrollerPiece(DeltaTime);
            }
        }

        public void DrawSuperScroller(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < scrollers.Count; i++)
            {
                scrollers[i].DrawvSuperScrollerPiece(pointspritebatch);
            }
        }
    }
}
