/*
 * Shows the next viking available to recruit and hands it off when it is bought. The viking is
 * static, so every instance shares the same one. Buying passes it to the pop-out manager, spawns
 * coins, and puts a new random viking at the stored spot. The lerper is restarted on each
 * purchase, and its value sets the drawn scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Recruitment.Recruitment
{
    class NewVikingManager
    {
        /// <summary>
        /// Shared across instances and created only when it is still null.
        /// </summary>
        static PixelCharacter.Character nextviking;

        public Vector2 Location;

        LerpHandler_Float lerper;

        public NewVikingManager(float FrameTopLocation)
        {
            if (nextviking == null)
            {
                nextviking = FendeMex.VikingCharacters.GetViking.GetRandomViking(SceneData.PixelScale, false);
            }
            // Each new instance moves the shared viking to its own position, overwriting wherever
            // an earlier instance put it.
            nextviking.vLocation = new Vector2(1110, FrameTopLocation + 170 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            Location = nextviking.vLocation;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 1, 3, false);
        }

        public void BuyViking(Vector2 Offset, PopOutVikingManager popoutvikingmanager)
        {
            // The offset is added before the hand-off, so the pop-out manager receives the viking
            // at its on-screen position.
            nextviking.vLocation += Offset;
            popoutvikingmanager.AddViking(nextviking);

            ExplodingFrontParticles.ExplodingCoinsManager.instance.Spawn(ExplodingFrontParticles.ParticleData.SPRITE.COIN, nextviking.vLocation, 20);

            nextviking = VikingCharacters.GetViking.GetRandomViking
                (SceneData.PixelScale, false);

            nextviking.vLocation = Location;
            lerper.SetLerp(true, 0, 1, 1, false);
        }

        public void updateNewVikingManager(float DeltaTime, FendeMex.TownMenu.Army.TownArmyManager townarmymanager)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawNewVikingManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The scale is set from the lerper just for this draw and restored afterwards, because
            // the same viking object is shared and later handed off.
            nextviking.scale = lerper.Value * SceneData.PixelScale;
            nextviking.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Offset, true, true, false, true);
            nextviking.scale = SceneData.PixelScale;
        }
    }
}
