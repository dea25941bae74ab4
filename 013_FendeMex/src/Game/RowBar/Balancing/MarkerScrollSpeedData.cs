/*
 * Holds per-boat tables for the row bar's marker scroll speed. GetScrollSpeed hands back a default
 * speed, a maximum and an increment through ref parameters. GetMaximumScrollSpeedMultiplier gives
 * the ceiling that BarGameplayProgressRecord eases its speed multiplier towards on each stroke
 * that is not a miss.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    using FendeMex.Boats;

    class MarkerScrollSpeedData
    {
        /// <summary>
        /// Only the listed boat types write the ref values. The switch has no default, so any other
        /// type leaves the caller's values exactly as they were passed in.
        /// </summary>
        internal static void GetScrollSpeed(BoatType boattype, ref float DefaultSpeed, ref float MaxSpeed, ref float SpeedIncrement)
        { 
            switch (boattype)
            { 
                // Every listed boat starts at 250. The maximum and the increment rise with each
                // boat up to the eighth, stay at 590 and 32 through the twelfth, then climb again
                // to 680 and 38 for the Hydra and 700 and 40 for the Griffin.
                case BoatType.BasicStartingBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 10f;
                    MaxSpeed = 350f;                
                    break;
                case BoatType.SecondBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 13f;
                    MaxSpeed = 400f;
                    break;

                case BoatType.ThirdBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 18f;
                    MaxSpeed = 450f;                    
                    break;

                case BoatType.FourthBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 20f;
                    MaxSpeed = 480f;
                    break;

                case BoatType.FifthBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 25f;
                    MaxSpeed = 500f;
                    break;
                case BoatType.SixthBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 28f;
                    MaxSpeed = 530f;
                    break;
                case BoatType.SeventhBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 30f;
                    MaxSpeed = 560f;
                    break;
                case BoatType.EightBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 32f;
                    MaxSpeed = 590f;
                    break;
                case BoatType.NinthBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 32f;
                    MaxSpeed = 590f;
                    break;
                case BoatType.TenthBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 32f;
                    MaxSpeed = 590f;
                    break;
                case BoatType.EleventhBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 32f;
                    MaxSpeed = 590f;
                    break;
                case BoatType.TwelfthBoat:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 32f;
                    MaxSpeed = 590f;
                    break;
                case BoatType.ThirteenthBoat_Hydra:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 38f;
                    MaxSpeed = 680f;
                    break;
                case BoatType.FourteenthBoat_Griffin:
                    DefaultSpeed = 250f;
                    SpeedIncrement = 40f;
                    MaxSpeed = 700f;
                    break;

            }
        }

        /// <summary>
        /// The value starts at 1.5, which is also what any boat type without a case gets; the basic
        /// boat's case sets the same value.
        /// </summary>
        internal static float GetMaximumScrollSpeedMultiplier(BoatType boattype)
        {
            float MaximumSpeedMutliplier = 1.5f;
            switch (boattype)
            {
                case BoatType.BasicStartingBoat:
                    MaximumSpeedMutliplier = 1.5f;
                    break;
                // The second and third boats share 2, the fourth gets 2.5, the fifth 3 and the
                // sixth 4.5.
                case BoatType.SecondBoat:
                    MaximumSpeedMutliplier = 2;
                    break;

                case BoatType.ThirdBoat:
                    MaximumSpeedMutliplier = 2;
                    break;

                case BoatType.FourthBoat:
                   MaximumSpeedMutliplier = 2.5f;
                    break;

                case BoatType.FifthBoat:
                    MaximumSpeedMutliplier = 3f;
                    break;
                case BoatType.SixthBoat:
                    MaximumSpeedMutliplier = 4.5f;
                    break;
                // From the seventh boat to the Hydra the ceiling stays at 5.5. With that ceiling,
                // the first hit after a reset moves the multiplier from 1 to 1.225, since each hit
                // closes 5 percent of the 4.5 gap.
                case BoatType.SeventhBoat:
                    MaximumSpeedMutliplier = 5.5f;
                    break;
                case BoatType.EightBoat:
                    MaximumSpeedMutliplier = 5.5f;
                    break;
                case BoatType.NinthBoat:
                    MaximumSpeedMutliplier = 5.5f;
                    break;
                case BoatType.TenthBoat:
                    MaximumSpeedMutliplier = 5.5f;
                    break;
                case BoatType.EleventhBoat:
                    MaximumSpeedMutliplier = 5.5f;
                    break;
                case BoatType.TwelfthBoat:
                    MaximumSpeedMutliplier = 5.5f;
                    break;
                case BoatType.ThirteenthBoat_Hydra:
                    MaximumSpeedMutliplier = 5.5f;
                    break;
                case BoatType.FourteenthBoat_Griffin:
                    // The Griffin alone goes above 5.5.
                    MaximumSpeedMutliplier = 6f;
                    break;

            }

            return MaximumSpeedMutliplier;
        }
    }
}
