/*
 * Supplies the scenery pieces for the front layer of a land-battle backdrop, plus that layer's
 * tint and draw behaviour. Each piece request casts the caller's integer to a LandBattleFrontLayer
 * value and picks one sprite variant at random with the shared Game1.Rnd. It returns that
 * variant's source rectangle and passes the matching texture out through DrawSheet. Some
 * rectangles are written inline, and others come from LayerPiecesData, the catalogue also used by
 * the beach-battle layers. Every returned piece ends with its origin reset to its own size and
 * then handed to the base class for a vertical offset. The two overrides hold no state and neither
 * reads anything the other writes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.LandBattles.LandBattleEnvironmentData.FrontLayer
{
    /// <summary>
    /// Fills in LayerGetterBase's two hooks for the land-battle front layer and keeps no fields of
    /// its own, so every result depends only on the arguments, the random draw and the shared
    /// texture containers.
    /// </summary>
    class LandBattleFrontLayerGetter : LayerGetterBase
    {
        /// <summary>
        /// Returns everything through the ref parameters. Stage and Wave do not change what is
        /// written, so every stage and wave of a land battle gets the same tint and behaviour.
        /// </summary>
        public override void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
        {
            var selectedLayer = (Game.World.Data.TownName)Stage;

            // Color.White as a Vector3 is (1, 1, 1), full intensity on all three channels.
            Clr = Color.White.ToVector3();
            // Every call reports NoDistanceDraw. GapSet is never assigned here, so the value the
            // caller passed in comes back unchanged.
            worldlayertype = WorldLayerBehaviourType.NoDistanceDraw;
        }



        /// <summary>
        /// Returns a source rectangle on the texture written to DrawSheet, and writes the piece's
        /// origin to DrawOrigin. MinGap and MaxInt are not assigned, so the caller's values come
        /// back as they were. VerticalOffsetMin and VerticalOffsetMax are only forwarded to the
        /// base helper at the end.
        /// </summary>
        public override Rectangle GetLayerItem(int piecetype, ref Texture2D DrawSheet, ref Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            // Casting an int to an enum does not throw in C#. A piecetype with no matching case
            // below goes to the default branch.
            var selectedlayerpiece = (LandBattleFrontLayer)piecetype;
            // Fallback result, kept only when no case matches. In that case DrawSheet is also left
            // as the caller passed it, and the origin becomes (1000, 1000).
            Rectangle selectedblackpiece = new Rectangle(0, 0, 1000, 1000);

            // This first draw is replaced in every case that branches on randomindex. Cases with a
            // single sprite never read it.
            int randomindex = Game1.Rnd.Next(0, 2);
            // Receives the sheet reported by LayerPiecesData, but the texture handed back to the
            // caller is whatever each branch assigns to DrawSheet. A catalogue rectangle only
            // lines up with the texture set beside it in the same branch.
            TEXTUREToDrawWith WhichSheetToUse = TEXTUREToDrawWith.Tex_VikingIslands;

            // Each case sets DrawSheet and selectedblackpiece together. When adding a variant,
            // keep the pair in the same branch, because a rectangle read against the wrong sheet
            // shows the wrong pixels.
            switch (selectedlayerpiece)
            {
                case LandBattleFrontLayer.SpruceTree:

                    // Two slots, one per spruce variant. Both are catalogue pieces drawn from
                    // vikingIslands2.
                    randomindex = Game1.Rnd.Next(0, 2);
                    if (randomindex == 0)
                    {
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpruceTree01, ref DrawOrigin, ref WhichSheetToUse);
                        DrawSheet = AssetContainer.vikingIslands2;
                    }
                    else
                    {
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpruceTree02, ref DrawOrigin, ref WhichSheetToUse);
                        DrawSheet = AssetContainer.vikingIslands2;
                    }

                    break;

                // Single fixed strip on landBattle with no random choice. It is 256 wide, so its
                // origin becomes (256, 38) before the vertical adjustment.
                case LandBattleFrontLayer.GrassField:
                    selectedblackpiece = new Rectangle(191, 986, 256, 38);
                    DrawSheet = AssetContainer.landBattle;
                    break;
                case LandBattleFrontLayer.TreeHouse:
                    // Three equal slots. All three rectangles share y 800 and height 180 and
                    // differ only in x and width.
                    randomindex = Game1.Rnd.Next(0, 3);
                    DrawSheet = AssetContainer.landBattle;
                    if (randomindex == 0)
                    {
                        selectedblackpiece = new Rectangle(219, 800, 115, 180);
                    }
                    else if (randomindex == 1)
                    {
                        selectedblackpiece = new Rectangle(106, 800, 112, 180);
                    }
                    else
                    {
                        selectedblackpiece = new Rectangle(335, 800, 113, 180);
                    }
                    break;
                case LandBattleFrontLayer.BrightTreeTrunks:
                    // Two equal slots, both narrow strips of height 180 on landBattle.
                    randomindex = Game1.Rnd.Next(0, 2);
                    DrawSheet = AssetContainer.landBattle;
                    if (randomindex == 0)
                    {
                        selectedblackpiece = new Rectangle(219, 800, 17, 180);
                    }
                    else
                    {
                        selectedblackpiece = new Rectangle(254, 800, 14, 180);
                    }
                    break;
                case LandBattleFrontLayer.DarkTallTrees:
                    // Three equal slots for three adjacent columns at y 783. Each one starts a
                    // pixel after the previous one ends: 449 + 14 = 463, then 464; 464 + 15 = 479,
                    // then 480.
                    randomindex = Game1.Rnd.Next(0, 3);
                    DrawSheet = AssetContainer.landBattle;
                    if (randomindex == 0)
                    {
                        selectedblackpiece = new Rectangle(449, 783, 14, 180);
                    }
                    else if (randomindex == 1)
                    {
                        selectedblackpiece = new Rectangle(464, 783, 15, 180);
                    }
                    else
                    {
                        selectedblackpiece = new Rectangle(480, 783, 17, 180);
                    }
                    break;
                // Single small sprite, 11 by 39, with no random choice.
                case LandBattleFrontLayer.KnightStatue:
                    DrawSheet = AssetContainer.landBattle;
                    selectedblackpiece = new Rectangle(498, 921, 11, 39);
                    break;
                case LandBattleFrontLayer.DesertRocksAndDebris:
                    DrawSheet = AssetContainer.landBattle;
                    // Nine slots and nine distinct rectangles, one per index. A new variant needs
                    // both a wider upper bound and a new branch before the final else, or it is
                    // never picked.
                    randomindex = Game1.Rnd.Next(0, 9);
                    if (randomindex == 0)
                    {
                        selectedblackpiece = new Rectangle(445, 753, 68, 29);
                    }
                    else if (randomindex == 1)
                    {
                        selectedblackpiece = new Rectangle(498, 783, 14, 5);
                    }
                    else if (randomindex == 2)
                    {
                        selectedblackpiece = new Rectangle(447, 727, 25, 25);
                    }
                    else if (randomindex == 3)
                    {
                        selectedblackpiece = new Rectangle(473, 724, 40, 28);
                    }
                    else if (randomindex == 4)
                    {
                        selectedblackpiece = new Rectangle(456, 710, 26, 13);
                    }
                    else if (randomindex == 5)
                    {
                        selectedblackpiece = new Rectangle(483, 694, 30, 29);
                    }
                    else if (randomindex == 6)
                    {
                        selectedblackpiece = new Rectangle(459, 694, 23, 15);
                    }
                    else if (randomindex == 7)
                    {
                        selectedblackpiece = new Rectangle(464, 678, 25, 15);
                    }
                    else
                    {
                        selectedblackpiece = new Rectangle(490, 681, 23, 12);
                    }
                    break;
                // This case and the next four each map to one fixed landBattle rectangle, so they
                // always return the same piece.
                case LandBattleFrontLayer.OrangeTintedLake:
                    DrawSheet = AssetContainer.landBattle;
                    selectedblackpiece = new Rectangle(579, 481, 170, 16);
                    break;
                case LandBattleFrontLayer.WheatField:
                    DrawSheet = AssetContainer.landBattle;
                    selectedblackpiece = new Rectangle(506, 385, 158, 42);
                    break;
                case LandBattleFrontLayer.CastleWithWindowFront:
                    DrawSheet = AssetContainer.landBattle;
                    selectedblackpiece = new Rectangle(36, 520, 126, 191);
                    break;
                case LandBattleFrontLayer.CastleWithLamps:
                    DrawSheet = AssetContainer.landBattle;
                    selectedblackpiece = new Rectangle(366, 279, 87, 112);
                    break;
                case LandBattleFrontLayer.GiantRottingTree:
                    DrawSheet = AssetContainer.landBattle;
                    selectedblackpiece = new Rectangle(751, 481, 273, 128);
                    break;
                case LandBattleFrontLayer.BambooWithShrine:
                    DrawSheet = AssetContainer.landBattle;
                    // Five slots. Indices 0–1 and 2–3 give the first two rectangles two slots
                    // each, and index 4 alone picks the third. These first two rectangles are
                    // identical to those in the next case.
                    randomindex = Game1.Rnd.Next(0, 5);
                    if (randomindex == 0 || randomindex == 1)
                    {
                        selectedblackpiece = new Rectangle(614, 93, 85, 162);
                    }
                    else if (randomindex == 2 || randomindex == 3)
                    {
                        selectedblackpiece = new Rectangle(700, 87, 89, 168);
                    }
                    else
                    {
                        selectedblackpiece = new Rectangle(897, 20, 127, 83);
                    }
                    break;
                case LandBattleFrontLayer.BambooWithMonsterStatueAndLamp:
                    DrawSheet = AssetContainer.landBattle;
                    // Seven slots. The two shared bamboo rectangles take two slots each (0–1 and
                    // 2–3), and indices 4, 5 and 6 each pick one smaller 33–34 by 73 sprite.
                    randomindex = Game1.Rnd.Next(0, 7);
                    if (randomindex == 0 || randomindex == 1)
                    {
                        selectedblackpiece = new Rectangle(614, 93, 85, 162);
                    }
                    else if (randomindex == 2 || randomindex == 3)
                    {
                        selectedblackpiece = new Rectangle(700, 87, 89, 168);
                    }
                    else if (randomindex == 4)
                    {
                        selectedblackpiece = new Rectangle(0, 594, 34, 73);
                    }
                    else if (randomindex == 5)
                    {
                        selectedblackpiece = new Rectangle(164, 537, 33, 73);
                    }
                    else
                    {
                        selectedblackpiece = new Rectangle(0, 520, 34, 73);
                    }
                    break;
                case LandBattleFrontLayer.SpruceTreeWithWindmillAndHouse:
                    DrawSheet = AssetContainer.vikingIslands2;
                    // Nine slots, with all four pieces from the catalogue on vikingIslands2. 0 is
                    // the house, 2 the windmill, 3–5 SpruceTree02, and the rest fall to the else.
                    // Indices 1, 6, 7 and 8 therefore give SpruceTree01 four slots of nine.
                    randomindex = Game1.Rnd.Next(0, 9);
                    if (randomindex == 0)
                    {
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.WoodenHouse, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 2)
                    {
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Windmill, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 3 || randomindex == 4 || randomindex == 5)
                    {
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpruceTree02, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else
                    {
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpruceTree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;
                // This case and the next two are single catalogue pieces, each on a different
                // vikingIslands sheet.
                case LandBattleFrontLayer.SandHills:
                    DrawSheet = AssetContainer.vikingIslands2;
                    selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SandHills, ref DrawOrigin, ref WhichSheetToUse);
                    break;
                case LandBattleFrontLayer.HeavyFog:
                    DrawSheet = AssetContainer.vikingIslands3;
                    selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.HeavyFog, ref DrawOrigin, ref WhichSheetToUse);
                    break;
                case LandBattleFrontLayer.Statue:
                    DrawSheet = AssetContainer.vikingIslands;
                    selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Statue, ref DrawOrigin, ref WhichSheetToUse);
                    break;
                case LandBattleFrontLayer.CactusAndSkulls:
                    DrawSheet = AssetContainer.vikingIslands;
                    // Six slots. Indices 0 and 1 pick the two inline rectangles, and 2 to 5 fall
                    // through to the catalogue SkullOnStick, four slots of six.
                    randomindex = Game1.Rnd.Next(0, 6);
                    if (randomindex == 0)
                    {
                        selectedblackpiece = new Rectangle(986, 636, 26, 40);
                    }
                    else if (randomindex == 1)
                    {
                        selectedblackpiece = new Rectangle(509, 705, 28, 46);
                    }
                    else
                    {
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SkullOnStick, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;
                case LandBattleFrontLayer.TentTreeAndFence:
                    // Eleven slots, and the sheet changes per branch because the variants live on
                    // three different textures. Indices 0–1 and 2–3 are inline landBattle
                    // rectangles, 4–5 Tree01, 6 Tent, and 7–10 Tree02.
                    randomindex = Game1.Rnd.Next(0, 11);
                    if (randomindex == 0 || randomindex == 1)
                    {
                        DrawSheet = AssetContainer.landBattle;
                        selectedblackpiece = new Rectangle(330, 239, 117, 33);
                    }
                    else if (randomindex == 2 || randomindex == 3)
                    {
                        DrawSheet = AssetContainer.landBattle;
                        selectedblackpiece = new Rectangle(164, 520, 54, 16);
                    }
                    else if (randomindex == 4 || randomindex == 5)
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Tree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 6)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Tent, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Tree02, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;
                case LandBattleFrontLayer.HousesOnWater:
                    DrawSheet = AssetContainer.landBattle;
                    // Three slots but only two rectangles. Index 0 picks the 239-wide one, and 1
                    // and 2 both pick the 202-wide one, so that one takes two slots of three.
                    randomindex = Game1.Rnd.Next(0, 3);
                    if (randomindex == 0)
                    {
                        selectedblackpiece = new Rectangle(784, 432, 239, 40);
                    }
                    else
                    {
                        selectedblackpiece = new Rectangle(579, 432, 202, 40);
                    }
                    break;

                // This case and the next are single large rectangles on vikingIslands3, 496 by 245
                // and 481 by 194.
                case LandBattleFrontLayer.BlueCastle:
                    DrawSheet = AssetContainer.vikingIslands3;
                    selectedblackpiece = new Rectangle(528, 0, 496, 245);
                    break;
                case LandBattleFrontLayer.RedCastle:
                    DrawSheet = AssetContainer.vikingIslands3;
                    selectedblackpiece = new Rectangle(543, 246, 481, 194);
                    break;
                case LandBattleFrontLayer.CastleWaterFrontAndPinkFlowerTrees:
                    // Ten slots across two sheets. 0 and 7 are single-slot inline rectangles on
                    // vikingIslands3. 1–2 and 5–6 are two-slot inline rectangles on the same
                    // sheet. 3–4 is YellowSpruceTree02, and 8–9 is YellowSpruceTree01, both from
                    // the catalogue on vikingIslands2.
                    randomindex = Game1.Rnd.Next(0, 10);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(801, 579, 223, 140);
                    }
                    else if (randomindex == 1 || randomindex == 2)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(792, 800, 58, 23);
                    }
                    else if (randomindex == 3 || randomindex == 4)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.YellowSpruceTree02, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 5 || randomindex == 6)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(569, 622, 84, 73);
                    }
                    else if (randomindex == 7)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(445, 752, 94, 140);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.YellowSpruceTree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;

                case LandBattleFrontLayer.BushesAndPinkFlowerTrees:
                    // Five slots, reusing two inline rectangles from the previous case. Indices
                    // 0–1 pick the 58 by 23 rectangle, 2 YellowSpruceTree02, 3 the 84 by 73
                    // rectangle, and 4 YellowSpruceTree01.
                    randomindex = Game1.Rnd.Next(0, 5);
                    if (randomindex == 0 || randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(792, 800, 58, 23);
                    }
                    else if (randomindex == 2)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.YellowSpruceTree02, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 3)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(569, 622, 84, 73);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.YellowSpruceTree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;
                case LandBattleFrontLayer.RedBrickHousesAndTreesAndLavender:
                    // Six slots. Indices 0 and 1 are inline rectangles on vikingIslands3. Indices
                    // 2–3 (Tree01) and 4–5 (Tree02) are catalogue pieces on vikingIslands.
                    randomindex = Game1.Rnd.Next(0, 6);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(0, 298, 225, 122);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(227, 298, 314, 138);
                    }
                    else if (randomindex == 2 || randomindex == 3)
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Tree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Tree02, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;

                case LandBattleFrontLayer.ShireHouses:
                    // Two equal slots, both on vikingIslands3: a wide 519 by 103 strip or a small
                    // 76 by 40 sprite.
                    randomindex = Game1.Rnd.Next(0, 2);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(0, 194, 519, 103);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(725, 581, 76, 40);
                    }

                    break;
                case LandBattleFrontLayer.GiantTreeHouse:
                    // The only case here that draws from UISheetThree, one fixed 526 by 281
                    // rectangle.
                    DrawSheet = AssetContainer.UISheetThree;
                    selectedblackpiece = new Rectangle(498, 743, 526, 281);
                    break;
                case LandBattleFrontLayer.GrassHouse:
                    // Single fixed rectangle on vikingIslands3 with no random choice.
                    DrawSheet = AssetContainer.vikingIslands3;
                    selectedblackpiece = new Rectangle(0, 421, 193, 70);
                    break;
                case LandBattleFrontLayer.SkullsAndRocksAndDeadTree:
                    // Six slots, all catalogue pieces on vikingIslands. Indices 0 and 1 both give
                    // Rock01, so each of the three pieces (rock, dead tree, skull) gets exactly
                    // two slots.
                    randomindex = Game1.Rnd.Next(0, 6);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Rock01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Rock01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 2 || randomindex == 3)
                    {


                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Deadtree, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SkullOnStick, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;
                case LandBattleFrontLayer.CatapultAndBarriersAndCratesAndWindMill:
                    // Nine slots. 0 is Catapult, 1 Windmill on vikingIslands2, 2–3 Crates and 4
                    // SpikeyBarrier. Indices 5 to 8 fall to the else, giving YellowSpruceTree01 on
                    // vikingIslands2 four slots of nine.
                    randomindex = Game1.Rnd.Next(0, 9);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Catapult, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Windmill, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 2 || randomindex == 3)
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Crates, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 4)
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpikeyBarrier, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.YellowSpruceTree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;
                case LandBattleFrontLayer.RockHouses:
                    // Three equal slots on vikingIslands3. The rectangles share y 441 and sit side
                    // by side: 489 + 54 = 543, then 544; 544 + 80 = 624, then 625.
                    randomindex = Game1.Rnd.Next(0, 3);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(489, 441, 54, 92);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(544, 441, 80, 100);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(625, 441, 80, 108);
                    }
                    break;

                case LandBattleFrontLayer.DesertMerchandise:
                    // Six slots, all catalogue pieces on vikingIslands2. 0 is Camel, 1 CarpetRack,
                    // 2–3 BigPot and 4–5 SmallPot.
                    randomindex = Game1.Rnd.Next(0, 6);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Camel, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.CarpetRack, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 2 || randomindex == 3)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.BigPot, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SmallPot, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;
                case LandBattleFrontLayer.PinkandYellowTrees:
                    // Four slots on vikingIslands2. Indices 0–1 give the 91 by 75 rectangle two
                    // slots, 2 picks the catalogue YellowSpruceTree01, and 3 the 80 by 86
                    // rectangle.
                    randomindex = Game1.Rnd.Next(0, 4);
                    if (randomindex == 0 || randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = new Rectangle(619, 328, 91, 75);
                    }
                    else if (randomindex == 2)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.YellowSpruceTree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = new Rectangle(538, 328, 80, 86);
                    }
                    break;
                case LandBattleFrontLayer.TreesMid:
                    // Single fixed rectangle on vikingIslands3 with no random choice.
                    selectedblackpiece = new Rectangle(386, 622, 182, 58);
                    DrawSheet = AssetContainer.vikingIslands3;
                    break;
                case LandBattleFrontLayer.HousesOnStilts:
                    // Eight slots on vikingIslands2. Index 0 is the inline 162 by 162 rectangle, 1
                    // and 2 the two yellow spruces, and 3 SpruceTree02. Indices 4 to 7 all give
                    // SpruceTree01, half of the slots.
                    randomindex = Game1.Rnd.Next(0, 8);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = new Rectangle(648, 438, 162, 162);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.YellowSpruceTree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 2)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.YellowSpruceTree02, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else if (randomindex == 3)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpruceTree02, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpruceTree01, ref DrawOrigin, ref WhichSheetToUse);
                    }
                    break;
                case LandBattleFrontLayer.BeeHivesAndBeeTrees:
                    // Eight slots on vikingIslands3. Indices 0, 1 and 2 each pick one larger
                    // sprite. Indices 3 to 7 go to a second draw, so five slots of eight end up as
                    // one of the small 17 by 24 sprites.
                    randomindex = Game1.Rnd.Next(0, 8);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(314, 744, 126, 148);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(7, 654, 117, 120);
                    }
                    else if (randomindex == 2)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(569, 622, 84, 73);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        // Second, independent draw over five equal slots. All five rectangles
                        // share y 917 and size 17 by 24 and differ only in x.
                        int flor = Game1.Rnd.Next(0, 5);
                        if (flor == 0)
                        {
                            selectedblackpiece = new Rectangle(595, 917, 17, 24);
                        }
                        else if (flor == 1)
                        {
                            selectedblackpiece = new Rectangle(616, 917, 17, 24);
                        }
                        else if (flor == 2)
                        {
                            selectedblackpiece = new Rectangle(636, 917, 17, 24);
                        }
                        else if (flor == 3)
                        {
                            selectedblackpiece = new Rectangle(657, 917, 17, 24);
                        }
                        else
                        {
                            selectedblackpiece = new Rectangle(677, 917, 17, 24);
                        }
                    }


                    break;
                case LandBattleFrontLayer.HazyTrees:
                    // Two equal slots on vikingIslands2.
                    randomindex = Game1.Rnd.Next(0, 2);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = new Rectangle(560, 512, 86, 77);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        selectedblackpiece = new Rectangle(569, 438, 78, 73);
                    }
                    break;
                case LandBattleFrontLayer.HiraganaTreesNight:
                    // Five equal slots on vikingIslands3, all sharing y 437 with different sizes.
                    randomindex = Game1.Rnd.Next(0, 5);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(448, 437, 37, 89);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(395, 437, 52, 86);
                    }
                    else if (randomindex == 2)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(360, 437, 34, 84);
                    }
                    else if (randomindex == 3)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(342, 437, 17, 51);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(314, 437, 27, 45);
                    }
                    break;
                case LandBattleFrontLayer.SnowTents:
                    // Four equal slots on vikingIslands3.
                    randomindex = Game1.Rnd.Next(0, 4);
                    if (randomindex == 0)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(248, 667, 56, 53);
                    }
                    else if (randomindex == 1)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(248, 721, 66, 52);
                    }
                    else if (randomindex == 2)
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(544, 863, 60, 53);
                    }
                    else
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        selectedblackpiece = new Rectangle(318, 693, 43, 50);
                    }
                    break;

                // Unmatched values leave selectedblackpiece at the 1000 by 1000 fallback and leave
                // DrawSheet untouched.
                default:
                    break;
            }
            // This replaces any origin LayerPiecesData wrote through ref DrawOrigin, so every
            // piece starts from its own width and height. For example, KnightStatue's 11 by 39
            // rectangle gives (11, 39).
            DrawOrigin = new Vector2(selectedblackpiece.Width, selectedblackpiece.Height);
            // Must run after the origin is reset above, or that assignment would overwrite the
            // vertical adjustment. The base helper receives the caller's offset range unchanged.
            base.SetDrawOrigingVertical(ref DrawOrigin, VerticalOffsetMin, VerticalOffsetMax);
            // The caller gets the rectangle, and through the ref parameters the sheet and origin
            // that go with it.
            return selectedblackpiece;
        }



    }
}
