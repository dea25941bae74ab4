/*
 * Pairs a PatternManager with the CorePositionObject it emits from; both are built once and reused
 * on every Activate. The pattern manager is activated first because the core keeps a reference to
 * it and watches its IsActive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using System;
using System.Collections.Generic;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.CoreEmitterPositionManager
{
    class Pattern_CorePair
    {
        public bool IsActive;
        public PatternManager patternmanager;
        public CorePositionObject coreposition;

        public Pattern_CorePair()
        {
            patternmanager = new PatternManager();
            coreposition = new CorePositionObject();
        }

        public void Activate(PartternDataPack patternpack, PARTICLETYPE _particletype, PARTICLETYPE Seondary_particletype, PartternDataPack Secondary_patternpack, CorePositionInfo corePositioninfo,Random Rnd)
        {
            IsActive = true;
            patternmanager.ActivatePatternManager(patternpack, _particletype, Seondary_particletype, Secondary_patternpack);
            coreposition.Activate(patternmanager, corePositioninfo,Rnd);
        }

        public List<Vector2> UpdatePattern_CorePair(float DeltaTime,ref bool _IsActive)
        {

            List<Vector2> ReturnedContacts = new List<Vector2>();

            if (IsActive)
            {
                // Starts false so the pair ends unless the core's particle or the pattern manager
                // reports activity this frame.
                bool IsActive2 = false;
                // The core updates first so that GetLocation gives this frame's oscillated
                // position to the pattern manager.
                coreposition.UpdateCorePositionObject(DeltaTime, ref IsActive2);
                ReturnedContacts = patternmanager.UpdatePatternManager(DeltaTime, coreposition.GetLocation(), ref IsActive2);

                if (!IsActive2)
                {
                    IsActive = false;
                }

                if (IsActive)
                {
                    // Only sets the caller's flag to true, so one flag can collect the state of
                    // several pairs.
                    _IsActive = true;
                }
            }

            // Inactive pairs return a new empty list.
            return ReturnedContacts;
        }

        public void DrawPattern_CorePair(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                patternmanager.DrawPatternManager(pointspritebatch);
                coreposition.DrawCorePositionObject(pointspritebatch);
            }
        }
    }
}
