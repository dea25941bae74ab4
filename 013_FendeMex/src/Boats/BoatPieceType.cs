/*
 * Four boat piece kinds: Bow 0, Stern 1, Sail 2, Seat 3.
 */
namespace FendeMex.Boats
{
    enum BoatPieceType
    {
        Bow,
        Stern,
        Sail,
        Seat
    }
}
