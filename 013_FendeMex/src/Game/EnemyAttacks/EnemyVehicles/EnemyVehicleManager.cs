/*
 * Owns the pools of enemy vehicles and containers, and the singleton through which game code
 * spawns, updates and clears enemy units. The singleton preallocates 32 of each. A counter per
 * pool marks how many entries from the front are in use, and requests beyond the list size add new
 * entries. Spawning takes one container and one vehicle, gives the vehicle a behaviour and, for
 * two types, adds a rider. Each update removes flagged containers by shifting later ones forward
 * and returns flagged vehicles by swapping them past the in-use count.
 */
using System.Collections.Generic;
using FendeMex.Game.GameBoat;
using FendeMex.Utility;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior;
using FendeMex.Game.Camera;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class EnemyVehicleManager
    {
        /// <summary>
        /// Number of containers in use at the front of m_EnemyVehicleContainerList; the constructor
        /// and reset set it to 0.
        /// </summary>
        internal static int m_CurrentContainerIndex = 0;
        /// <summary>
        /// Number of vehicles in use at the front of m_EnemyVehicleList.
        /// </summary>
        private static int m_CurrentVehicleIndex = 0;
        private static int m_TotalVehicleContainersCreated = 0;
        /// <summary>
        /// Incremented once per kill by EnemyVehicle.ReceiveDamange and zeroed by
        /// ResetEnemyVehicleManager.
        /// </summary>
        internal static int DeadEnemies;
        public int ListSize { get { return m_CurrentContainerIndex; } }
        private static EnemyVehicleManager m_Instance = new EnemyVehicleManager(32);
        public static EnemyVehicleManager Singleton { get { return m_Instance; } }

        /// <summary>
        /// Container Reset flags its members for deletion, but ResetVehicle then clears that flag
        /// on every pooled vehicle. Zeroing both counters makes the next spawn reuse entries from
        /// index 0.
        /// </summary>
        public void ResetEnemyVehicleManager()
        {
            TargetCalculator.HasEnemiesToTarget = false;
            for (int i = 0; i < m_EnemyVehicleContainerList.Count; ++i)
            {
                m_EnemyVehicleContainerList[i].Reset();
            }

            for (int i = 0; i < m_EnemyVehicleList.Count; ++i)
            {
                m_EnemyVehicleList[i].ResetVehicle();
            }

            m_CurrentContainerIndex = 0;
            m_CurrentVehicleIndex = 0;
            DeadEnemies = 0;

        }

        public List<EnemyVehicleContainer> m_EnemyVehicleContainerList = null;
        private List<EnemyVehicle> m_EnemyVehicleList = null;

        public EnemyVehicleManager(int maxVehicleCount)
        {
            m_EnemyVehicleList = new List<EnemyVehicle>();
            m_CurrentContainerIndex = 0;
            m_EnemyVehicleContainerList = new List<EnemyVehicleContainer>();
            for (int i = 0; i < maxVehicleCount; ++i)
            {
                m_EnemyVehicleList.Add(new EnemyVehicle());
                m_EnemyVehicleContainerList.Add(new EnemyVehicleContainer());
            }
        }

        /// <summary>
        /// Pooled vehicles are handed out as they are, and new ones are initialized here. Both
        /// callers also call Initialize.
        /// </summary>
        private EnemyVehicle CreateVehicle()
        {
            // if there are still pre-created objects left over
            if (m_CurrentVehicleIndex < m_EnemyVehicleList.Count)
            {
                EnemyVehicle retVal = m_EnemyVehicleList[m_CurrentVehicleIndex];

                m_CurrentVehicleIndex++;
                return retVal;
            }

            // otherwise create a new object
            else
            {
                EnemyVehicle retVal = new EnemyVehicle();
                m_EnemyVehicleList.Add(retVal);
                retVal.Initialize();
                m_CurrentVehicleIndex++;
                return retVal;
            }
        }

        /// <summary>
        /// Swaps the deleted vehicle with the last in-use one. For example, with 5 in use, deleting
        /// 1 swaps 1 and 4, leaving 4 in use. The vehicle is not reset here.
        /// </summary>
        private void DeleteVehicle(int deletedIndex)
        {
            m_CurrentVehicleIndex--;

            UtilityFunction.SwapListElements(m_EnemyVehicleList, deletedIndex, m_CurrentVehicleIndex);
        }

        /// <summary>
        /// Moves the removed container to the end of the in-use range by adjacent swaps, keeping
        /// the others in order. For example, with 4 in use, deleting 1 swaps (1,2) and (2,3). Its
        /// flag stays set until CreateVehicleContainer initializes it again.
        /// </summary>
        private void DeleteVehicleContainer(int index)
        {
            m_CurrentContainerIndex--;

            for (; index < m_CurrentContainerIndex; ++index)
            {
                UtilityFunction.SwapListElements(m_EnemyVehicleContainerList, index, index + 1);
            }
        }

        /// <summary>
        /// Griffin riders and whales both get a rider; every other type gets only its own vehicle.
        /// </summary>
        public void CreateVehicleContainer(ENEMY_VEHICLE_TYPE _Type, ingame_BoatManager _BoatManager)
        {
            EnemyVehicleContainer newVehicleContainer = CreateVehicleContainer();
            EnemyVehicle newVehicle = CreateVehicle();
            newVehicle.Initialize();
            if (_Type == ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN_RIDER)
            {
                CreateEnemyVehicle(_Type, _BoatManager, newVehicleContainer, ref newVehicle);
                CreateEnemyRider(_BoatManager, newVehicleContainer);
            }
            else if (_Type == ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE)
            {
                CreateEnemyVehicle(_Type, _BoatManager, newVehicleContainer, ref newVehicle);
                CreateEnemyRider(_BoatManager, newVehicleContainer);
            }
            else
            {
                CreateEnemyVehicle(_Type, _BoatManager, newVehicleContainer, ref newVehicle);
            }

        }

        private void CreateEnemyVehicle(ENEMY_VEHICLE_TYPE _Type, ingame_BoatManager _BoatManager, EnemyVehicleContainer newVehicleContainer, ref EnemyVehicle newVehicle)
        {
            newVehicle.LoadBehavior(EnemyVehicleBehaviourLoader.GetBehavior(_Type), _BoatManager);
            newVehicle.m_EnemyVehicleType = _Type;

            // add our vehicle to the container
            newVehicleContainer.AddVehicleIntoContainer(newVehicle);
        }

        /// <summary>
        /// The rider always gets the whale armor behaviour and is attached to element 0. It must
        /// run after the main vehicle is added, so that element 0 is the body and its rider list
        /// exists.
        /// </summary>
        private void CreateEnemyRider(ingame_BoatManager _BoatManager, EnemyVehicleContainer newVehicleContainer)
        {
            EnemyVehicle newRider = CreateVehicle();
            newRider.Initialize();

            newRider.LoadBehavior(EnemyVehicleBehaviourLoader.GetBehavior(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE_ARMOR), _BoatManager);
            newRider.m_EnemyVehicleType = ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE_ARMOR;
            newRider.AttatchedTo = newVehicleContainer.m_EnemyVehicleList[0];
            newRider.UseAttatchedFrames = true;
            newVehicleContainer.m_EnemyVehicleList[0].m_vehicleRiders.Add(newRider);
            newVehicleContainer.AddVehicleIntoContainer(newRider);
        }

        /// <summary>
        /// Initialize clears any members left over from the container's last use.
        /// </summary>
        public EnemyVehicleContainer CreateVehicleContainer()
        {
            // if there are still preallocated objects left
            if (m_CurrentContainerIndex < m_EnemyVehicleContainerList.Count)
            {
                EnemyVehicleContainer retVal = m_EnemyVehicleContainerList[m_CurrentContainerIndex];
                retVal.Initialize();
                ++m_CurrentContainerIndex;
                return retVal;
            }
            // otherwise create a new object
            else
            {
                EnemyVehicleContainer retVal = new EnemyVehicleContainer();
                retVal.Initialize();
                m_EnemyVehicleContainerList.Add(retVal);
                ++m_CurrentContainerIndex;
                return retVal;
            }
        }

        /// <summary>
        /// Only the in-use ranges are scanned. Flagged containers are removed instead of updated,
        /// and flagged vehicles are returned to the pool.
        /// </summary>
        public void UpdateEnemyVehicleManager(float deltaTime, ingame_BoatManager _BoatManager, RevisedCameraManager _RevisedCamera)
        {
            for (int i = 0; i < m_CurrentContainerIndex; ++i)
            {
                if (m_EnemyVehicleContainerList[i].m_FlagForDeletion)
                {
                    DeleteVehicleContainer(i);
                }
                else
                {
                    m_EnemyVehicleContainerList[i].UpdateEnemyVehicleContainer(deltaTime, _BoatManager, _RevisedCamera);
                }
            }

            for (int i = 0; i < m_CurrentVehicleIndex; ++i)
            {
                if (m_EnemyVehicleList[i].m_FlagForDeletion)
                {
                    DeleteVehicle(i);
                }
            }
        }
    }
}
