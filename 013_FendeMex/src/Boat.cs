/*
 * Records the purchase of one more seat on a boat type and places bow decorations for it, then
 * builds the drawable parts of a boat and clips them as it sinks. BoatSeatAddSystem raises the
 * boat's SeatsBuilt count and, from the second seat on, adds one or two decorations at offsets
 * derived from bow and seat sprite widths. BoatPiece and BoatPiece_Seat take a shared X cursor by
 * ref and move it left by their scaled width, so consecutive pieces sit side by side, while Sail
 * only reads a position. BoatSinkingManager, once started, lowers every tracked object's draw
 * origin and shortens its draw rectangle on each update. DecoData supplies decoration sprite
 * rectangles and height trims.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using SEngine;
using SEngine.Objects;

using FendeMex;
using FendeMex.TownMenu;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.GameBoat.BoatArmy;

namespace FendeMex
{
    namespace Boats
    {
        /// <summary>
        /// Static helper. Every case indexes playerboatdata by casting the boat type to int, so the
        /// enum order and that list's order must agree.
        /// </summary>
        class BoatSeatAddSystem
        {
            //Purchasing logic
            internal static void AddSeat(Player player, BoatType boattype)
            {
                //Logging to annalytics
                FendeMex.Annalytics.gpgs.GpgsMain.PlayerPurchasedNewSeat(boattype);

                // The analytics call above has already run. A boat type with no case below, such
                // as BlackHand, leaves SeatsBuilt unchanged and adds nothing. Each case increments
                // SeatsBuilt before reading it, so deco positions are computed from the new count.
                switch (boattype)
                {
                    case BoatType.BasicStartingBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;
                        // A seat count of 1 gets no decorations. From a count of 2 on, each
                        // purchase adds decorations for the seat just bought.
                        if(player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            // Two decorations per seat on this boat. Each is rolled on its own, so
                            // a seat can get two of the same type.
                            for (int i = 0; i < 2; i++)
                            {
                                DecoType decotype = DecoType.ShieldBlue;

                                // Rnd.Next(0, 2) returns 0 or 1, so each deco has an even chance
                                // of being the second type.
                                bool odds = Game1.Rnd.Next(0, 2) == 0;
                                if (odds == true)
                                {
                                    decotype = DecoType.GreenShield;
                                }

                                // X starts as the bow width plus one seat width for each seat
                                // beyond the second, all in sprite pixels. Example: with a bow 20
                                // wide, a seat 16 wide and SeatsBuilt now 3, this gives 20 + 1 *
                                // 16 = 36. At SeatsBuilt 2 it is just the bow width.
                                Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                                // Negated because the boat is laid out toward negative X:
                                // BoatPiece and BoatPiece_Seat move the position cursor left by
                                // each piece's scaled width.
                                DecoVector.X = -DecoVector.X;
                                int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                                // Integer division truncates, so an odd width such as 17 gives 4
                                // here and 8 for the half-width steps below. Continuing the
                                // example with width 16: -36 - 4 = -40.
                                DecoVector.X -= seatWidth / 4;
                                // Spaces the two decos half a seat apart: -40 for i = 0 and -48
                                // for i = 1 in the example.
                                DecoVector.X -= (seatWidth / 2)*i;
                                // A further half seat moves both decos, ending at -48 and -56 in
                                // the example. Y stays at -7 for this boat.
                                DecoVector.X -= seatWidth / 2; //offset from seat
                                player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                            }
                        }

                        break;
                    // Same placement as the first boat, with its own pair of shield types and an
                    // extra -2 on Y below.
                    case BoatType.SecondBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;
                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                DecoType decotype = DecoType.DullYellowShield;

                                bool odds = Game1.Rnd.Next(0, 2) == 0;
                                if (odds == true)
                                {
                                    decotype = DecoType.BrightGreenShield;
                                }

                                Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                                DecoVector.X = -DecoVector.X;
                                int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                                DecoVector.X -= seatWidth / 4;
                                DecoVector.X -= (seatWidth / 2) * i;
                                DecoVector.X -= seatWidth / 2; //offset from seat
                                // Each boat type adds its own Y shift on top of the shared -7;
                                // here the result is -9.
                                DecoVector.Y -= 2;
                                player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                            }
                        }

                        break;
                    // Two decos again, but the X shift below ignores i and has no quarter-width
                    // step. Both land at the same point: bow width plus seats, negated, minus half
                    // a seat, with Y at -10.
                    case BoatType.ThirdBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;
                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                DecoType decotype = DecoType.Skull1;

                                bool odds = Game1.Rnd.Next(0, 2) == 0;
                                if (odds == true)
                                {
                                    decotype = DecoType.Skull2;
                                }

                                Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                                DecoVector.X = -DecoVector.X;
                                int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                                DecoVector.X -= seatWidth / 2;
                                DecoVector.Y -= 3;
                                player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                            }
                        }
                        break;
                    case BoatType.FourthBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;
                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                DecoType decotype = DecoType.RedWhiteShield;

                                bool odds = Game1.Rnd.Next(0, 2) == 0;
                                if (odds == true)
                                {
                                    decotype = DecoType.RedBlackShield;
                                }

                                Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                                DecoVector.X = -DecoVector.X;
                                int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                                DecoVector.X -= seatWidth / 4;
                                DecoVector.X -= (seatWidth / 2) * i;
                                DecoVector.X -= seatWidth / 2; //offset from seat
                                DecoVector.Y -= 4;
                                player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                            }
                        }
                        break;
                    // One fixed decoration per seat, with no random choice. It sits half a seat in
                    // from the seat offset, with Y at -19.
                    case BoatType.FifthBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;

                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            DecoType decotype = DecoType.GoldenAxe;

                            Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                            DecoVector.X = -DecoVector.X;
                            int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                            DecoVector.X -= seatWidth / 2; //offset from seat
                            DecoVector.Y -= 12;
                            player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                        }
                        break;

                    case BoatType.SixthBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;
                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                DecoType decotype = DecoType.BlueCrossShield;

                                bool odds = Game1.Rnd.Next(0, 2) == 0;
                                if (odds == true)
                                {
                                    decotype = DecoType.RedCrossShield;
                                }

                                Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                                DecoVector.X = -DecoVector.X;
                                int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                                DecoVector.X -= seatWidth / 4;
                                DecoVector.X -= (seatWidth / 2) * i;
                                DecoVector.X -= seatWidth / 2; //offset from seat
                                DecoVector.Y -= 14;
                                player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                            }
                        }
                        break;

                    case BoatType.SeventhBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;
                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                DecoType decotype = DecoType.YellowBlackShield;

                                bool odds = Game1.Rnd.Next(0, 2) == 0;
                                if (odds == true)
                                {
                                    decotype = DecoType.YellowTrident;
                                }

                                Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                                DecoVector.X = -DecoVector.X;
                                int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                                DecoVector.X -= seatWidth / 4;
                                DecoVector.X -= (seatWidth / 2) * i;
                                DecoVector.X -= seatWidth / 2; //offset from seat
                                DecoVector.Y -= 12;
                                player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                            }
                        }
                        break;

                    case BoatType.EightBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;

                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            DecoType decotype = DecoType.GoldenClaw;
                            Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                            DecoVector.X = -DecoVector.X;
                            int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                            DecoVector.X -= seatWidth / 2; //offset from seat
                            DecoVector.Y -= 13;
                            player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                        }
                        break;

                    // These boat types only count the seat; no decoration is added.
                    case BoatType.NinthBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt += 1;
                        break;

                    case BoatType.TenthBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt += 1;
                        break;

                    case BoatType.EleventhBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;

                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            DecoType decotype = DecoType.Harpoon;
                            Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                            DecoVector.X = -DecoVector.X;
                            int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                            DecoVector.X -= seatWidth / 2; //offset from seat
                            DecoVector.Y -= 9;
                            player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                        }
                        break;

                    case BoatType.TwelfthBoat:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt += 1;
                        break;

                    // One decoration per seat, chosen at random between two banner types. Y ends
                    // at -20.
                    case BoatType.ThirteenthBoat_Hydra:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;
                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            DecoType decotype = DecoType.SnakeBanner1;
                            bool odds = Game1.Rnd.Next(0, 2) == 0;
                            if (odds == true)
                            {
                                decotype = DecoType.SnakeBanner2;
                            }

                            Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                            DecoVector.X = -DecoVector.X;
                            int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                            DecoVector.X -= seatWidth / 2; //offset from seat
                            DecoVector.Y -= 13;
                            player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                        }
                        break;

                    case BoatType.FourteenthBoat_Griffin:
                        player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt++;
                        if (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt > 1) //first seat does not need decos on bow
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                DecoType decotype = DecoType.GriffinShield;

                                bool odds = Game1.Rnd.Next(0, 2) == 0;
                                if (odds == true)
                                {
                                    decotype = DecoType.GriffinTrident;
                                }

                                Vector2 DecoVector = new Vector2(BoatData.GetBowRect(boattype).Width + (player.boatdatamanager.playerboatdata[(int)boattype].SeatsBuilt - 2) * BoatData.GetSeatRect(boattype, 0).Width, -7);
                                DecoVector.X = -DecoVector.X;
                                int seatWidth = BoatData.GetSeatRect(boattype, 0).Width;
                                DecoVector.X -= seatWidth / 4;
                                DecoVector.X -= (seatWidth / 2) * i;
                                DecoVector.X -= seatWidth / 2; //offset from seat
                                // The largest vertical shift among the shield boats: -7 - 25 =
                                // -32.
                                DecoVector.Y -= 25;
                                player.boatdatamanager.playerboatdata[(int)boattype].AddDecoToThisBoat(DecoVector, decotype, new Vector3(1, 1, 1));
                            }
                        }
                        break;
                }
            }
        }
    }

    namespace Boats
    {
        //This class is the base for the boat pieces
        //Each boat has two boat piece classes, a bow and a stern, this class defines their common features
        //It has a boat varient of type BoatType to know which rects to use to draws itself
        class BoatPiece : SEngine.GameObject
        {
            /// <summary>
            /// XPosition is a layout cursor shared with the caller. This piece is placed at its
            /// current value, then the cursor moves left by the piece's scaled width. Only the
            /// Stern and Bow piece types assign DrawRect here.
            /// </summary>
            public BoatPiece(BoatPieceType piecetype, ref float XPosition,BoatType boattype)
            {
                scale = FendeMex.TownMenu.SceneData.PixelScale;

                if(piecetype == BoatPieceType.Stern)
                {
                    DrawRect = BoatData.GetSternRect(boattype); 
                }

                if(piecetype == BoatPieceType.Bow)
                {
                    DrawRect = BoatData.GetBowRect(boattype);
                }

                // The origin is set to the bottom-right corner of the sprite rectangle, which
                // pairs with the leftward cursor below.
                DrawOrigin.Y = DrawRect.Height;
                DrawOrigin.X = DrawRect.Width;
                
                vLocation.X = XPosition;

                // Example: with PixelScale 3 and a rect 20 pixels wide, a cursor at 0 leaves this
                // piece at 0 and the next piece at -60.
                XPosition = XPosition - (scale * DrawRect.Width);

                //Special boat overlap cases
                if (boattype == BoatType.BlackHand)
                {
                    // This runs after vLocation is set, so it moves only the next piece. The
                    // cursor is pulled back right by 68 scaled pixels, so the next piece overlaps
                    // this bow by 68 sprite pixels.
                    if(piecetype == BoatPieceType.Bow)
                        XPosition = XPosition + (68 * scale);
                }
                // The same idea with a one-pixel overlap for this boat's bow.
                if (boattype == BoatType.ThirteenthBoat_Hydra)
                {
                    if (piecetype == BoatPieceType.Bow)
                        XPosition = XPosition + (1 * scale);
                }
            }

            public void UpdateBoatPiece(float DeltaTime)
            {
            }

            public void DrawBoatPiece(SpriteBatch pointspritebatch, Vector2 BoatPosition)
            {
                // Drawn at 1.05 times the scale used to advance the cursor, so each sprite reaches
                // slightly past the space reserved for it and neighbours overlap.
                WorldOffsetDraw(pointspritebatch, FendeMex.AssetContainer.BoatSpriteSheet, vLocation + BoatPosition, scale * 1.05f, 0);
            }
        }
    }

    namespace Boats
    {
        //This class is the "stage" of the boat
        //Its position is the bottom center of the boat
        class BoatPiece_Seat : SEngine.GameObject
        {
            public Vector2 vLocation = Vector2.Zero;
            private GameObject oarHole;
            bool hasOarHole = false;

            private bool griffinBoat = false;

            /// <summary>
            /// Like BoatPiece, Xpos is a shared cursor. The seat sits at its current value and the
            /// cursor moves left by the scaled seat width.
            /// </summary>
            public BoatPiece_Seat(ref float Xpos, BoatType boattype)
            {
                vLocation = new Vector2(Xpos, 0);
                // Only the stored position is truncated to a whole number. The cursor below is
                // moved from the unrounded Xpos, so fractional parts still accumulate across
                // seats.
                vLocation.X = (int)vLocation.X;
                int variants = BoatData.GetNumberOfSeatVariants(boattype);
                // Next(0, variants) picks a variant from 0 to variants - 1. The chosen rect's
                // width drives the cursor step below, while BoatSeatAddSystem always measures
                // variant 0.
                DrawRect = BoatData.GetSeatRect(boattype,Game1.Rnd.Next(0,variants));
                scale = FendeMex.TownMenu.SceneData.PixelScale;

                Xpos = Xpos - (DrawRect.Width * FendeMex.TownMenu.SceneData.PixelScale);

                DrawOrigin.Y = DrawRect.Height;
                DrawOrigin.X = DrawRect.Width;

                // Boats for which CheckForOarHole returns true get a small extra sprite from
                // SpriteSheet2 drawn on each seat.
                if(BoatData.CheckForOarHole(boattype) == true)
                {
                    Rectangle r = FendeMex.Game.GameBoat.BoatArmy.RowerData.GetRectange(RowerData.SPRITE.OAR);

                    oarHole = new GameObject();
                    oarHole.scale = scale;
                    oarHole.DrawRect = new Rectangle(891,95,7,5);
                    oarHole.SetDrawOriginToCentre();
                    // Replaces the centred origin set on the line above. X becomes half the oar
                    // sprite's width and Y the top edge, so the horizontal anchor comes from the
                    // oar sprite, not from this 7-pixel-wide rect.
                    oarHole.DrawOrigin = new Vector2(r.Width * 0.5f, 0);
                    hasOarHole = true;
                }

                // The flag only changes the vertical offset of the oar hole when drawing.
                if(boattype == BoatType.FourteenthBoat_Griffin)
                {
                    griffinBoat = true;
                }
            }

            public void UPdateBoatPiece_Seat(float DeltaTime)
            {
            }

            public void DrawBoatPiece_Seat(SpriteBatch pointspritebatch, Vector2 BoatPosition)
            {
                // Uses the same 1.05 draw scale as the bow and stern.
                WorldOffsetDraw(pointspritebatch, FendeMex.AssetContainer.BoatSpriteSheet, vLocation + BoatPosition, scale * 1.05f, 0);
                if (hasOarHole == true)
                {
                    if (griffinBoat == false)//normal boats
                    {
                        // The hole is offset from the seat position by the seat rect's width and
                        // twice its height. The griffin branch below uses 1.5 times the height
                        // instead.
                        oarHole.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, vLocation + BoatPosition + new Vector2(DrawRect.Width, -DrawRect.Height * 2), scale, 0);
                    }
                    else //the griffin boat is higher
                    {
                        oarHole.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, vLocation + BoatPosition + new Vector2(DrawRect.Width, -DrawRect.Height * 1.5f), scale, 0);
                    }
                    
                }
            }
        }
    }

    namespace Boats
    {
        //This class is responsible for the logic regarding the sinking boat
        //It holds a sinking speed which affects all the gameObject it is given
        //Each gameobject is clipped by changing its draw rect, this means it works for any arbitrary gameobject that is clippable
        class BoatSinkingManager
        {
            public List<int> originalDrawRectHeight;
            Boat boatRef;

            public bool isSinking = false;
            public float sinkingSpeed;
            public List<GameObject> gameObjects;

            /// <summary>
            /// A float height budget per tracked object. It is kept apart from the integer
            /// DrawRect.Height so small per-update amounts add up instead of being lost to
            /// rounding.
            /// </summary>
            Dictionary<GameObject, float> rectHeight;

            float elapsed = 0;
            public float sinkAmount = 0;

            /// <summary>
            /// Collects whatever pieces, seats, decos and sail the boat holds at this moment. Build
            /// it after the boat is assembled, because objects added later are never clipped.
            /// Dictionary.Add throws if the same object appears twice.
            /// </summary>
            public BoatSinkingManager(Boat boat)
            {
                originalDrawRectHeight = new List<int>();
                gameObjects = new List<GameObject>();
                boatRef = boat;

                rectHeight = new Dictionary<GameObject, float>();

                //Add boat piece info
                foreach (BoatPiece p in boatRef.boatpieces)
                {
                    rectHeight.Add(p, p.DrawRect.Height);
                    gameObjects.Add(p);
                }
                //Add seat info
                foreach (BoatPiece_Seat p in boatRef.boatseats)
                {
                    rectHeight.Add(p, p.DrawRect.Height);
                    gameObjects.Add(p);
                }
                //Add deco info
                foreach(BoatDecoPiece d in boatRef.decopieces)
                {
                    // Decos start with a budget 3 below their rect height, so the first update
                    // already cuts about 4 rows. Example: a rect 18 high with 0.16 removed gives a
                    // budget of 14.84 and a height of 14.
                    rectHeight.Add(d, d.DrawRect.Height - 3);
                    gameObjects.Add(d);
                }
                //Add sail info
                if(boatRef.HasSail == true)
                {
                    // The sail's budget adds the first seat's height, so the sail keeps full
                    // height for longer. This needs boatseats to hold at least one seat whenever
                    // HasSail is true.
                    rectHeight.Add(boatRef.sail, boatRef.sail.DrawRect.Height + boatRef.boatseats[0].DrawRect.Height);
                    gameObjects.Add(boatRef.sail);
                }
            }

            //In Local Boat Space
            private void ComputeHeightOfBoatInLocalSpace()
            {
                float UnifiedScale = FendeMex.TownMenu.SceneData.PixelScale;
                float SailTop = boatRef.sail.vLocation.Y;
            }


            public void StartSinking(float _sinkingSpeed)
            {
                // A second call is ignored, so the first sinking speed stays in force.
                if (isSinking == true)
                    return;

                isSinking = true;
                sinkingSpeed = _sinkingSpeed;
            }

            public void UpdateBoatSinkingManager(float DeltaTime)
            {
                // Nothing here sets isSinking back to false, so once started, every later update
                // keeps sinking.
                if (isSinking == false)
                    return;

                // Example: a speed of 10 and a DeltaTime of 0.016 remove 0.16 per update. The
                // total is accumulated in sinkAmount.
                float toRemove = sinkingSpeed * (float)DeltaTime;
                sinkAmount += toRemove;

                foreach (GameObject g in gameObjects)
                {
                    // Origin Y falls by the same amount as the budget each update and is not
                    // clamped, so it keeps going down after the rect has reached height 0.
                    g.DrawOrigin.Y -= toRemove;
                    rectHeight[g] -= toRemove;

                    // Height only ever shrinks: it is set to the floor of the budget once the
                    // budget drops below it. Example: a rect 20 high losing 0.16 per update has a
                    // budget of 18.88 after 7 updates and becomes 18.
                    if (g.DrawRect.Height > rectHeight[g])
                        g.DrawRect.Height = (int)Math.Floor(rectHeight[g]);
                    // Once the budget goes below zero, its floor is negative, so the height is
                    // clamped to 0 instead.
                    if(g.DrawRect.Height < 0)
                        g.DrawRect.Height = 0;
                }
            }
        }
    }

    namespace Boats
    {
        //For each deco type, this method says which part of the sprite sheet has the deco
        class DecoData
        {
            /// <summary>
            /// Maps each deco type to its source rectangle on the boat sprite sheet. BoatDecoPiece
            /// uses the result as its DrawRect.
            /// </summary>
            internal static Rectangle GetDrawRectForDeco(DecoType decotype)
            {
                // Returned unchanged for any deco type without a case below.
                Rectangle rect = new Rectangle(0,0,1000,1000);

                switch (decotype)
                {
                    case DecoType.ShieldBlue:
                        rect = new Rectangle(133,901,19,18);
                        break;

                    case DecoType.GreenShield:
                        rect = new Rectangle(153, 901, 19, 18);
                        break;

                    case DecoType.BrightGreenShield:
                        rect = new Rectangle(19, 771, 18, 18);
                        break;

                    case DecoType.DullYellowShield:
                        rect = new Rectangle(0, 771, 18, 18);
                        break;

                    case DecoType.Skull1:
                        rect = new Rectangle(318,864,17,14);
                        break;

                    case DecoType.Skull2:
                        rect = new Rectangle(315,879,21,14);
                        break;

                    case DecoType.RedWhiteShield:
                        rect = new Rectangle(133,882,19,18);
                        break;

                    case DecoType.RedBlackShield:
                        rect = new Rectangle(153,882,19,18);
                        break;

                    case DecoType.GoldenAxe:
                        rect = new Rectangle(336,851,33,19);
                        break;

                    case DecoType.BlueCrossShield:
                        rect = new Rectangle(133,863,19,18);
                        break;

                    case DecoType.RedCrossShield:
                        rect = new Rectangle(153,863,19,18);
                        break;

                    case DecoType.YellowBlackShield:
                        rect = new Rectangle(434,580,19,18);
                        break;

                    case DecoType.YellowTrident:
                        rect = new Rectangle(454,562,36,36);
                        break;

                    case DecoType.GoldenClaw:
                        rect = new Rectangle(165,845,11,17);
                        break;

                    case DecoType.Harpoon:
                        rect = new Rectangle(551,576,18,20);
                        break;

                    case DecoType.SnakeBanner1:
                        rect = new Rectangle(198,1003,16,19);
                        break;

                    case DecoType.SnakeBanner2:
                        rect = new Rectangle(215,1003,16,19);
                        break;

                    case DecoType.GriffinShield:
                        rect = new Rectangle(491,575,21,21);
                        break;

                    case DecoType.GriffinTrident:
                        rect = new Rectangle(513,557,37,39);
                        break;

                }

                return rect;
            }

            //Does this boat need a decorative patch for its extra decorations?
            internal static int GetTrimForDeco(DecoType decotype,BoatType boattype)
            {
                // The deco type does not affect the result; only the boat type does. BoatDecoPiece
                // adds this to its rect height, so shields on the first boat lose 4 rows (18 to
                // 14) and on the second boat 2 rows (18 to 16). Other boats get 0.
                int result = 0;
                if(boattype == BoatType.BasicStartingBoat)
                {
                    result = -4;
                }

                if(boattype == BoatType.SecondBoat)
                {
                    result = -2;
                }

                return result;
            }
        }
    }

    namespace Boats
    {
        class Sail : SEngine.GameObject
        {
            /// <summary>
            /// Unlike the hull pieces and seats, this takes Xpos by value and does not advance the
            /// layout cursor.
            /// </summary>
            public Sail(BoatType boattype, float Xpos)
            {
                // GetSailRect returns the source rectangle and also writes the sail's draw origin
                // through the ref argument.
                DrawRect = BoatData.GetSailRect(boattype,false,ref DrawOrigin);
                scale = FendeMex.TownMenu.SceneData.PixelScale;

                vLocation = new Vector2(Xpos, 0);
                // Truncated to a whole number like the seat position. Y is always 0 here.
                vLocation.X = (int)vLocation.X;
            }

            public void UpdateSail(float DeltaTime)
            {
            }

            public void DrawSail(SpriteBatch pointspritebatch, Vector2 BoatPosition)
            {
                // Uses the same sprite sheet and 1.05 draw scale as the hull pieces.
                WorldOffsetDraw(pointspritebatch, FendeMex.AssetContainer.BoatSpriteSheet, vLocation + BoatPosition, scale * 1.05f, 0);
            }
        }
    }
}
