/*
 * Runs the siege tower strategist screen, which sells the bar-speed upgrade. The constructor
 * prices the next purchase and builds the back button, dimmed background, price display, status
 * frame and, when the new purchase layout is on, a top-up button holder. Each frame
 * UpdateStrategicViewManager handles back input and any buy, granting the strategist upgrade on
 * success, and DrawStrategicViewManager renders everything. The speaking character lives in a
 * static field shared by all instances.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.LootUsage;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.Economy;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView;
using StatusFrame = FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusFrame;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StrategistView;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.StrategistView
{
    internal class StrategicViewManager
    {
        private UITextButton backbutton;
        private BuyThingThing buythingthing;
        /// <summary>
        /// Only a non-Flash construction creates this; later Flash builds reuse it with its state.
        /// </summary>
        private static SiegeTowerCharacter salesman;
        private PurchaseStatusFrame statuspageframe;
        private StatusFrame.DarkBGForBuyingShit dragerbg;
        private TopUpButtonHolder topupbuttonholder;

        public StrategicViewManager(Player player, bool Flash = false)
        {
            this.dragerbg = new StatusFrame.DarkBGForBuyingShit(Flash);
            this.backbutton = ButtonGetter.GetBackButton();
            LootList lootlist = SiegeTowerCosts.GetNextSiegeTowerCost(LevellButtonType.SiegeTower_MoreBarSpeed, player);
            this.buythingthing = new BuyThingThing(lootlist, player, true);
            if (Flash)
            {
                // Relies on a prior non-Flash construction having created the character; the flag
                // passed is true when no attack strategist sub-upgrade had been bought, and the
                // player is passed too.
                salesman.SetText(StartegicText.getPurchasedText(player.siegetowerstatus.AttackStratgists_SubUpgradesPurchased == 0, player));
            }
            else
            {
                salesman = new SiegeTowerCharacter(SiegeTowerPage.Strategists, StartegicText.GetIntroText());
            }
            this.statuspageframe = new PurchaseStatusFrame(SiegeTowerPage.Strategists, player);
            // Swaps in an unframed straight-line price display shifted 160 left and 50 down (ratio
            // 1: 512,200 to 352,250) and sets the top-up holder at that spot plus the first icon's
            // offset; if the flag is off topupbuttonholder stays null.
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                this.buythingthing = new BuyThingThing(lootlist, player, false, true);
                this.buythingthing.resourcepurchaser.vLocation.X = this.buythingthing.resourcepurchaser.vLocation.X - 160f;
                this.buythingthing.resourcepurchaser.vLocation.Y = this.buythingthing.resourcepurchaser.vLocation.Y + 50f;
                this.topupbuttonholder = new TopUpButtonHolder(lootlist, player, LevellButtonType.SiegeTower_MoreBarSpeed, this.buythingthing.resourcepurchaser.vLocation + this.buythingthing.resourcepurchaser.icons[0].vLocation);
            }
        }

        public bool UpdateStrategicViewManager(float DeltaTime, Vector2 Offset, Player player, out bool ResetFromPurchase)
        {
            bool backbuttonpressed = false;
            ResetFromPurchase = false;
            this.dragerbg.UpdateDareBGBuyingShit(DeltaTime);
            // Back presses are read only at zero horizontal offset; otherwise they are ignored.
            if (Offset.X == 0f)
            {
                backbuttonpressed = this.backbutton.IsClicked(player.player.touchinput, Offset, 0f, 0f, false);
                if (player.inputmap.BackTapped)
                {
                    backbuttonpressed = true;
                    player.inputmap.ConsumBackButton();
                }
            }
            bool QTY1BuyButtonPressed = false;
            bool buybuttonpressed = false;
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                // Once the upgrade is at its maximum the top-up holder is not updated and no buy
                // is signalled.
                if (!this.statuspageframe.nextpurchase.IsAtMax)
                {
                    buybuttonpressed = this.topupbuttonholder.UpdateTopUpButtonHolder(player, DeltaTime, Offset, out QTY1BuyButtonPressed);
                }
                // Updated even at the maximum; its return is dropped under this layout, though a
                // true result still raises the combat manager flag inside BuyThingThing.
                this.buythingthing.UpdateBuyThingThing(DeltaTime, player, Offset);
            }
            else
            {
                buybuttonpressed = this.buythingthing.UpdateBuyThingThing(DeltaTime, player, Offset);
            }
            // CanAfford was captured when buythingthing was built; a quantity-one top-up press
            // skips that check and is passed to the purchase call.
            if (buybuttonpressed && (this.buythingthing.CanAfford || QTY1BuyButtonPressed))
            {
                bool purchasecomplete = player.inventory.TryToBuySiegeTowerUpgrade(player, LevellButtonType.SiegeTower_MoreBarSpeed, QTY1BuyButtonPressed);
                if (purchasecomplete)
                {
                    player.siegetowerstatus.GiveStartesictUpgrade(player);
                }
                // Set after any attempt, whether it completed or not.
                ResetFromPurchase = true;
            }
            salesman.UpdateSiegeTowerCharacter(DeltaTime);
            this.statuspageframe.updatePurchaseStatusFrame(DeltaTime);
            return backbuttonpressed;
        }

        public void DrawStrategicViewManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.dragerbg.DrawDarkBGForBuyingShit(pointspritebatch, Offset);
            this.backbutton.DrawButton(pointspritebatch, Offset, 1f);
            this.buythingthing.DrawBuyThingThing(pointspritebatch, Offset);
            salesman.DrawSiegeTowerCharacter(pointspritebatch, Offset);
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout && !this.statuspageframe.nextpurchase.IsAtMax)
            {
                this.topupbuttonholder.DrawTopUpButtonHolder(pointspritebatch, Offset);
            }
            // Drawn last, so the status frame sits above the top-up holder.
            this.statuspageframe.DrawPurchaseStatusFrame(pointspritebatch, Offset);
        }
    }
}
