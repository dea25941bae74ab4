namespace FendeMex
{
    /// <summary>
    /// Purchase locations are numbered implicitly in order; None is last, so an unset PcLoc is
    /// DaldaniaResourceBox.
    /// </summary>
    internal enum PcLoc
    {
        DaldaniaResourceBox,
        DaldaniaGoldBox,
        DaldaniaHeroBox,
        Alchemist_BoatSeat,
        Alchemist_Boat,
        Alchemist_SiegeTowerTraining,
        Alchemist_SiegeTowerHeroes,
        Alchemist_SiegeTowerBarSpeed,
        Alchemist_SiegeTowerRecruitCapacity,
        MerchantHeroBox,
        HackSilverForStamina,
        None
    }
}
