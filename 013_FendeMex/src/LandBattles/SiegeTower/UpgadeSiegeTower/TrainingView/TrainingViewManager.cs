/*
 * Runs the siege tower training-room screen, which sells troop training. The constructor prices
 * the next training purchase and builds the back button, dimmed background, price display, status
 * frame and, under the new purchase layout, a top-up button holder. Each frame
 * UpdateTrainingViewManager reads back input and any buy, running the training when the purchase
 * completes, and DrawTrainingViewManager renders the parts. The speaking character is static and
 * shared by every instance.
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
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.TrainingView;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.TrainingView
{
    internal class TrainingViewManager
    {
        private UITextButton backbutton;
        private BuyThingThing buythingthing;
        /// <summary>
        /// Created only by a non-Flash construction, so a Flash-built instance inherits its current
        /// state.
        /// </summary>
        private static SiegeTowerCharacter salesman;
        private PurchaseStatusFrame statuspageframe;
        private StatusFrame.DarkBGForBuyingShit dragerbg;
        private TopUpButtonHolder topupbuttonholder;

        public TrainingViewManager(Player player, bool Flash = false)
        {
            this.dragerbg = new StatusFrame.DarkBGForBuyingShit(Flash);
            this.backbutton = ButtonGetter.GetBackButton();
            LootList lootlist = SiegeTowerCosts.GetNextSiegeTowerCost(LevellButtonType.SiegeTower_TrainTroops, player);
            this.buythingthing = new BuyThingThing(lootlist, player, true);
            if (Flash)
            {
                // Uses the character made by an earlier non-Flash construction; the argument is
                // true when no training room sub-upgrade had been bought yet.
                salesman.SetText(TrainingViewTextGetter.getPurchasedText(player.siegetowerstatus.TrainingRoom_SubUpgradesPurchased == 0));
            }
            else
            {
                salesman = new SiegeTowerCharacter(SiegeTowerPage.Training, TrainingViewTextGetter.GetIntroText());
            }
            this.statuspageframe = new PurchaseStatusFrame(SiegeTowerPage.Training, player);
            // Under the new layout an unframed straight-line price display replaces the framed
            // one, moved 160 left and 50 down (ratio 1: 512,200 becomes 352,250), and the top-up
            // holder sits at that point plus the first icon's offset; without the flag
            // topupbuttonholder is null.
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                this.buythingthing = new BuyThingThing(lootlist, player, false, true);
                this.buythingthing.resourcepurchaser.vLocation.X = this.buythingthing.resourcepurchaser.vLocation.X - 160f;
                this.buythingthing.resourcepurchaser.vLocation.Y = this.buythingthing.resourcepurchaser.vLocation.Y + 50f;
                this.topupbuttonholder = new TopUpButtonHolder(lootlist, player, LevellButtonType.SiegeTower_TrainTroops, this.buythingthing.resourcepurchaser.vLocation + this.buythingthing.resourcepurchaser.icons[0].vLocation);
            }
        }

        public bool UpdateTrainingViewManager(float DeltaTime, Vector2 Offset, Player player, out bool ResetFromPurchase)
        {
            ResetFromPurchase = false;
            bool backbuttonpressed = false;
            this.dragerbg.UpdateDareBGBuyingShit(DeltaTime);
            // Back input is taken only at zero horizontal offset; presses at any other offset are
            // ignored.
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
                // Skipped at the maximum level, so no buy can be signalled there.
                if (!this.statuspageframe.nextpurchase.IsAtMax)
                {
                    buybuttonpressed = this.topupbuttonholder.UpdateTopUpButtonHolder(player, DeltaTime, Offset, out QTY1BuyButtonPressed);
                }
                // Runs even at the maximum and its return is ignored under this layout, though a
                // true result still sets the combat manager flag inside BuyThingThing.
                this.buythingthing.UpdateBuyThingThing(DeltaTime, player, Offset);
            }
            else
            {
                buybuttonpressed = this.buythingthing.UpdateBuyThingThing(DeltaTime, player, Offset);
            }
            // CanAfford is the value captured at construction of buythingthing; a quantity-one
            // top-up press goes through without it and is forwarded to the purchase call.
            if (buybuttonpressed && (this.buythingthing.CanAfford || QTY1BuyButtonPressed))
            {
                bool purchasecomplete = player.inventory.TryToBuySiegeTowerUpgrade(player, LevellButtonType.SiegeTower_TrainTroops, QTY1BuyButtonPressed);
                if (purchasecomplete)
                {
                    player.siegetowerstatus.DoTraining(player);
                }
                // Raised after every attempt, whether or not the training was bought.
                ResetFromPurchase = true;
            }
            salesman.UpdateSiegeTowerCharacter(DeltaTime);
            this.statuspageframe.updatePurchaseStatusFrame(DeltaTime);
            return backbuttonpressed;
        }

        public void DrawTrainingViewManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.dragerbg.DrawDarkBGForBuyingShit(pointspritebatch, Offset);
            this.backbutton.DrawButton(pointspritebatch, Offset, 1f);
            this.buythingthing.DrawBuyThingThing(pointspritebatch, Offset);
            salesman.DrawSiegeTowerCharacter(pointspritebatch, Offset);
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                if (!this.statuspageframe.nextpurchase.IsAtMax)
                {
                    this.topupbuttonholder.DrawTopUpButtonHolder(pointspritebatch, Offset);
                }
            }
            // Drawn after the top-up holder, so the status frame is on top.
            this.statuspageframe.DrawPurchaseStatusFrame(pointspritebatch, Offset);
        }
    }
}
