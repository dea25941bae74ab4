/*
 * Names the two tutorial event kinds, Talk at zero and Move.
 */
namespace FendeMex.TutorialSystem.TownMenuTutorial
{
    enum EventType
    {
        Talk,
        Move
    }
}
