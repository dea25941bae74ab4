/*
 * Wraps one SimpleSinJumpController_Depricated, created in the constructor, and passes the active
 * query, jump start and per-frame update straight through with the same arguments. The wrapper
 * adds no state or logic of its own, and UpdateJumpAction returns whatever Vector2 the inner
 * controller produces for that frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine.Objects;
using System;

namespace FendeMex.LandBattles.Mounts
{
    class SimpleSinJumpController_Depricated_Cont
    {
        SimpleSinJumpController_Depricated simplejumpcontroler;

        public SimpleSinJumpController_Depricated_Cont()
        {
            this.simplejumpcontroler = new SimpleSinJumpController_Depricated();
        }

        public bool GetActive()
        {
            return this.simplejumpcontroler.Active;
        }

        public void StartJump(Vector2 _TargetLocation, Vector2 TakeOffPoint, float _JumpHeight, int JumpHeightRandomWidth, Random Rnd, float HorizontalSpeed, int WidthOfLandingOfZone = 0)
        {
            this.simplejumpcontroler.StartJump(_TargetLocation, TakeOffPoint, _JumpHeight, JumpHeightRandomWidth, Rnd, HorizontalSpeed, WidthOfLandingOfZone);
        }

        public Vector2 UpdateJumpAction(float DeltaTime)
        {
            return this.simplejumpcontroler.UpdateJumpAction(DeltaTime);
        }
    }
}
