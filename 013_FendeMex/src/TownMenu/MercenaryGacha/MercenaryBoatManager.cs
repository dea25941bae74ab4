/*
 * Sets up one BlackHand boat with five built seats at a fixed spot, plus a water-splash manager
 * bound to that same boat. It forwards per-frame update, pre-draw and draw calls to both in a set
 * order.
 */
using Microsoft.Xna.Framework.Graphics;

using FendeMex.Boats;
using FendeMex.TownMenu.World;

namespace FendeMex.TownMenu.MercenaryGacha
{
    class MercenaryBoatManager
    {

        public Boat boat;
        WaterSplashes.MercenaryWaterSplashes watersplashManager;

        public MercenaryBoatManager()
        {
            PlayerBoatData mypocketcapboat = new PlayerBoatData(BoatType.BlackHand);
            mypocketcapboat.SeatsBuilt = 5;
            mypocketcapboat.ThisBoatType = BoatType.BlackHand;
            boat = new Boat(mypocketcapboat);
            boat.BoatPosition.X = 8000;
            boat.BoatPosition.Y = 40;

            watersplashManager = new WaterSplashes.MercenaryWaterSplashes(boat);
        }

        public void UpdateMercenaryBoatManager(float DeltaTime)
        {
            // The boat updates before the splashes, so the splash manager, which holds this same
            // Boat, works from this frame's boat state.
            boat.UpdateBoat(DeltaTime);

            watersplashManager.UpdateMercenaryWaterSplashes(DeltaTime);
        }

        public void PreDrawMercenaryBoatManager(SpriteBatch pointsspritebatch)
        {
            boat.PreDrawBoat(pointsspritebatch);
        }

        public void DrawMercenaryBoatManager(SpriteBatch pointsspritebatch)
        {
            // The splashes are drawn after the boat, in the same sprite batch.
            boat.DrawBoat(pointsspritebatch);

            watersplashManager.DrawMercenaryWaterSplashes(pointsspritebatch);
        }
            
    }
}
