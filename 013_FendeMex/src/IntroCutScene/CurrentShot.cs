/*
 * Four cutscene shots, One = 0 through Four = 3, so each value is one less than its name.
 */
namespace FendeMex.IntroCutScene
{
    enum CurrentShot
    {
        One,
        Two,
        Three,
        Four
    }
}
