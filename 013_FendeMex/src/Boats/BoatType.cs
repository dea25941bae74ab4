/*
 * Fourteen boats come before Count (14); BlackHand (15) and None (16) lie beyond it, and the
 * default value is BasicStartingBoat.
 */
namespace FendeMex.Boats
{
    internal enum BoatType
    {
        BasicStartingBoat,
        SecondBoat,
        ThirdBoat,
        FourthBoat,
        FifthBoat,
        SixthBoat,
        SeventhBoat,
        EightBoat,
        NinthBoat,
        TenthBoat,
        EleventhBoat,
        TwelfthBoat,
        ThirteenthBoat_Hydra,
        FourteenthBoat_Griffin,
        Count,
        BlackHand,
        None
    }


   
}
