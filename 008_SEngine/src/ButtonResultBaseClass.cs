/*
 * Declares an empty public class with no fields or methods.
 */
namespace SEngine
{
    public class ButtonResultBaseClass
    {
    }
}
