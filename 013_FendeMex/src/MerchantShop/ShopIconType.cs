/*
 * Shop icon kinds; Count is 4, the number of icons listed before it.
 */
namespace FendeMex.MerchantShop
{
    enum ShopIconType
    {
        FreeThing, FTBP01,FTBP02,
        MonsterBox,
        Count
    }
}
