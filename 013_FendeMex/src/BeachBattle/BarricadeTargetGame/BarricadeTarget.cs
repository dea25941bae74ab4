/*
 * One tappable target in the barricade mini-game. It combines state flags, a renderable object
 * that spawns the target, draws it and reports taps, a controller that reports misses and hit
 * results, and a critical-hit display. SetFlags resets the target for a round. ActivateTarget then
 * creates a fresh controller and spawns the renderable at a location. UpdateBarricadeTarget runs
 * each frame and reports a hit at most once per activation. The two draw passes only draw while
 * the target is both enabled and active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.PlayerProjectileSystem.Criticals;

namespace FendeMex.BeachBattle.BarricadeTargetGame
{
    class BarricadeTarget
    {
        BarricadeTargetExplosion targetexplosion;
        public bool IsActive;
        public bool WillActivate;
        public bool Disabled;
        public bool HasBeenTapped;
        bool IsFirstTarget;
        /// <summary>
        /// Null until the first ActivateTarget call. Update only touches it while IsActive is true,
        /// and only ActivateTarget sets that flag.
        /// </summary>
        TargetGameTargetController targetcontroller;
        TargetRenderableObject render_object;
        CritcalDisplayEntry criticaldisplay; //for the barricade master. 
        public BarricadeTarget()
        {
            targetexplosion = new BarricadeTargetExplosion();
            render_object = new TargetRenderableObject();
            criticaldisplay = new CritcalDisplayEntry();
        }
        /// <summary>
        /// True leaves the target inactive but waiting to be activated. False disables it, so
        /// Update and both draw methods skip it. In both cases the tapped and first-target flags
        /// are cleared and the renderable and critical display are reset.
        /// </summary>
        public void SetFlags(bool WillBeUsed)
        {
            if(WillBeUsed==true)
            {
                IsActive = false;
                WillActivate = true;
                Disabled = false;
                HasBeenTapped = false;
                IsFirstTarget = false;
            }
            else
            {
                IsActive = false;
                WillActivate = false;
                Disabled = true;
                HasBeenTapped = false;
                IsFirstTarget = false;
            }
            render_object.Reset();
            criticaldisplay.bActive = false;
        }
   
        public void ActivateTarget(bool _IsFirstTarget, Vector2 Location)
        {
            IsFirstTarget = _IsFirstTarget; 
            // A new controller is built for every activation instead of reusing the previous one.
            targetcontroller = new TargetGameTargetController();
            render_object.Spawn(Location);

            IsActive = true;
        }
        /// <summary>
        /// Setting HasBeenTapped makes Update throw away any later tap or miss, so no further hit
        /// or damage comes from this target.
        /// </summary>
        public void DeactivateOnBarricadeDestruction()
        {
            render_object.Deactivate();
            HasBeenTapped = true;
        }
        /// <summary>
        /// Returns true only on the first frame after activation where the renderable reports a tap
        /// or the controller reports a miss. Later frames are blocked by HasBeenTapped.
        /// DamageDoneForNewMode is zero unless this call is that first hit.
        /// </summary>
        public bool UpdateBarricadeTarget(float DeltaTime, Player player,float DefaultPlayerDamage, out bool Miss, out int DamageDoneForNewMode)
        {
            DamageDoneForNewMode = 0;
            bool DidHit = false;
            Miss = false;
            if (Disabled == false)
            {
                {
                    if (IsActive == true)
                    {
                        targetcontroller.UpdateTargetGameTargetController(DeltaTime,IsActive,IsFirstTarget, out Miss, HasBeenTapped);

                        bool tapped = render_object.UpdateTargetRenderableObject(DeltaTime,IsActive,HasBeenTapped, player);


                        //if fire
                        if (tapped == true || Miss ==true)
                        {

                            if(tapped == true)
                                player.annalyicsSaveFlags.TappedTarget();

                            // Already tapped, either by an earlier hit or by barricade
                            // destruction: both signals are cleared so the caller sees neither a
                            // hit nor a miss.
                            if (HasBeenTapped == true)
                            {
                                tapped = false;
                                Miss = false;
                            }
                            else
                            {
                                HasBeenTapped = true;
                                // The controller's HitTarget result and the Miss flag go to
                                // PlayerHitTarget, which also receives the critical display and
                                // returns the damage value.
                                DamageDoneForNewMode = render_object.PlayerHitTarget(this.criticaldisplay,DefaultPlayerDamage, targetcontroller.HitTarget(IsFirstTarget),Miss); //so I need the critical hit damage result. I need the object to give me feedback. 
                                DidHit = true;
                            }

                        }

                        // Runs every frame the target is active, whether or not anything was hit.
                        criticaldisplay.UpdateCritcalDisplayEntry(DeltaTime);
    
                    }

                }
            }

            return DidHit;
        }
        public void DrawBarricadeTarget(SpriteBatch pointspritebatch)
        {
            if (Disabled == false)
            {
                {
                    if (IsActive == true)
                    {
                        render_object.DrawTargetRenderableObject(pointspritebatch);
                    }
                }
            }
        }
        public void PostDrawBarricadeTarget(SpriteBatch pointspritebatch)
        {
            if (Disabled == false)
            {
                {
                    if (IsActive == true)
                    {
                        criticaldisplay.DrawCritcalDisplayEntry(pointspritebatch);
                    }
                }
            }
        }
    }
}
