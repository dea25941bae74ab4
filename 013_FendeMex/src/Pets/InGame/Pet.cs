/*
 * Builds one pet that rides on the boat during a run. The constructor asks PetData for the
 * animation frames, frame speed, texture and weapon, asks PetBehaviourGetter for a behaviour
 * suited to that pet type, and places the pet at a fixed slot chosen by Index. Each frame
 * UpdatePet lets the behaviour act on the projectile, enemy-attack and boat managers, then
 * advances the animation. DrawPet draws the behaviour's own visuals and then the pet sprite, both
 * at the slot plus the behaviour's extra offset plus the boat position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.GameBoat;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.TownMenu;
using FendeMex.Weapons;
using FendeMex.Pets.InGame.PetBehaviours;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.Pets.InGame
{
    class Pet : AnimatedGameObject
    {
        PetBahaviourBase behaviour;

        Texture2D texture;

        public Pet(PETTYPE pettype, int Index, int EXPLevel, Player player)
        {

            Weapon DrawsWeapon = Weapon.BattleAxe;
            int DrawRectCount = 0;
            float AnimationFrameSpeed = 0f;
            // The ref arguments are filled in by PetData. This includes the texture field, which
            // is set here and used later by DrawPet, and the weapon, which is handed to the
            // behaviour.
            DrawRect = PetData.GetPetAnimation(pettype, ref DrawRectCount, ref AnimationFrameSpeed, ref texture, ref DrawsWeapon);

            scale = SceneData.PixelScale;

            SetDrawOriginToCentre();
            behaviour = PetBehaviourGetter.GetbehaviourThePetType(pettype, DrawsWeapon, EXPLevel, player);
            SetUpAnimation(DrawRect, DrawRectCount, true, AnimationFrameSpeed, AnimationFrameSpeed, Game1.Rnd, false, 0);

            // A pet whose data gives no frames stays on a still image rather than running the
            // animation.
            if (DrawRectCount > 0)
            {
                IsAnimating = true;
            }
            else
            {
                IsAnimating = false;
            }
            // Start from a shared base point and nudge it by slot. For example, Index 2 gives
            // (-250 + 35, -200 - 25) = (-215, -225). An Index outside 0 to 6 keeps the bare base
            // point.
            vLocation = new Vector2(-250, -200);
            switch (Index)
            {
                case 0:
                    vLocation = new Vector2(vLocation.X + 20, vLocation.Y - 10);
                    break;
                case 1:
                    vLocation = new Vector2(vLocation.X - 15, vLocation.Y + 15);
                    break;
                case 2:
                    vLocation = new Vector2(vLocation.X + 35, vLocation.Y - 25);

                    break;
                case 3:
                    vLocation = new Vector2(vLocation.X + 29, vLocation.Y + 33);
                    break;
                case 4:
                    vLocation = new Vector2(vLocation.X - 10, vLocation.Y - 65);
                    break;
                case 5:
                    vLocation = new Vector2(vLocation.X - 50, vLocation.Y - 10);
                    break;
                case 6:
                    vLocation = new Vector2(vLocation.X - 25, vLocation.Y - 24);
                    break;
            }



        }

        


        public void UpdatePet(float DeltaTime, ProjectileManager projectilemanager, EnemyAttackManager enemyattackmanager, ingame_BoatManager ingameboatmanager)
        {

           // The behaviour gets only the slot position, without the boat position or its own extra
           // offset, which are added only when drawing.
           behaviour.UpdatePetBahaviourBase(DeltaTime,projectilemanager, enemyattackmanager,
                ingameboatmanager,vLocation);

            UpdateAnimation(DeltaTime);

        }



        public void DrawPet(SpriteBatch pointspritebatch, Vector2 BoatPosition)
        {

            // The behaviour's visuals are drawn before the sprite in the same batch, at the same
            // combined position.
            behaviour.DrawPetBahaviourBase(pointspritebatch, vLocation + behaviour.AdditionalOffsetForPet +BoatPosition);

            WorldOffsetDraw(pointspritebatch, texture, vLocation + behaviour.AdditionalOffsetForPet + BoatPosition,
                scale, Rotation);
        }
    }
}
