/*
 * Exposes a static method that accepts an error message string.
 */
namespace SEngine
{
    public class ExceptionHandler
    {
        public static void ThrowException(string Error)
        {
        
        }
    }
}
