/*
 * Internal enum of drawable bar states; WaitingForInput is 0, so an unset BarState field holds it.
 */
namespace FendeMex.Game.RowBar.DrawableBar
{
    internal enum BarState{
        WaitingForInput,
        Active,
        WaitingForBarToLerpDownToZero,
        WaitingForNewBar,
        WaitingForNewBarToBeMade,
        newBarSpawning   
     }

}
