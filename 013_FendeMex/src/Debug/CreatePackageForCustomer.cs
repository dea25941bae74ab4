/*
 * Declares an empty class in the debug namespace, with no members.
 */
namespace FendeMex.Debug
{
    class CreatePackageForCustomer
    {
    }
}
