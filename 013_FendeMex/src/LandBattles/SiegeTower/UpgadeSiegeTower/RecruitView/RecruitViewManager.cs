/*
 * Runs the siege tower recruit screen that sells troop capacity upgrades. The constructor prices
 * the next more-recruits purchase and builds the back button, dimmed background, price display,
 * status frame and, under the new purchase layout, a top-up button holder.
 * UpdateRecruitViewManager reads input, attempts the purchase and grants the capacity upgrade when
 * it completes; DrawRecruitViewManager then renders the parts. The speaking character is a static
 * field shared by every instance.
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

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.RecruitView
{
    internal class RecruitViewManager
    {
        private UITextButton backbutton;
        private BuyThingThing buythingthing;
        /// <summary>
        /// Created only by a non-Flash construction; Flash-built instances reuse it.
        /// </summary>
        private static SiegeTowerCharacter salesman;
        private PurchaseStatusFrame statuspageframe;
        private StatusFrame.DarkBGForBuyingShit dragerbg;
        private TopUpButtonHolder topupbuttonholder;

        public RecruitViewManager(Player player, bool Flash = false)
        {
            this.dragerbg = new StatusFrame.DarkBGForBuyingShit(Flash);
            this.backbutton = ButtonGetter.GetBackButton();
            LootList lootlist = SiegeTowerCosts.GetNextSiegeTowerCost(LevellButtonType.SiegeTower_MoreRecruits, player);
            this.buythingthing = new BuyThingThing(lootlist, player, true);
            if (Flash)
            {
                // Needs an earlier non-Flash construction to have created the character; the
                // argument is true when no troop capacity sub-upgrade had been bought.
                salesman.SetText(TrainingViewTextGetter.getPurchasedText(player.siegetowerstatus.TroopCapacity_SubUpgradesPurchased == 0));
            }
            else
            {
                salesman = new SiegeTowerCharacter(SiegeTowerPage.Troops, TrainingViewTextGetter.GetIntroText());
            }
            this.statuspageframe = new PurchaseStatusFrame(SiegeTowerPage.Troops, player);
            // Replaces the framed price display with an unframed straight-line one moved 160 left
            // and 50 down (ratio 1: 512,200 becomes 352,250) and places the top-up holder at that
            // point plus the first icon's offset; with the flag off topupbuttonholder is never
            // created.
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                this.buythingthing = new BuyThingThing(lootlist, player, false, true);
                this.buythingthing.resourcepurchaser.vLocation.X = this.buythingthing.resourcepurchaser.vLocation.X - 160f;
                this.buythingthing.resourcepurchaser.vLocation.Y = this.buythingthing.resourcepurchaser.vLocation.Y + 50f;
                this.topupbuttonholder = new TopUpButtonHolder(lootlist, player, LevellButtonType.SiegeTower_MoreRecruits, this.buythingthing.resourcepurchaser.vLocation + this.buythingthing.resourcepurchaser.icons[0].vLocation);
            }
        }

        public bool UpdateRecruitViewManager(float DeltaTime, Vector2 Offset, Player player, out bool ResetFromPurchase)
        {
            bool backbuttonpressed = false;
            ResetFromPurchase = false;
            this.dragerbg.UpdateDareBGBuyingShit(DeltaTime);
            // Back input counts only at zero horizontal offset; at any other offset presses are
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
                if (!this.statuspageframe.nextpurchase.IsAtMax)
                {
                    // At the maximum level the top-up holder is skipped, so nothing signals a buy.
                    buybuttonpressed = this.topupbuttonholder.UpdateTopUpButtonHolder(player, DeltaTime, Offset, out QTY1BuyButtonPressed);
                }
                // Runs every frame even at the maximum, and its return is ignored under this
                // layout, though a true result still sets the combat manager flag inside
                // BuyThingThing.
                this.buythingthing.UpdateBuyThingThing(DeltaTime, player, Offset);
            }
            else
            {
                buybuttonpressed = this.buythingthing.UpdateBuyThingThing(DeltaTime, player, Offset);
            }
            // CanAfford is the snapshot taken when the price display was built; a quantity-one
            // top-up press bypasses it and is forwarded to the purchase call.
            if (buybuttonpressed && (this.buythingthing.CanAfford || QTY1BuyButtonPressed))
            {
                bool purchasecomplete = player.inventory.TryToBuySiegeTowerUpgrade(player, LevellButtonType.SiegeTower_MoreRecruits, QTY1BuyButtonPressed);
                if (purchasecomplete)
                {
                    player.siegetowerstatus.GiveRecruitTroopCapacityUpgrade(player);
                }
                // Raised after any attempt, completed or not.
                ResetFromPurchase = true;
            }
            salesman.UpdateSiegeTowerCharacter(DeltaTime);
            this.statuspageframe.updatePurchaseStatusFrame(DeltaTime);
            return backbuttonpressed;
        }

        public void DrawRecruitViewManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.dragerbg.DrawDarkBGForBuyingShit(pointspritebatch, Offset);
            this.backbutton.DrawButton(pointspritebatch, Offset, 1f);
            this.buythingthing.DrawBuyThingThing(pointspritebatch, Offset);
            salesman.DrawSiegeTowerCharacter(pointspritebatch, Offset);
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout && !this.statuspageframe.nextpurchase.IsAtMax)
            {
                this.topupbuttonholder.DrawTopUpButtonHolder(pointspritebatch, Offset);
            }
            // Drawn after the top-up holder, so the status frame covers it where they overlap.
            this.statuspageframe.DrawPurchaseStatusFrame(pointspritebatch, Offset);
        }
    }
}
