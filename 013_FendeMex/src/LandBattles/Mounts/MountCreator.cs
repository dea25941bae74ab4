/*
 * AddMounts is an internal static method with an empty body, so calling it does nothing.
 */
namespace FendeMex.LandBattles.Mounts
{
    class MountCreator
    {



        internal static void  AddMounts()
        {
            
        }





    }
}
