/*
 * Declares a class whose only member is an empty constructor.
 */
namespace FendeMex.MissionSystem
{
    class MissionStatusManager
    {
        public MissionStatusManager()
        {
        	
        }
    }
}
