/*
 * Enumerates controller types; only the Count member is declared.
 */
namespace SEngine.Input
{
    public enum ControllerType { Count }
}
