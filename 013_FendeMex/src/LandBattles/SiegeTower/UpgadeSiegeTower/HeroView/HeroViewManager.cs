/*
 * Runs the siege tower hero-upgrade screen. The constructor prices the next more-heroes purchase
 * and builds the back button, dimmed background, price display, status frame, hero assign button
 * and, under the new purchase layout, a top-up button holder. Each frame UpdateHeroViewManager
 * reads input, tries the purchase and grants a hero when it completes, then DrawHeroViewManager
 * renders the parts. The speaking character is static, so every instance of this class shares it.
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
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.HeroView;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.HeroView
{
    internal class HeroViewManager
    {
        private UITextButton backbutton;
        private BuyThingThing buythingthing;
        /// <summary>
        /// Static and created only by a non-Flash construction, so its state carries over into any
        /// later Flash-built instance.
        /// </summary>
        private static SiegeTowerCharacter salesman;
        private PurchaseStatusFrame statusframe;
        private StatusFrame.DarkBGForBuyingShit dragerbg;
        private HeroAssignButton heroselectbutton;
        private TopUpButtonHolder topupbuttonholder;

        public HeroViewManager(Player player, bool Flash = false)
        {
            this.dragerbg = new StatusFrame.DarkBGForBuyingShit(Flash);
            this.backbutton = ButtonGetter.GetBackButton();
            LootList lootlist = SiegeTowerCosts.GetNextSiegeTowerCost(LevellButtonType.SiegeTower_MoreHeroes, player);
            this.buythingthing = new BuyThingThing(lootlist, player, true);
            if (Flash)
            {
                // Flash calls SetText on the existing static character, so a non-Flash instance
                // must have been built first; the argument is true when no hero quarters
                // sub-upgrade had been bought.
                salesman.SetText(HeroText.getPurchasedText(player.siegetowerstatus.HeroQuarters_SubUpgradesPurchased == 0));
            }
            else
            {
                salesman = new SiegeTowerCharacter(SiegeTowerPage.Heroes, HeroText.GetIntroText(player));
            }
            this.statusframe = new PurchaseStatusFrame(SiegeTowerPage.Heroes, player);
            this.heroselectbutton = new HeroAssignButton();
            this.heroselectbutton.vLocation = new Vector2(150f, 400f);
            // Swaps in an unframed straight-line price display moved 160 left and 50 down (with a
            // ratio of 1, 512,200 becomes 352,250), then anchors the top-up holder there plus the
            // first icon's offset, so the purchaser needs at least one icon; with the flag off
            // topupbuttonholder stays null.
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                this.heroselectbutton.vLocation = new Vector2(825f, 160f + 150f * Sengine.ScreenRatioUpwardsMultiplier.Y);
                this.buythingthing = new BuyThingThing(lootlist, player, false, true);
                this.buythingthing.resourcepurchaser.vLocation.X = this.buythingthing.resourcepurchaser.vLocation.X - 160f;
                this.buythingthing.resourcepurchaser.vLocation.Y = this.buythingthing.resourcepurchaser.vLocation.Y + 50f;
                this.topupbuttonholder = new TopUpButtonHolder(lootlist, player, LevellButtonType.SiegeTower_MoreHeroes, this.buythingthing.resourcepurchaser.vLocation + this.buythingthing.resourcepurchaser.icons[0].vLocation);
            }
        }

        public bool UpdateHeroViewManager(float DeltaTime, Vector2 Offset, Player player, out bool ResetFromPurchase, out bool PressedHeroView)
        {
            PressedHeroView = false;
            bool backbuttonpressed = false;
            ResetFromPurchase = false;
            this.dragerbg.UpdateDareBGBuyingShit(DeltaTime);
            // Back and hero-assign input count only at zero horizontal offset; at any other offset
            // they are ignored.
            if (Offset.X == 0f)
            {
                backbuttonpressed = this.backbutton.IsClicked(player.player.touchinput, Offset, 0f, 0f, false);
                if (player.inputmap.BackTapped)
                {
                    backbuttonpressed = true;
                    // Consumed so the same back press is not acted on again.
                    player.inputmap.ConsumBackButton();
                }
                PressedHeroView = this.heroselectbutton.UpdateHeroAssignButton(player, Offset);
            }
            bool QTY1BuyButtonPressed = false;
            bool buybuttonpressed = false;
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                // At the maximum level neither the top-up holder nor the price display is updated,
                // so no buy is signalled; below it the price display's return is dropped and only
                // the top-up holder signals a buy.
                if (!this.statusframe.nextpurchase.IsAtMax)
                {
                    buybuttonpressed = this.topupbuttonholder.UpdateTopUpButtonHolder(player, DeltaTime, Offset, out QTY1BuyButtonPressed);
                    this.buythingthing.UpdateBuyThingThing(DeltaTime, player, Offset);
                }
            }
            else
            {
                buybuttonpressed = this.buythingthing.UpdateBuyThingThing(DeltaTime, player, Offset);
            }
            // CanAfford is the snapshot taken when buythingthing was built, not recomputed here; a
            // quantity-one top-up press bypasses it and is forwarded to the purchase call.
            if (buybuttonpressed && (this.buythingthing.CanAfford || QTY1BuyButtonPressed))
            {
                bool purchasecomplete = player.inventory.TryToBuySiegeTowerUpgrade(player, LevellButtonType.SiegeTower_MoreHeroes, QTY1BuyButtonPressed);
                if (purchasecomplete)
                {
                    player.siegetowerstatus.GiveHero(player);
                }
                // Raised after any attempt, whether the purchase completed or not.
                ResetFromPurchase = true;
            }
            salesman.UpdateSiegeTowerCharacter(DeltaTime);
            this.statusframe.updatePurchaseStatusFrame(DeltaTime);
            return backbuttonpressed;
        }

        public void DrawHeroViewManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.dragerbg.DrawDarkBGForBuyingShit(pointspritebatch, Offset);
            this.backbutton.DrawButton(pointspritebatch, Offset, 1f);
            this.buythingthing.DrawBuyThingThing(pointspritebatch, Offset);
            salesman.DrawSiegeTowerCharacter(pointspritebatch, Offset);
            this.statusframe.DrawPurchaseStatusFrame(pointspritebatch, Offset);
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                if (!this.statusframe.nextpurchase.IsAtMax && !this.statusframe.nextpurchase.IsAtMax)
                {
                    this.topupbuttonholder.DrawTopUpButtonHolder(pointspritebatch, Offset);
                }
            }
            // Drawn last, so the hero assign button sits above every other element.
            this.heroselectbutton.DrawHeroAssignButton(pointspritebatch, Offset);
        }
    }
}
