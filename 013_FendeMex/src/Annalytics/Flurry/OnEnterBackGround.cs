/*
 * Declares an empty class that holds no fields, methods or state.
 */
namespace FendeMex.Annalytics.Flurry
{
    class OnEnterBackGround
    {
    }
}
