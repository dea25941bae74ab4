/*
 * Declares four public delegate types for swipe events: two take one float, two take nothing, and
 * all return void.
 */
namespace FendeMex.Game.Swipe
{
    public delegate void DRAGONBOAT_SWIPING_CALLBACK(float percentage);

    public delegate void DRAGONBOAT_SWIPECOMPLETED_CALLBACK();

    public delegate void DRAGONBOAT_SWIPE_CALLBACK(float score);

    public delegate void DRAGONBOAT_MIDSWIPE_CALLBACK();
}
