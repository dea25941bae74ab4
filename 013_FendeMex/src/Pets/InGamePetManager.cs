/*
 * Holds the pets for one run and drives them in list order. The constructor makes one Pet per
 * equipped pet, reading each pet's EXP level from petstatuses keyed by that pet's type.
 * ActivateSaviorPet can later add a single Saviour pet. The static SaviourIsActive flag it sets is
 * what PhoenixSpawnScreen polls to start the phoenix reveal.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.GameBoat;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.Pets.InGame;
using FendeMex.Weapons;

namespace FendeMex.Pets
{
    class InGamePetManager
    {
        List<Pet> pets;
        internal static bool SaviourIsActive;
        public InGamePetManager(Player player)
        {
            pets = new List<Pet>();

            // The static flag is cleared whenever a new manager is made, so each run starts
            // without the Saviour.
            SaviourIsActive = false;
            for (int i = 0; i < player.petinventory.EquipedPets.Count; i++)
            {
                // Equipped pets take slots from 1 upward; slot 0 is left for the Saviour added by
                // ActivateSaviorPet.
                Pet pet = new Pet((PETTYPE)player.petinventory.EquipedPets[i], i + 1, 
                    
                    player.petinventory.petstatuses[player.petinventory.EquipedPets[i]].GetEXPLevel(),
                    player);
                pets.Add(pet);
            }
        }

        /// <summary>
        /// Adds the phoenix to the list of active pets.
        /// </summary>
        public void ActivateSaviorPet(Player player)
        {
            // While the flag stays set, further calls neither add a second Saviour nor call
            // AtivatePhoenix again.
            if (!SaviourIsActive)
            {
                player.petinventory.AtivatePhoenix();

                SaviourIsActive = true;
                Pet pet = new Pet(PETTYPE.Saviour, 0, 0, player);
                pets.Add(pet);
            }


        }

        public void UpdateInGamePetManager(float DeltaTime, ProjectileManager projectilemanager, EnemyAttackManager enemyattackmanager,
            ingame_BoatManager ingameboatmanager)
        {
            for (int i = 0; i < pets.Count; i++)
            {
                    pets[i].UpdatePet(DeltaTime, projectilemanager, enemyattackmanager, ingameboatmanager);
                
            }
        }

        public void DrawPetManager(SpriteBatch pointspritebatch, Vector2 BoatLocation)
        {

            for (int i = 0; i < pets.Count; i++)
            {
                    pets[i].DrawPet(pointspritebatch, BoatLocation);
            }
        }
    }
}
