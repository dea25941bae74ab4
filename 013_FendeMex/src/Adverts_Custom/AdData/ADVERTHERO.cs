/*
 * Names two heroes as enum values: Eric is 0 and WIzard is 1.
 */
namespace FendeMex.Adverts_Custom.AdData
{
    enum ADVERTHERO
    {
        Eric,
        WIzard
    }
}
