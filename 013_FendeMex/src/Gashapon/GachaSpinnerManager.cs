/*
 * Drives one gachapon reveal slot: an ObjectSetter cycles through item images and then settles on
 * the prize, and a RevealParticles burst plays when the reveal fires. Callers update through
 * UpdateGachaSpinnerManager and draw the item with DrawGachaSpinnerManager. The particles are
 * drawn separately through PostDraw, so the caller can draw them in a later pass.
 */
using Microsoft.Xna.Framework;
using FendeMex.Gashapon.Spinner;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Audio;

namespace FendeMex.Gashapon
{
    class GachaSpinnerManager
    {
        public ObjectSetter objectsetting;
        RevealParticles revealparticles;

        public GachaSpinnerManager(GashaponCategories gachcategory, GashaponCalculator.GachaGen gachagen)
        {
            objectsetting = new ObjectSetter(gachcategory, gachagen);
            revealparticles = new RevealParticles();
        }

        public void UpdateGachaSpinnerManager(bool ActivateNow, float DeltaTime, Vector2 MiniFranePosition)
        {
            objectsetting.UpdateObjectSetter(DeltaTime, ActivateNow);

            // Each update with ActivateNow true plays the coin sound again and respawns every
            // particle at the frame position.
            if (ActivateNow)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Coin02);
                revealparticles.StartExplosion(MiniFranePosition);
            }

            revealparticles.Updateexplodingthings(DeltaTime);

        }

        public void DrawGachaSpinnerManager(SpriteBatch pointspritebatch, Vector2 MiniFranePosition)
        {
            objectsetting.DrawObjectSetter(pointspritebatch, MiniFranePosition);       
        }

        public void PostDraw(SpriteBatch pointspritebatch)
        {
            revealparticles.DrawExplodingThings(pointspritebatch);
        }

    }
}
