/*
 * Names shape kinds POINT, CIRCLE and SQUARE, valued 0 to 2.
 */
namespace FendeMex.Utility
{
    enum ShapeType
    {
        POINT,
        CIRCLE,
        SQUARE
    }
}
