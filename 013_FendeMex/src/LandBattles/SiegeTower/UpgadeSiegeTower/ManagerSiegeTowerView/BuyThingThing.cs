/*
 * Wraps a ResoursePurchaseManager that shows and handles the price of one siege tower upgrade at a
 * fixed screen point, with an optional translucent grey frame behind it. Construction snapshots
 * affordability into CanAfford, update forwards to the purchaser and flags the combat manager when
 * it reports a purchase, and draw puts the frame beneath the purchaser.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.GenericUI.ResourcePurchase;
using FendeMex.LootUsage;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower;
using FendeMex.LandBattles.LandBattleCombat;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView
{
    internal class BuyThingThing
    {
        public ResoursePurchaseManager resourcepurchaser;
        /// <summary>
        /// Read once in the constructor and never refreshed by this class.
        /// </summary>
        public bool CanAfford;
        private Vector2 FrameVScale;
        private GameObject Frame;
        private bool DrawWithBlackBG;

        public BuyThingThing(LootList lootlist, Player player, bool _DrawWithBlackBG, bool ConstructInStarightLine = false)
        {
            this.DrawWithBlackBG = _DrawWithBlackBG;
            this.resourcepurchaser = new ResoursePurchaseManager(lootlist, player, ConstructInStarightLine);
            this.resourcepurchaser.vLocation = new Vector2(512f, 120f + 80f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            if (this.DrawWithBlackBG)
            {
                this.Frame = new GameObject();
                this.Frame.DrawRect = Game1.WHitePixelRect;
                this.Frame.SetAllColours(0.5f, 0.5f, 0.5f);
                this.Frame.SetAlpha(0.7f);
                // A single white pixel tinted mid-grey at 70% alpha, stretched to 370 by 250 times
                // the vertical ratio and centred on a copy of the purchaser's position, so moving
                // the purchaser afterwards leaves the frame where it was.
                this.FrameVScale = new Vector2(370f, 250f * Sengine.ScreenRatioUpwardsMultiplier.Y);
                this.Frame.vLocation = this.resourcepurchaser.vLocation;
                this.Frame.SetDrawOriginToCentre();
            }
            this.CanAfford = this.resourcepurchaser.CanAfford;
        }

        public bool UpdateBuyThingThing(float DeltaTime, Player player, Vector2 Offset)
        {
            bool purchaseupgrade = this.resourcepurchaser.UpdateResoursePurchaseManager(Offset, player, DeltaTime);
            if (purchaseupgrade)
            {
                // A static flag this class only ever sets to true and never clears.
                CombatManager.PurchasedAnUpgradeInTheSuegeTower_ResetArmy = true;
            }
            return purchaseupgrade;
        }

        public void DrawBuyThingThing(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (this.DrawWithBlackBG)
            {
                // Drawn before the purchaser so it stays behind it, shifted 15 to the right.
                this.Frame.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(15f, 0f), this.FrameVScale);
            }
            this.resourcepurchaser.DrawResoursePurchaseManager(pointspritebatch, Offset);
        }
    }
}
