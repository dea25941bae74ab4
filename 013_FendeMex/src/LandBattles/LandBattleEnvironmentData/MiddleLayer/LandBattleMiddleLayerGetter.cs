/*
 * Supplies the sprite for the land battle's middle scenery layer. GetGapsAndTint gives every stage
 * and wave the same plain colour and the DistanceDraw behaviour. GetLayerItem turns a
 * LandBattleMiddleLayer value into a source rectangle and a texture sheet, and for some types it
 * picks at random among weighted variants. Rectangles come either from literal coordinates on the
 * landBattle or vikingIslands sheets or from the island, distant-mountain and beach layer-piece
 * helpers. After the choice, the origin is set to the rectangle's bottom-right corner and handed
 * to the base class for the vertical shift.
 */
using FendeMex.Game.World.Data;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.LandBattles.LandBattleEnvironmentData.MiddleLayer
{
    /// <summary>
    /// Overrides the two LayerGetterBase hooks and keeps no state of its own; the only shared state
    /// it touches is Game1.Rnd and the AssetContainer textures.
    /// </summary>
    class LandBattleMiddleLayerGetter : LayerGetterBase
    {
        /// <summary>
        /// Stage and Wave do not change the result: Clr is always reset to Vector3.One and the
        /// behaviour to DistanceDraw, while GapSet keeps whatever the caller passed in.
        /// </summary>
        public override void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
        {
            FendeMex.Game.World.Data.TownName thisTown = (FendeMex.Game.World.Data.TownName)Stage;

            Clr = Vector3.One;
            worldlayertype = WorldLayerBehaviourType.DistanceDraw;

        }
        /// <summary>
        /// The int is cast straight to LandBattleMiddleLayer. The chosen rectangle is the return
        /// value, and the sheet and origin come back through ref. MinGap and MaxInt are never
        /// written, so the caller's gap range passes through unchanged. For a value that no case
        /// matches, Item stays the 0,0,1000,1000 default and DrawSheet keeps the texture the caller
        /// passed in.
        /// </summary>
        public override Rectangle GetLayerItem(int _middlelayertype, ref Texture2D DrawSheet, ref Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            LandBattleMiddleLayer _layer = (LandBattleMiddleLayer)_middlelayertype;
            Rectangle Item = new Rectangle(0, 0, 1000, 1000);
            // Texturetype only receives what the helper methods write back through ref; DrawSheet
            // is still assigned explicitly in each case rather than taken from it.
            TEXTUREToDrawWith Texturetype = TEXTUREToDrawWith.Tex_VikingIslands;
            // This first draw advances Game1.Rnd on every call, even for cases with a single
            // rectangle. The cases with variants overwrite randie with their own draw, so changing
            // this line changes the random sequence that later calls see.
            int randie = Game1.Rnd.Next(0, 2);
            switch (_layer)
            {
                case LandBattleMiddleLayer.LushPlateau:
                    {
                        // Most cases are fixed, with one literal rectangle on one sheet, so every
                        // call for that type returns the same piece.
                        Item = new Rectangle(449,969,575,55);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.GrassFieldBack:
                    {
                        Item = new Rectangle(536,930,256,20);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.DarkScaryForest:
                    {
                        Item = new Rectangle(706,690,318,140);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.DarkForestWithTreeHouses:
                    {
                        Item = new Rectangle(707,610,317,79);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.CloseChinaMountains:
                    {
                        DrawSheet = AssetContainer.landBattle;
                        // Next(0, 2) returns 0 or 1, so each of the two mountain pieces comes up
                        // half the time.
                        randie = Game1.Rnd.Next(0, 2);
                        if (randie == 0)
                        {
                            Item = new Rectangle(611,672,94,158);
                        }
                        else
                        {
                            Item = new Rectangle(514, 687, 96, 143);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.TallThinTreesWithSunRay:
                    {
                        Item = new Rectangle(210,622,234,177);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.DesertSands:
                    {
                        DrawSheet = AssetContainer.landBattle;
                        // Next(0, 4) gives 0 to 3, and only 0 selects the 50-pixel-high strip, so
                        // it appears one time in four and the 37-pixel strip three times in four.
                        randie = Game1.Rnd.Next(0, 4);
                        if (randie == 0)
                        {
                            Item = new Rectangle(238,507,340,50);
                        }
                        else
                        {
                            Item = new Rectangle(237,469,340,37);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.OrangeTintedForestHillsWithCastle:
                    {
                        DrawSheet = AssetContainer.landBattle;
                        // This uses the same one-in-four weighting as DesertSands: a draw of 0
                        // picks the 60-pixel-high piece at 454,324, and 1, 2 or 3 pick the 304 by
                        // 40 strip.
                        randie = Game1.Rnd.Next(0, 4);
                        if (randie == 0)
                        {
                            Item = new Rectangle(454,324,304,60);
                        }
                        else
                        {
                            Item = new Rectangle(273,428,304,40);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.WheatFieldBack:
                    {
                        Item = new Rectangle(667,399,356,32);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.BambooTreesMiddle:
                    {
                        DrawSheet = AssetContainer.landBattle;
                        // The draw gives 0 to 2, so the 138-wide bamboo piece has a one-in-three
                        // chance and the 95-wide piece two in three.
                        randie = Game1.Rnd.Next(0, 3);
                        if (randie == 0)
                        {
                            Item = new Rectangle(886,105,138,165);
                        }
                        else
                        {
                            Item = new Rectangle(790,104,95,165);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.NightSereneLake:
                    {
                        Item = new Rectangle(0,481,236,38);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.CastleArchesFront:
                    {
                        Item = new Rectangle(153,298,115,164);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.SandHills:
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        Item = BeachBattle.EnvironmentData.LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SandHills, ref DrawOrigin, ref Texturetype);

                        break;
                    }
                case LandBattleMiddleLayer.Plateau:
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        {
                            // The rectangle comes from IslandData while the sheet is set
                            // separately on the line above, so the two have to be kept pointing at
                            // the same texture.
                            Item = IslandData.GetClosestIslandRectangle(ClosestIslandType.MossyRocks, ref Texturetype);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.WitheringHills:
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        Item = IslandData.GetClosestIslandRectangle(ClosestIslandType.WitheringHills, ref Texturetype);
                        break;
                    }
                case LandBattleMiddleLayer.OrangeBrownMountains:
                    {
                        // Here the rectangle is fetched before the sheet is assigned. The order
                        // does not matter because DrawSheet is not passed to the lookup.
                        Item = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.OrangeBrownMountains, ref Texturetype);
                        DrawSheet = AssetContainer.vikingIslands2;
                        break;
                    }
                case LandBattleMiddleLayer.TentsOnPlateau:
                    {
                        Item = new Rectangle(331,126,282,40);
                        DrawSheet = AssetContainer.landBattle;
                        break;
                    }
                case LandBattleMiddleLayer.OrangeRuins: //Ruins
                    {
                        // Next(0, 3) yields 0, 1 or 2, each one time in three: the first piece is
                        // on landBattle and the other two are on vikingIslands.
                        randie = Game1.Rnd.Next(0, 3);
                        if (randie == 0)
                        {
                            DrawSheet = AssetContainer.landBattle;
                            Item = new Rectangle(449,168,165,87);
                        }
                        else if (randie == 1)
                        {
                            DrawSheet = AssetContainer.vikingIslands;
                            Item = new Rectangle(867,677,84,75);
                        }
                        else if (randie == 2)
                        {
                            DrawSheet = AssetContainer.vikingIslands;
                            Item = new Rectangle(875,753,118,87);
                        }
                        else
                        {
                            DrawSheet = AssetContainer.landBattle;
                            Item = new Rectangle(206,0,384,58);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.SunkenShipDebrisAndCastleAndTrees:
                    {
                        // Seven outcomes weight the pieces: 0 or 1 give the broken ship (2 in 7),
                        // 2 gives SpruceTree02 (1 in 7), 3 gives the literal vikingIslands3
                        // rectangle (1 in 7), and 4 to 6 give SpruceTree01 (3 in 7).
                        randie = Game1.Rnd.Next(0, 7);
                        if (randie == 0 || randie == 1)
                        {
                            DrawSheet = AssetContainer.vikingIslands2;
                            Item = BeachBattle.EnvironmentData.LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.BrokenShip, ref DrawOrigin, ref Texturetype);
                        }
                        else if (randie == 2)
                        {
                            DrawSheet = AssetContainer.vikingIslands2;
                            Item = BeachBattle.EnvironmentData.LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpruceTree02, ref DrawOrigin, ref Texturetype);
                        }
                        else if (randie == 3)
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = new Rectangle(727,441,297,131);
                        }
                        else
                        {
                            DrawSheet = AssetContainer.vikingIslands2;
                            Item = BeachBattle.EnvironmentData.LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpruceTree01, ref DrawOrigin, ref Texturetype);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.LakeWithGrassAndIsland:
                    {
                        // Of six outcomes, 0 to 2 pick the 6-pixel-high vikingIslands strip (half
                        // the time), 3 or 4 pick the 13-pixel landBattle strip (one in three), and
                        // 5 picks the larger 304 by 46 piece (one in six).
                        randie = Game1.Rnd.Next(0, 6);
                        if (randie == 0 || randie == 1 || randie == 2)
                        {
                            DrawSheet = AssetContainer.vikingIslands;
                            Item = new Rectangle(0,119,256,6);
                        }
                        else if (randie == 3 || randie == 4)
                        {
                            DrawSheet = AssetContainer.landBattle;
                            Item = new Rectangle(0,0,205,13);
                        }
                        else
                        {
                            DrawSheet = AssetContainer.landBattle;
                            Item = new Rectangle(310,73,304,46);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.GreenShireHills:
                    {
                        Item = new Rectangle(374,570,350,51);
                        DrawSheet = AssetContainer.vikingIslands3;
                        break;
                    }
                case LandBattleMiddleLayer.RockyRocks:
                    {
                        // RockyRocks and the wooden fence reuse beach layer pieces. RockyRocks
                        // draws from vikingIslands while the fence uses vikingIslands2, and each
                        // sheet is set next to its lookup.
                        Item = BeachBattle.EnvironmentData.LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.RockyRocks, ref DrawOrigin, ref Texturetype);
                        DrawSheet = AssetContainer.vikingIslands;
                        break;
                    }
                case LandBattleMiddleLayer.TilableWoodenFence:
                    {
                        Item = BeachBattle.EnvironmentData.LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.Logfence, ref DrawOrigin, ref Texturetype);
                        DrawSheet = AssetContainer.vikingIslands2;
                        break;
                    }
                case LandBattleMiddleLayer.DarkBlueWhiteWallCastle:
                    {
                        // Both variants come from vikingIslands3, and the draw only switches
                        // between the 284 by 106 and 215 by 152 pieces, half the time each.
                        randie = Game1.Rnd.Next(0, 2);
                        if (randie == 0)
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = new Rectangle(223,894,284,106);
                        }
                        else
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = new Rectangle(7,872,215,152);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.BlueWhiteCastleWithWallsAndHouses:
                    {
                        // The draw gives 0 to 5. A 0 returns the same 215 by 152 piece used by
                        // DarkBlueWhiteWallCastle, and a 1 returns a near copy of its other piece,
                        // one pixel higher and narrower; each comes up one time in six. Draws 2 to
                        // 5 give the small 172 by 33 piece four times in six.
                        randie = Game1.Rnd.Next(0, 6);
                        if (randie == 0)
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = new Rectangle(7,872,215,152);
                        }
                        else if (randie == 1)
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = new Rectangle(223,893,283,106);
                        }
                        else
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = new Rectangle(508,942,172,33);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.FarawayRedBrickBlueRoofHouses:
                    {
                        // Each of the three vikingIslands pieces, 139, 46 and 56 pixels wide,
                        // comes up one time in three.
                        randie = Game1.Rnd.Next(0, 3);
                        if (randie == 0)
                        {
                            DrawSheet = AssetContainer.vikingIslands;
                            Item = new Rectangle(514,115,139,25);
                        }
                        else if (randie == 1)
                        {
                            DrawSheet = AssetContainer.vikingIslands;
                            Item = new Rectangle(468,133,46,20);
                        }
                        else
                        {
                            DrawSheet = AssetContainer.vikingIslands;
                            Item = new Rectangle(461,155,56,19);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.GroupOfTrees:
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        Item = new Rectangle(7,775,307,95);
                        break;
                    }
                case LandBattleMiddleLayer.GrassyHills:
                    {
                        DrawSheet = AssetContainer.vikingIslands;
                        {
                            Item = IslandData.GetClosestIslandRectangle(ClosestIslandType.GrassyHills, ref Texturetype);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.LushPlateauWithTrees:
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        Item = new Rectangle(129,620,292,48);
                        break;
                    }
                case LandBattleMiddleLayer.HazyTreesBack:
                    {
                        DrawSheet = AssetContainer.vikingIslands2;
                        // Three tree pieces have an equal chance here, and all of them are on the
                        // vikingIslands2 sheet that is set once above the draw.
                        randie = Game1.Rnd.Next(0, 3);
                        if (randie == 0)
                        {
                            Item = new Rectangle(495,440,63,57);
                        }
                        else if (randie == 1)
                        {
                            Item = new Rectangle(492,500,56,55);
                        }
                        else
                        {
                            Item = new Rectangle(811,520,33,51);
                        }
                        break;
                    }
                case LandBattleMiddleLayer.GhostTown:
                    {
                        // A 0 takes the HauntedShrine rectangle from the layer-piece helper, while
                        // 1 and 2 take the small 16 by 30 and 22 by 30 pieces; each outcome comes
                        // up one time in three.
                        randie = Game1.Rnd.Next(0, 3);
                        if (randie == 0)
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = BeachBattle.EnvironmentData.LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.HauntedShrine, ref DrawOrigin, ref Texturetype);
                        }
                        else if (randie == 1)
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = new Rectangle(855,793,16,30);
                        }
                        else
                        {
                            DrawSheet = AssetContainer.vikingIslands3;
                            Item = new Rectangle(875,793,22,30);
                        }
                        break;
                    }

                case LandBattleMiddleLayer.GhostMountainsBack:
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        // GhostMountainsBack reuses the NightFoggyMountains entry of
                        // DistantMountainsData, with vikingIslands3 set as the sheet beside it.
                        Item = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.NightFoggyMountains, ref Texturetype);
                        break;
                    }
                case LandBattleMiddleLayer.SnowTrees:
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        Item = new Rectangle(7,615,116,38);
                        break;
                    }
                case LandBattleMiddleLayer.SunsetCloudsFront:
                    {
                        DrawSheet = AssetContainer.vikingIslands3;
                        Item = new Rectangle(7,492,262,120);
                        break;
                    }
            }
            // The origin is reset for every case, including those whose helper already wrote
            // DrawOrigin, and is placed at the rectangle's bottom-right corner in source pixels.
            // For example, OrangeTintedForestHillsWithCastle drawing 2 returns 273,428,304,40 and
            // gives an origin of (304, 40) before the vertical shift.
            DrawOrigin = new Vector2(Item.Width, Item.Height);

            // The base method receives the origin by ref, so any vertical adjustment it makes
            // within VerticalOffsetMin to VerticalOffsetMax is what the caller gets back alongside
            // the rectangle.
            SetDrawOrigingVertical(ref DrawOrigin, VerticalOffsetMin, VerticalOffsetMax);
           
            return Item;
        }
    }
}
