/*
 * Groups the vehicles that make up one enemy unit, with list element 0 acting as the parent. Every
 * member is updated with element 0 as its parent vehicle and drawn with element 0's location as
 * the parent position, offset by the boat position. Damage goes to one member by index after the
 * critical-hit calculation. When every member reports m_TrueDeath, the container flags itself so
 * the manager can recycle it.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class EnemyVehicleContainer
    {
        public List<EnemyVehicle> m_EnemyVehicleList;

        public bool m_FlagForDeletion;

        public EnemyVehicleContainer()
        {
            m_EnemyVehicleList = new List<EnemyVehicle>();
            m_FlagForDeletion = false;
        }

        public void AddVehicleIntoContainer(EnemyVehicle _Vehicle)
        {
            m_EnemyVehicleList.Add(_Vehicle);
        }

        /// <summary>
        /// Only empties the list. Reset also flags each member for deletion so the manager reclaims
        /// it.
        /// </summary>
        public void Initialize()
        {
            m_FlagForDeletion = false;
            m_EnemyVehicleList.Clear();
        }

        public void Reset()
        {
            for (int i = 0; i < m_EnemyVehicleList.Count; ++i)
            {
                m_EnemyVehicleList[i].m_FlagForDeletion = true;
            }
            m_EnemyVehicleList.Clear();
            m_FlagForDeletion = false;
        }

        /// <summary>
        /// Getter is true if any member is targetable. Setter applies the value to each member
        /// through FlipTargetable.
        /// </summary>
        public bool CanBeTargeted
        {
            get
            {
                bool retVal = false;
                for (int i = 0; i < m_EnemyVehicleList.Count; ++i)
                {
                    if (m_EnemyVehicleList[i].m_CanBeTargeted)
                    {
                        retVal = true;
                        break;
                    }
                }

                return retVal;
            }
            set
            {
                for (int i = 0; i < m_EnemyVehicleList.Count; ++i)
                {
                    m_EnemyVehicleList[i].FlipTargetable(value);
                }
            }
        }

        /// <summary>
        /// Reads element 0 for every member; an empty list draws nothing.
        /// </summary>
        public void PreDrawEnemyVehicleContainer(SpriteBatch pointspritebatch, ingame_BoatManager boatmanager)
        {
            for (int i = 0; i < m_EnemyVehicleList.Count; ++i)
            {
                m_EnemyVehicleList[i].PreDrawEnemyVehicle(pointspritebatch, boatmanager.ingameboatpositioncontroller.boat.BoatPosition, m_EnemyVehicleList[0].GetVehicleLocationWithOffset());
            }
        }

        public void DrawEnemyVehicleContainer(SpriteBatch pointspritebatch, ingame_BoatManager boatmanager)
        {
            for (int i = 0; i < m_EnemyVehicleList.Count; ++i)
            {
                m_EnemyVehicleList[i].DrawEnemyVehicle(pointspritebatch, boatmanager.ingameboatpositioncontroller.boat.BoatPosition, m_EnemyVehicleList[0].GetVehicleLocationWithOffset());
            }
        }

        /// <summary>
        /// An index outside the list is ignored. The critical position is the vehicle's location
        /// plus its offset plus the boat position.
        /// </summary>
        public void VehicleTakeDamage(int _VehicleIndex, float _DamageReceived, Microsoft.Xna.Framework.Vector2 BoatPosition)
        {
            if (_VehicleIndex >= 0 && _VehicleIndex < m_EnemyVehicleList.Count)
            {
                _DamageReceived = GameManager.criticalmanager.PlayerHitsProjectile_CalculateCritical(_DamageReceived, m_EnemyVehicleList[_VehicleIndex].vLocation + m_EnemyVehicleList[_VehicleIndex].m_Offset + BoatPosition, false, true);
                m_EnemyVehicleList[_VehicleIndex].ReceiveDamange(_DamageReceived);
            }
        }

        /// <summary>
        /// An empty container keeps trueDeath true and is flagged for deletion on its first update.
        /// </summary>
        public void UpdateEnemyVehicleContainer(float deltaTime, ingame_BoatManager _BoatManager, RevisedCameraManager revisedCamera)
        {
            bool trueDeath = true;
            for (int i = 0; i < m_EnemyVehicleList.Count; ++i)
            {
                m_EnemyVehicleList[i].UpdateEnemyVehicle(deltaTime, _BoatManager, m_EnemyVehicleList[0], revisedCamera);
                if (trueDeath)
                {
                    if (!m_EnemyVehicleList[i].m_TrueDeath)
                    {
                        trueDeath = false;
                    }
                }
            }

            if (trueDeath)
            {
                m_FlagForDeletion = true;
            }
        }
    }
}
