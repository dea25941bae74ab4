/*
 * Names salesman message kinds, with Gift as the zero value.
 */
namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent
{
    enum SalesmanMessageType
    {
        Gift,
        IAPOffer,
        MonsterBox,
        NothingToGive,
        MerchantMainSelect
    }
}
