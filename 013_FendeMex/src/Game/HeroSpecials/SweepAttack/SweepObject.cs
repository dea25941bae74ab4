/*
 * Provides the visible part of a sweep attack, chosen per skill: a Boat for the Daldania sweep or
 * a spinning sprite for the lightning attack. The controller feeds it a world position every
 * update; it places the object with an offset, advances its animation or rotation, and returns
 * true once the object's trailing edge passes screen X 1024. DrawSweepObject and
 * PostDrawSweepObject each draw only when the PostDraw flag matches their pass, so the boat
 * appears in the main pass and the lightning sprite in the post pass. Any other skill leaves the
 * type at None, so the object never reports leaving the screen and draws nothing.
 */
using FendeMex.HeroInfo;

using SEngine;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.Boats;

namespace FendeMex.Game.HeroSpecials.SweepAttack
{
    class SweepObject
    {

        // this could be the Boat or a game lightning
        Boat boat;


        bool UsingBoat;

        /// <summary>
        /// Selects which branch runs in the update and draw methods; it stays None for skills
        /// without a case.
        /// </summary>
        TYPEOFTHINGToDraw typeofthingtpdraw;

        AnimatedGameObject StandardItem;

        float RotationSpeed;

        bool PostDraw;

        /// <summary>
        /// Only the lightning case sets Y to -100; for the boat it stays zero and goes unused.
        /// </summary>
        Vector2 HeightOffset;


        public SweepObject(HEROSKILL heroskill,int Level)
        {
            typeofthingtpdraw = TYPEOFTHINGToDraw.None;
            RotationSpeed = 0;
            switch (heroskill)
            {
                case HEROSKILL.MerchantSUpport_Daldania__SWEEP:
                    // The second argument grows with level: 2 at level 0, 6 at level 2.
                    boat = new Boat(BoatType.BlackHand,2+Level*2);
                    typeofthingtpdraw = TYPEOFTHINGToDraw.boat;
                    PostDraw = false;
                    break;

                case HEROSKILL.LightningSpecialAttack_LB:

                    StandardItem = new AnimatedGameObject();




                    StandardItem.DrawRect = new Rectangle(890, 403, 73, 74);

                    StandardItem.scale = FendeMex.TownMenu.SceneData.PixelScale;

                    StandardItem.IsAnimating = false;

                    typeofthingtpdraw = TYPEOFTHINGToDraw.StandardItem;

                    StandardItem.SetDrawOriginToCentre();

                    HeightOffset.Y = -100;

                    // Added as RotationSpeed * DeltaTime each update, so it turns 11 units per
                    // second.
                    RotationSpeed = 11;

                    PostDraw = true;





                    break;

            }
        }


        public bool UpdateSweepObject(Vector2 positionInWorldSpace,float DeltaTime)
        {

            bool ret = false;

            if (typeofthingtpdraw == TYPEOFTHINGToDraw.boat)
            {

                // The boat sits 100 units below the sweep path in Y, and the screen-exit check
                // uses this shifted position.
                positionInWorldSpace += new Vector2(0, 100);

                boat.UpdateBoat(DeltaTime);
                boat.BoatPosition = positionInWorldSpace;

                // The trailing edge lies FullBoatLength times the first piece's scale behind the
                // position; with a length of 200 and a scale of 2, the point checked is 400 units
                // behind.
                if (RenderMath.TranslateWorldSpaceToScreenSpace(positionInWorldSpace+new Vector2(-boat.FullBoatLength * boat.boatpieces[0].scale,0)).X > 1024)
                {
                    ret = true;
                }
            }

            if (typeofthingtpdraw== TYPEOFTHINGToDraw.StandardItem)
            {
                StandardItem.UpdateAnimation(DeltaTime);
                StandardItem.vLocation = positionInWorldSpace+HeightOffset;

                // The trailing offset uses the draw rectangle width times its scale, so the bolt
                // ends once it leaves view.
                if (RenderMath.TranslateWorldSpaceToScreenSpace(positionInWorldSpace + new Vector2(-(float)StandardItem.DrawRect.Width * StandardItem.scale, 0)).X > 1024)
                {
                    ret = true;
                }

                // Rotation accumulates without wrapping.
                StandardItem.Rotation += RotationSpeed * DeltaTime;

            }

            return ret;
        }

        public void DrawSweepObject(SpriteBatch pointspritebatch)
        {
            if (PostDraw == false)
            {
                if (typeofthingtpdraw == TYPEOFTHINGToDraw.boat)
                {
                    boat.PreDrawBoat(pointspritebatch);
                    boat.DrawBoat(pointspritebatch);
                }
                if (typeofthingtpdraw == TYPEOFTHINGToDraw.StandardItem)
                {

                    // The normal pass would draw the sprite from SpriteSheet2, but the lightning
                    // case sets PostDraw, so this branch is not reached for it.
                    StandardItem.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2);
                }
            }

        }

        public void PostDrawSweepObject(SpriteBatch pointspritebatch)
        {
            if (PostDraw == true)
            {
                if (typeofthingtpdraw == TYPEOFTHINGToDraw.boat)
                {
                    boat.PreDrawBoat(pointspritebatch);
                    boat.DrawBoat(pointspritebatch);
                }
                if (typeofthingtpdraw == TYPEOFTHINGToDraw.StandardItem)
                {

                    // The lightning sprite is drawn from BoatSpriteSheet in this pass, using the
                    // DrawRect set in the constructor.
                    StandardItem.WorldOffsetDraw(pointspritebatch, AssetContainer.BoatSpriteSheet);
                }
            }

        }




    }
}
