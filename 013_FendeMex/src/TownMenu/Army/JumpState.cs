/*
 * Jump progress; NotJumping is 0 and the default.
 */
namespace FendeMex.TownMenu.Army
{
    enum JumpState
    {
        NotJumping, Jumping, HasJumped
    }
}
