using FendeMex.TownMenu.World;

namespace FendeMex.Game.EnemyAttacks.WaveController
{
    /// <summary>
    /// In an event raid the monsters grow stronger with time: every WaveTime seconds the event's
    /// wave steps up and WaveWrapManager gets the event's per-wave multipliers for it.
    /// </summary>
    class EventMultiplierHandler
    {
        const float WaveTime = 30f;

        FendeMex.Events.CurrentEvent.EventHolder eventholder;
        float Timer;
        int Wave;

        public EventMultiplierHandler(FendeMex.Events.CurrentEvent.EventHolder _eventholder)
        {
            eventholder = _eventholder;
            Wave = eventholder.StartingWave;
            SetWave();
        }

        void SetWave()
        {
            WaveWrapManager.NewWave_Event(Wave, eventholder.Coverted_WaveBasedMonsterRush_HealthToAddPerWave, 1f + eventholder.Coverted_WaveBasedMonsterRush_HealthMultiplierPerWave,
                1f - eventholder.Coverted_WaveBasedMonsterRush_SpawnMultiplierPerWave, 1f + eventholder.Converted_VehicleHealthMultiplier, eventholder.Converted_vehicleHealthToAdd);
        }

        public void UpdateEventMultiplierHandler(float DeltaTime)
        {
            Timer += DeltaTime;
            if (Timer >= WaveTime)
            {
                Timer -= WaveTime;
                Wave++;
                SetWave();
            }
        }
    }
}
