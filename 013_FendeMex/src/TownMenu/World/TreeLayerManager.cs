/*
 * Builds the tree layer of the town menu: tiled tree strips, waterfalls and one-off props, each at
 * a fixed world position. Trees are laid out as normal tiles one depth-adjusted width apart, plus
 * left and right edge pieces, in the same way as the mountain layer. Update and draw walk the
 * pieces in a fixed order; the waterfalls take part only while the Songkran flag is on, and the
 * cave and tavern are public so other code can reach them, for example for cave tap checks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.TownMenu.World.FrontTreeLayer;
using FendeMex.TownMenu.World.MainLayer;
using FendeMex.TownMenu.World.TreeLayer;
using SEngine.Input;

namespace FendeMex.TownMenu.World
{
    internal class TreeLayerManager
    {
        public TreeLayerManager()
        {
            barrel = new Barrel();
            tavernbarrels = new TavernBarrels();
            boatskeleton = new BoatSkeleton();
            moneypile = new MoneyPile();
            moneypile2 = new MoneyPile();
            caveoftime = new CaveOfTime();
            tavernhouse = new TavernHouse();
            crates = new Crates();
            tunneloftimesignboard = new TunnelOfTimeSignboard();
            // Both piles are built the same way, so the second is moved here to stand apart from
            // the first at -5100.
            moneypile2.vLocation.X = -4760f;
            // Overrides the crates' own origin, depth and position after construction, so changes
            // made inside Crates to these values do not show.
            crates.DrawOrigin.Y = crates.DrawRect.Height - SceneData.FloorHeight + 2f;
            crates.SetZDepth(0.15f);
            crates.vLocation.X = -850f;
            scarecrow = new ScareCrow();
            int segmentCount = 2;
            // Tile spacing as in MountainLayerManager, using the darker-tree depth: 512 *
            // PixelScale / (1 - depth).
            float tileWidth = 512f * SceneData.PixelScale * (1f / (1f - SceneData.ZDepthOfDarkerTrees));
            float nextX = -tileWidth * segmentCount;
            // The first tile starts two widths left of zero, then moves 1000 to the right.
            nextX += 1000f;
            float startX = nextX;
            waterfall = new List<Waterfall>();
            // Four waterfalls are made; the first keeps its default X and is lowered by 50, and
            // the others are moved to X 1700, 600 and -1500.
            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    Waterfall fall = new Waterfall();
                    fall.vLocation.Y += 50f;
                    waterfall.Add(fall);
                }
                else if (i == 1)
                {
                    Waterfall fall = new Waterfall();
                    fall.vLocation.X = 1700f;
                    waterfall.Add(fall);
                }
                else if (i == 2)
                {
                    Waterfall fall = new Waterfall();
                    fall.vLocation.X = 600f;
                    waterfall.Add(fall);
                }
                else
                {
                    Waterfall fall = new Waterfall();
                    fall.vLocation.X = -1500f;
                    waterfall.Add(fall);
                }
            }
            trees = new List<Trees>();
            // With segmentCount 2 this runs for i = 0, 1 and 2 and adds, in order: a normal tile,
            // the left edge piece, a second normal tile, and the closing piece placed after the
            // last normal tile.
            for (int i = 0; i <= segmentCount; i++)
            {
                if (i != segmentCount)
                {
                    Trees tree = new Trees(TreeType.normal);
                    tree.vLocation.X = nextX;
                    nextX += tileWidth;
                    trees.Add(tree);
                }
                else
                {
                    Trees tree = new Trees(TreeType.DownToGroundTreePiece);
                    tree.vLocation.X = nextX;
                    trees.Add(tree);
                }
                if (i == 0)
                {
                    Trees leftTree = new Trees(TreeType.DownToGroundLeftTreePiece);
                    // The origin at full width makes the left piece reach leftwards, putting its
                    // right edge at startX + 1000.
                    leftTree.DrawOrigin.X = leftTree.DrawRect.Width;
                    leftTree.vLocation.X = startX + 1000f;
                    trees.Add(leftTree);
                }
            }
        }

        public void UpdateTrees(float DeltaTime)
        {
            // Props with animation or alpha changes are updated here; the barrel, crates, money
            // piles and others are only drawn.
            tavernhouse.UpdateTavernHouse(DeltaTime);
            boatskeleton.UpdateBoatSkeleton(DeltaTime);
            caveoftime.UpdateCaveOfTime(DeltaTime);
            tunneloftimesignboard.UpdateTunnelOfTimeSignboard(DeltaTime);
            foreach (Trees tree in trees)
            {
                tree.UpdateTrees();
            }
            // Waterfalls update and draw only while GameFlags.IsSongkran is set, so they stay
            // frozen and hidden otherwise.
            if (GameFlags.IsSongkran)
            {
                foreach (Waterfall fall in waterfall)
                {
                    fall.UpdateWaterfall(DeltaTime);
                }
            }
        }

        public void DrawTrees(SpriteBatch pointspritebatch)
        {
            // Trees go first and the waterfalls next, so both lie behind every prop drawn after
            // them.
            foreach (Trees tree in trees)
            {
                tree.DrawTrees(pointspritebatch);
            }
            if (GameFlags.IsSongkran)
            {
                foreach (Waterfall fall in waterfall)
                {
                    fall.DrawWaterfall(pointspritebatch);
                }
            }
            // Later calls draw over earlier ones, so the signboard is drawn after the cave and the
            // tavern barrels last of all.
            boatskeleton.DrawBoatSkeleton(pointspritebatch);
            barrel.DrawBarrel(pointspritebatch);
            scarecrow.DrawScareCrow(pointspritebatch);
            moneypile.DrawMoneyPile(pointspritebatch);
            moneypile2.DrawMoneyPile(pointspritebatch);
            caveoftime.DrawCaveOfTime(pointspritebatch);
            tavernhouse.DrawTavernHouse(pointspritebatch);
            tunneloftimesignboard.DrawTunnelOfTimeSignboard(pointspritebatch);
            crates.DrawCrates(pointspritebatch);
            tavernbarrels.DrawTavernBarrels(pointspritebatch);
        }

        private List<Trees> trees;

        private BoatSkeleton boatskeleton;

        private Barrel barrel;

        private ScareCrow scarecrow;

        /// <summary>
        /// Public so other code can reach the tavern directly.
        /// </summary>
        public TavernHouse tavernhouse;

        private MoneyPile moneypile;

        private MoneyPile moneypile2;

        /// <summary>
        /// Public so callers can run CheckForTaps on the cave.
        /// </summary>
        public CaveOfTime caveoftime;

        private TavernBarrels tavernbarrels;

        private Crates crates;

        private TunnelOfTimeSignboard tunneloftimesignboard;

        private List<Waterfall> waterfall;
    }
}
