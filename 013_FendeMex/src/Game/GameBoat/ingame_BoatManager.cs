/*
 * Builds a raid boat from the player's last selected boat data and gives it to the position
 * controller, which owns it from then on. The army manager and the spray manager also read that
 * same boat. Each update moves the boat, updates the boat and its army, and switches the spray
 * between cruising and winding down when the boat starts or stops. A pool of wood pieces is reused
 * for hit splinters.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Particles;
using FendeMex.Boats;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.RowBar;

namespace FendeMex.Game.GameBoat
{
    /// <summary>
    /// The player's boat in a sea raid: the boat built from the selected boat data, its position
    /// along the sea, the vikings rowing it and the spray around it. Each row from the row bar
    /// pushes it forward; hits throw rowers out and splinter the wood; with nobody left it sinks.
    /// </summary>
    class ingame_BoatManager
    {
        /// <summary>
        /// The Boat lives here, as ingameboatpositioncontroller.boat, and every other part reaches
        /// it through this field.
        /// </summary>
        public inGameBoatPositionController ingameboatpositioncontroller;
        public BoatArmyManager boatarmymanager;
        public WaterSplash.WaterSplashManager watersplashManager;

        List<ExplodingThing> explodingwood;
        /// <summary>
        /// Whether the boat moved on the previous update. It starts false, so the first update with
        /// speed switches the spray to its cruising loop.
        /// </summary>
        bool wasmoving;

        public ingame_BoatManager(Player player)
        {
            // Every raid rows out from the start of the sea; the run's live stats count from here.
            inGameBoatPositionController.CurrentBoatPosition = 0;
            player.livestats.StartGame(0, player);

            Boat boat = new Boat(player.GetMostRecentlySelectedBoatData());
            ingameboatpositioncontroller = new inGameBoatPositionController(boat);
            boatarmymanager = new BoatArmyManager(boat, player);
            // IsNight is true here, so every clip these layers play gets the "night_" prefix. They
            // start on the still-water loop because the boat begins at rest.
            watersplashManager = new WaterSplash.WaterSplashManager(boat, true);
            watersplashManager.ForceAnimation(WaterSplash.WaterSplashManager.ANIM_TYPE.STAGNANT_LOOP);

            explodingwood = new List<ExplodingThing>();
            // Thirty pieces are made up front. SpawnExplodingWood only wakes inactive ones, so no
            // pieces are created during play.
            for (int i = 0; i < 30; i++)
            {
                explodingwood.Add(new ExplodingThing(new Rectangle(891, 95, 7, 5), Game1.Rnd));
            }
        }

        public Vector2 GetOccupiedSeatLocation(int SeatIndex)
        {
            return boatarmymanager.GetOccupiedSeatLocation(SeatIndex);
        }

        public Vector2 GetRandomOccupiedSeatLocation(ref int SeatIndex)
        {
            return boatarmymanager.GetRandomOccupiedSeatLocation(ref SeatIndex);
        }

        /// <summary>
        /// Acts on the row the player just made on the row bar.
        /// </summary>
        public void DoAction(TargetZone targetzone, BarGameplayProgressRecord progressrecord, bool FireOffCombo, bool newbuttontouch)
        {
            // A missed row, or any row while sinking, changes neither the progress record nor the
            // boat's speed.
            if (targetzone == TargetZone.None || ingameboatpositioncontroller.boat.boatsinkingmanager.isSinking)
                return;

            progressrecord.DoAction(targetzone, FireOffCombo);
            ingameboatpositioncontroller.Row(targetzone, FireOffCombo);
        }

        public void SpawnExplodingWood(Vector2 Position)
        {
            int spawned = 0;
            // Wakes at most six idle pieces per hit. If fewer are idle, fewer spawn, and with all
            // thirty in flight none spawn.
            for (int i = 0; i < explodingwood.Count && spawned < 6; i++)
            {
                if (!explodingwood[i].bActive)
                {
                    explodingwood[i].SpawnExplodingShit(Position, new Vector2(0, 1.2f), Game1.Rnd, 2f, 4f, 300f, 600f, 360f, -1f, 1f, -1f, -0.3f);
                    spawned++;
                }
            }
        }

        public void StartSinking()
        {
            ingameboatpositioncontroller.boat.boatsinkingmanager.StartSinking(20f);
            // Zeroing the speed stops the boat at once. Rows are also refused while it sinks, so
            // the speed stays at zero from here on.
            ingameboatpositioncontroller.velocity = 0;
            watersplashManager.PlayStoppingAnimation();
        }

        public void Updateingame_BoatManager(float DeltaTime, Player player)
        {
            // The position is updated first, so the boat, army and spray all work from this
            // frame's position.
            ingameboatpositioncontroller.UpdateinGameBoatPositionController(DeltaTime);
            ingameboatpositioncontroller.boat.UpdateBoat(DeltaTime);
            boatarmymanager.UpdateBoatArmyManager(DeltaTime);

            bool moving = ingameboatpositioncontroller.velocity > 0;
            // The spray changes only when the moving state flips. While the boat sinks, wasmoving
            // is left as it was.
            if (moving != wasmoving && !ingameboatpositioncontroller.boat.boatsinkingmanager.isSinking)
            {
                if (moving)
                    watersplashManager.ForceAnimation(WaterSplash.WaterSplashManager.ANIM_TYPE.CONSTANT_LOOP);
                else
                    watersplashManager.PlayStoppingAnimation();
                wasmoving = moving;
            }
            watersplashManager.UpdateWaterSplashManager(DeltaTime);

            for (int i = 0; i < explodingwood.Count; i++)
            {
                explodingwood[i].updateExplodingShit(DeltaTime);
            }
        }

        public void PreDrawInGameBoatManager(SpriteBatch pointspritebatch)
        {
            ingameboatpositioncontroller.boat.PreDrawBoat(pointspritebatch);
        }

        public void DrawInGameBoatManager(SpriteBatch pointspritebatch)
        {
            // Drawn back to front: rowers, then the hull, then the spray, then the wood on top.
            boatarmymanager.DrawBoatArmyManager(pointspritebatch);
            ingameboatpositioncontroller.boat.DrawBoat(pointspritebatch);
            watersplashManager.DrawWaterSplashManager(pointspritebatch);
            for (int i = 0; i < explodingwood.Count; i++)
            {
                explodingwood[i].DrawExplodingThing(pointspritebatch, AssetContainer.SpriteSheet2, Vector2.Zero);
            }
        }
    }
}
