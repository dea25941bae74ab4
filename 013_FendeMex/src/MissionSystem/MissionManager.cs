/*
 * Declares a class whose only member is an empty constructor.
 */
namespace FendeMex.MissionSystem
{
    class MissionManager
    {
        public MissionManager()
        {
        	
        }
    }
}
