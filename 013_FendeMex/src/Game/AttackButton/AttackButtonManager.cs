/*
 * Wraps the attack button for a battle and feeds it ammo. Each update, unless the tutorial
 * disables firing or the screen is sliding, it advances the slide-out offset and starts a pickup
 * animation when the row bar lands on the Arrows zone. It then adds the pickup's payout and any
 * ammo queued by taking damage, and passes the total to AttackButton. Drawing applies the same
 * offset to both the button and the pickup icon.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Game.RowBar;
using FendeMex.TownMenu;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.Boats;
using SEngine.Input;
using FendeMex.Game.Tutorial.TeachShooting;
using FendeMex.Game.Tutorial;

namespace FendeMex.Game.AttackButton
{
    class AttackButtonManager
    {
        public AttackButton attackbutton;
        NewAmmoCollection newammocollectionmanager;
        /// <summary>
        /// Static queue of ammo granted for taking damage. Update adds it and zeroes it, and the
        /// constructor clears it so a new button starts from zero.
        /// </summary>
        internal static int AddAmmoFromTakingDamage = 0;
        private LerpHandler_Float lerper;
        private Vector2 Offset;
        public AttackButtonManager(Player player)
        {
            AddAmmoFromTakingDamage = 0;
            lerper = new LerpHandler_Float();
            attackbutton = new AttackButton(player);
            newammocollectionmanager = new NewAmmoCollection();
        }
        public void SetGameOver()
        {
            // Drives the X offset from 0 to −512 over 3, sliding the button away.
            lerper.SetLerp(false, 0, -512, 3f, false);
        }
        public bool UpdateAttackButtonManager(float DeltaTime, TouchInput touchinput, TargetZone targetzonebarlandedon, RowBarManager rowbarmanager, InputMap inputmap, Vector2 ExtraOffset, Player player)
        {
            bool DidFireButtonGetPressed = false;

            // While disabled nothing updates. No shot fires, pickups freeze, and damage ammo keeps
            // piling up in the static queue.
            if (GameTutorialChecker.DisablePlayerFireButton)
            {
                // Disabled! 
            }
            else if(ExtraOffset.X != 0) // Must be vanshing off the screen
            {
            }
            else
            {
                lerper.UpdateLerpHandler(DeltaTime);
                Offset = new Vector2(lerper.Value, 0);
                if (targetzonebarlandedon == TargetZone.Arrows)
                {
                    newammocollectionmanager.AddNewAmmo(targetzonebarlandedon, rowbarmanager);
                }
                int AmountToAdd = newammocollectionmanager.UpdateNewAmmoCollection(DeltaTime);
                bool ForcePupleBecausOfSpecicalHeroSkill = false;
                // Ammo from damage forces purple text on the count.
                if (AddAmmoFromTakingDamage > 0)
                {
                    AmountToAdd += AddAmmoFromTakingDamage;
                    AddAmmoFromTakingDamage = 0;
                    ForcePupleBecausOfSpecicalHeroSkill = true;
                }
                DidFireButtonGetPressed = attackbutton.UpdateAttackButton(touchinput, DeltaTime, AmountToAdd, inputmap, ForcePupleBecausOfSpecicalHeroSkill, player);
            }
            return DidFireButtonGetPressed;
        }
        public void DrawAttackButtonManager(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            if (GameTutorialChecker.DisablePlayerFireButton)
            {
                // Disabled! 
            }
            else
            {
                attackbutton.DrawAttackButton(pointspritebatch, Offset +ExtraOffset);
                newammocollectionmanager.DrawNewAmmoCollection(pointspritebatch, Offset + ExtraOffset);
            }
        }
    }
}
