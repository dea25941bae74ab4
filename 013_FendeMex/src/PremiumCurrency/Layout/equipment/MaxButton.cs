/*
 * A "max" text button for the weapon merge screen. While active, a first touch inside its
 * rectangle sets the caller's success rate to the merge maximum and the gold amount to that rate's
 * cost, through the ref parameters. After each update it stays active only while the success rate
 * is below the maximum, so once the maximum is chosen it stops reacting.
 */
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.LootUsage;

namespace FendeMex.PremiumCurrency.Layout.equipment;

internal class MaxButton : UITextButton
{
    public MaxButton()
        : base("max", 0.5f)
    {
        buttonFrame.scale = 2f;
    }

    public void UpdateMaxButton(float DeltaTime, Player player, Microsoft.Xna.Framework.Vector2 offset, ref int goldAmt, ref int SuccessRate)
    {
        if (!bActive)
        {
            return;
        }
        _ = player.inventory.GetItemCount(LootType.Gold);
        SEngine.Input.TouchInput touchinput = player.player.touchinput;
        // A negative X on the first touch counts as no touch. The hit box height is scaled by the
        // screen ratio, and its position is offset plus vLocation.
        if (touchinput.MultiTouchTouchLocations[0].X >= 0f && SEngine.MathStuff.CheckPointCollision(true, offset + vLocation, scale, DrawRect.Width, DrawRect.Height * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.MultiTouchTouchLocations[0]))
        {
            SuccessRate = WeaponMergePercentages.MergeMaxSuccessRate;
            goldAmt = WeaponMergePercentages.GetCostForThisPercent(SuccessRate);
        }
        // The check runs after any change above, so a tap that reaches the maximum disables the
        // button in the same update.
        bActive = SuccessRate < WeaponMergePercentages.MergeMaxSuccessRate;
    }
}
