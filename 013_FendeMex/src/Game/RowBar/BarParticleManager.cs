/*
 * Spawns and animates the pooled burst particles around the row button. A fixed pool of 100
 * ExplodingThing objects is built once. SpawnParticle activates idle ones,
 * UpdateBarParticleManager ticks every pooled item each frame, and DrawBarParticleManager renders
 * them all. Spawns come from two sources: a trickle of small white bursts while the button is
 * held, paced by SpawnTimer, and a one-off burst from DoEvent when a stroke resolves to a target
 * zone, sized and coloured by that zone. Some zones spawn nothing and instead start hero specials
 * through HeroSpecialsManager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System.Collections.Generic;
using FendeMex.Game;
using FendeMex.Game.HeroSpecials;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.RowBar.DrawableBar;
using FendeMex.HeroInfo;

namespace FendeMex.Game.RowBar
{
    class BarParticleManager
    {
        /// <summary>
        /// Fixed-size particle pool; items are reused by toggling their active flag, and nothing is
        /// added or removed after construction.
        /// </summary>
        List<ExplodingThing> explodingthings;
        /// <summary>
        /// Seconds left until the next held-button burst; at or below zero, the next held frame
        /// spawns immediately.
        /// </summary>
        float SpawnTimer;
        public BarParticleManager()
        {
            explodingthings = new List<ExplodingThing>();
            // The pool size caps how many particles can be alive at once across all spawns.
            for (int i = 0; i < 100; i++)
            {
                ExplodingThing poofer = new ExplodingThing(Game1.WHitePixelRect, Game1.Rnd);
                explodingthings.Add(poofer);
            }
        }

        /// <summary>
        /// Turns a resolved stroke into feedback: colour-coded bursts for rowing and land-battle
        /// zones, hero-special activation for special zones, and nothing for None, Miss or the
        /// shield zone. XOffsetForThisZone shifts the burst along the bar to where the pointer
        /// stopped.
        /// </summary>
        public void DoEvent(TargetZone targetzone, float XOffsetForThisZone, int targetzonepowerlevel)
        {
            // Land battles lower this to 0, but only the LandBattle_ branches read it; the
            // sea-rowing branches pass -40 directly.
            float ParticleYOffset = -40f;

            if(Game1.IsPlayingLandBattle)
            {
                ParticleYOffset = 0.0f;
            }    

            if (targetzone == TargetZone.NormalRow || targetzone == TargetZone.UpgradedEasyRow_NowMedium)
            {
                // Random.Next's upper bound is exclusive, so the jitter is -20 to 19 pixels and
                // the count is 40 to 44 particles.
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, -40f), Game1.Rnd.Next(40, 45), new Vector3(0.8f, 0.8f, 1.0f));
            }
            else if (targetzone == TargetZone.PerfectRow || targetzone == TargetZone.UpgradedNormalRow_NowPerfect)
            {
                // Perfect hits get the largest burst, 60 to 69 particles, against 20 to 24 for an
                // easy hit.
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, -40f), Game1.Rnd.Next(60, 70), new Vector3(0.6f, 1.0f, 0.8f));
            }
            else if (targetzone == TargetZone.EasyRow)
            {
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, -40f), Game1.Rnd.Next(20, 25), new Vector3(0.5f, 0.3f, 1.0f));
            }
            else if (targetzone == TargetZone.Arrows)
            {
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, -40f), Game1.Rnd.Next(40, 45), new Vector3(1.0f, 0.5f, 0.3f));
            }
            else if (targetzone == TargetZone.HeroSpecial_TeleportToNextCity)
            {
               // The teleport flag is only set while the teleport chance is above zero.
               if( HeroActiveSpecialsData.TeleportToNextCity_ChanceOf > 0)
                HeroSpecialsManager.WaitingToTeleportToNextTown = true;
            }
            else if(targetzone == TargetZone.heroSpecial_MerchantSUpport_Daldania__SWEEP)
            {
                // The zone's power level (the hero's ascension level, set in SetUpRowBarTargets)
                // is passed on as the skill strength.
                HeroSpecialsManager.ActivateNewHeroSkill(HEROSKILL.MerchantSUpport_Daldania__SWEEP, targetzonepowerlevel);
            }
            else if(targetzone == TargetZone.Special_ThorLightning)
            {
                HeroSpecialsManager.ActivateNewHeroSkill(HEROSKILL.LightningSpecialAttack_LB, targetzonepowerlevel);
            }
            else if(targetzone == TargetZone.Special_ValkyrieShield__SHIELD)
            {
                // nothing needs doing as special starts when banner first touched.. 
            }
            else if (targetzone == TargetZone.LandBattle_ExtraAttack)
            {
                // Next(40, 41) always returns 40, so land-battle bursts have a fixed size;
                // dividing the 0-255 channel values by 255 gives the same 0-1 range the other
                // branches pass.
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, ParticleYOffset), Game1.Rnd.Next(40, 41), new Vector3(196f,0f,0f)/255.0f);
            }
           else if (targetzone == TargetZone.LandBattle_ExtraCritical)
            {
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, ParticleYOffset), Game1.Rnd.Next(40, 41), new Vector3(199f, 166f, 0f)/255.0f);
            }
            else if (targetzone == TargetZone.LandBattle_ExtraEvade)
            {
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, ParticleYOffset), Game1.Rnd.Next(40, 41), new Vector3(72, 182, 0)/255.0f);
            }
            else if (targetzone == TargetZone.LandBattle_ExtraBarSpeed)
            {
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, ParticleYOffset), Game1.Rnd.Next(40, 41), new Vector3(193, 123, 0)/255.0f);
            }
            else if (targetzone == TargetZone.LandBattle_ReplenishATroop)
            {
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, ParticleYOffset), Game1.Rnd.Next(40, 41), new Vector3(0, 164, 193)/255.0f);
            }
            else if (targetzone == TargetZone.LandBattle_Special)
            {
                SpawnParticle(DrawableBar.RowButton.BTNPos + new Vector2(Game1.Rnd.Next(-20, 20) + XOffsetForThisZone, ParticleYOffset), Game1.Rnd.Next(40, 41), new Vector3(176, 0, 193)/255.0f);
            }


            


        }
        /// <summary>
        /// Emits the held-button trickle and advances every pooled particle. While the button is
        /// held, a burst fires each time SpawnTimer runs out. If the timer is already at or below
        /// zero, the burst fires on that same frame, which gives the immediate burst on a fresh
        /// press.
        /// </summary>
        public void UpdateBarParticleManager(float CurrentXOffset, bool ButtonIsHeld, float DeltaTime)
        {

            // Releasing the button leaves SpawnTimer untouched, so a press soon after a release
            // may wait out the remaining time before its first burst.
            if (SpawnTimer > 0.0f & ButtonIsHeld)
            {
                SpawnTimer -= DeltaTime;
                if (SpawnTimer <= 0.0f)
                {
                    DoSpwanForButton();

                }
            }
            else
            {
                // do one on first touch regardless 
               if( ButtonIsHeld)
                {
                    DoSpwanForButton();
                }
            }

            // Every pooled item is ticked each frame whether or not the button is held, so spawned
            // particles keep animating after release.
            for (int particleindex = 0; particleindex < explodingthings.Count; particleindex++)
                explodingthings[particleindex].updateExplodingShit(DeltaTime);

        }

        /// <summary>
        /// Schedules the next trickle burst 0 to 0.099 s away (Next(0, 100) scaled by 0.001) and
        /// spawns 1 to 4 white particles above the button.
        /// </summary>
        void DoSpwanForButton()
        {
            // A roll of 0 leaves the timer at 0, so the following held frame spawns again straight
            // away.
            SpawnTimer = Game1.Rnd.Next(0, 100);
            SpawnTimer *= 0.001f;
            SpawnParticle(RowButton.BTNPos
                + new Vector2(Game1.Rnd.Next(-20, 20), -40f), Game1.Rnd.Next(1, 5), Vector3.One);
        }

        /// <summary>
        /// Claims up to NumberToSpawn idle particles in pool order and launches them from
        /// SpawnPosition with one shared set of motion settings, fading alpha from StartingAlpha to
        /// 0 and tinting them Colour. If fewer idle items exist, the request is silently cut short;
        /// for example, asking for 65 with 50 free spawns 50.
        /// </summary>
        public void SpawnParticle(Vector2 SpawnPosition, int NumberToSpawn, Vector3 Colour, float StartingAlpha = 1f)
        {
            for (int i = 0; i < explodingthings.Count; i++)
            {
                // The whole pool is scanned even after the request is met; this check only stops
                // further claims.
                if (NumberToSpawn > 0)
                {
                    if (!explodingthings[i].bActive)
                    {
                        NumberToSpawn--;
                        explodingthings[i].SpawnExplodingShit(SpawnPosition, new Vector2(0.0f, 10.0f), Game1.Rnd, 6.0f, 12.0f, 600, 700f, 250.0f, -100, 30, -100, 100);
                        explodingthings[i].SetAlpha(false, 0.6f, StartingAlpha, 0.0f);
                        explodingthings[i].SetAllColours(Colour.X, Colour.Y, Colour.Z);
                    }

                }

            }
        }

        /// <summary>
        /// Draws every pooled item from the shared sprite sheet with no extra offset, so particles
        /// do not follow the bar's slide or the miss shake.
        /// </summary>
        public void DrawBarParticleManager(SpriteBatch pointspritebatch)
        {

            for (int particleindex = 0; particleindex < explodingthings.Count; particleindex++)
                explodingthings[particleindex].DrawExplodingThing(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero);

        }
    }


}
