/*
 * Runs a hero special attack's visuals from start to finish. StartAttack plays the skill's sound,
 * looks up particle types, pattern data and core-position data for the skill and level, restarts
 * the blackout and hands the data to a pattern/core pair. UpdateAttackContainer advances every
 * pair, feeds the positions they return into the shared trail controller as secondary particles,
 * then updates the trails and the blackout. The container stays active while any of these reports
 * work left through the shared ref flag, and it raises
 * SpecialAttackManager.SpecialAttackJustFinished on the frame it stops. Drawing is split into a
 * blackout pass and a trail-and-emitter pass, and both are skipped when inactive.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.SpecialAttack.AttackRender.AttackFullscreenBlackOut;
using HeroSpecials = FendeMex.HeroInfo.HeroSpecials;


#region Main Special Attack Container;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    /// <summary>
    /// Just an easier way to call and reference all the emitters. The positions of all of this should be external.
    /// </summary>
    class StaticAttackContainerPieces
    {
        public StaticAttackContainerPieces()
        {

        }

        /// <summary>
        /// One static trail controller is shared by every AttackContainer, so trails and secondary
        /// particles all go through this single instance.
        /// </summary>
        internal static TrailController trailcontroller = new TrailController();
    }

    class AttackContainer
    {
        public bool IsActive;
        List<CoreEmitterPositionManager.Pattern_CorePair> PatternCore_Pairs;//Multiple instances of when the special is finished.
        BlackOutManager blackoutmanager;
       

        public AttackContainer()
        {
            IsActive = false;

            PatternCore_Pairs = new List<CoreEmitterPositionManager.Pattern_CorePair>();

            blackoutmanager = new BlackOutManager();
           
        }

        /// <summary>
        /// Returns true on both paths: either the first inactive pair is reused or, when all are
        /// busy, a new pair is added, so the list only grows to the largest number of attacks
        /// running at once.
        /// </summary>
        public bool StartAttack(HEROSKILL heroskill, int HeroLevel)
        {
            SpecialSFXPlayer.StartAttack_PlaySound(heroskill);
   

            bool bAttackRegistered = false;

            PARTICLETYPE CorePARTICLETYPE = PARTICLETYPE.None;
            PARTICLETYPE SecondaryPARTICLETYPE = HeroSpecials.landBattlePowerUpData.GetParticleType(heroskill, out CorePARTICLETYPE);

            PartternDataPack SpecificPatternData = null;
            PartternDataPack AttackPattern = HeroSpecials.landBattlePowerUpData.getAttackPattern(heroskill, HeroLevel, out SpecificPatternData);

            CoreEmitterPositionManager.CorePositionInfo CorePositionData = CoreEmitterPositionManager.CorePositionData.getCoreData(heroskill, HeroLevel);


            blackoutmanager.StartNewAttackType(heroskill);
            // Set here so the next UpdateAttackContainer call runs its update block.
            IsActive = true;

            bool bFoundNonActive = false;

            for (int i = 0; i < this.PatternCore_Pairs.Count; i++)
            {
                // bFoundNonActive leaves later inactive pairs untouched; the loop still runs to
                // the end but activates only the first free pair.
                if (this.PatternCore_Pairs[i].IsActive == false && bFoundNonActive == false)
                {
                    bFoundNonActive = true;
                    this.PatternCore_Pairs[i].Activate( AttackPattern, 
                        SecondaryPARTICLETYPE, CorePARTICLETYPE, SpecificPatternData, CorePositionData,Game1.Rnd);
                    bAttackRegistered = true;
                    
                }
               
            }


            if (bFoundNonActive == false)
            {
                CoreEmitterPositionManager.Pattern_CorePair NewPair = new CoreEmitterPositionManager.Pattern_CorePair();
                NewPair.Activate(AttackPattern, 
                    SecondaryPARTICLETYPE, CorePARTICLETYPE, SpecificPatternData, CorePositionData,Game1.Rnd);
                this.PatternCore_Pairs.Add(NewPair);

                bAttackRegistered = true;
            }

            return bAttackRegistered;
        }

        public bool UpdateAttackContainer(float DeltaTime) 
        {
            if (this.IsActive == true)
            {
                // Cleared first so the pairs, the trail controller and the blackout manager, each
                // receiving IsActive by ref, can set it back to true while they still have work;
                // it stays false only when none of them does.
                this.IsActive = false;
                for (int i = 0; i < this.PatternCore_Pairs.Count; i++)
                {
                    List<Vector2> ReturnVector = this.PatternCore_Pairs[i].UpdatePattern_CorePair(DeltaTime, ref IsActive);

                    if (ReturnVector.Count > 0)
                    {
                        // A non-empty list holds the spawn positions the pair produced this frame,
                        // and they become particles of that pair's secondary type in the shared
                        // trail controller.
                        EmitNewSecondaryParticle(this.PatternCore_Pairs[i].patternmanager.Seondary_particletype, ReturnVector);
                        
                    }
                }
                StaticAttackContainerPieces.trailcontroller.UpdateTrailController(DeltaTime, ref IsActive);
                blackoutmanager.UpdateBlackOutManager(DeltaTime, ref IsActive);



                // Reached only on the frame the container turns inactive, since the whole block is
                // skipped once IsActive is false.
                if (IsActive == false)
                { SpecialAttackManager.SpecialAttackJustFinished = true; }

            }


            return this.IsActive;
        }





        void EmitNewSecondaryParticle(PARTICLETYPE SecondaryParticle, List<Vector2> SecondaryParticleSpawnPositions)
        {
            StaticAttackContainerPieces.trailcontroller.EmitNewParticle(SecondaryParticleSpawnPositions, SecondaryParticle);
        }





        /// <summary>
        /// Kept apart from DrawAttackContainer so the caller can draw the blackout in its own
        /// layer; nothing is drawn once inactive.
        /// </summary>
        public void DrawAttackContainter_BetweenEnemiesAndEnvironment(SpriteBatch pointspritebatch)
        {
            if (this.IsActive == true)
            {

                blackoutmanager.DrawBlackOutManager(pointspritebatch);
            }
        }

        public void DrawAttackContainer(SpriteBatch pointspritebatch)
        {
            if (this.IsActive == true)
            {
                StaticAttackContainerPieces.trailcontroller.DrawTrailController(pointspritebatch);



                //Draws the Pattern emitters.
                for (int i = 0; i < this.PatternCore_Pairs.Count; i++)
                {
                    this.PatternCore_Pairs[i].DrawPattern_CorePair(pointspritebatch);
                }

            }
        }



    }
}

#endregion
