/*
 * Builds a wide button frame from two 36x40 sprite halves of UISheetThree at triple scale. One
 * half is anchored near its right edge and the other near its left edge, so the pair sits side by
 * side around one shared anchor point.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.Annalytics.gpgs;
using FendeMex.GenericUI.AlchemistTopUp.AlchemistInfo;
using FendeMex.GenericUI.ResourcePurchase;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower;
using FendeMex.LootUsage;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Alchemist;

namespace FendeMex.GenericUI.AlchemistTopUp
{
    class AlchemistButtonFrame : GameObject
    {
        GameObject LeftSide;

        public AlchemistButtonFrame()
        {
            LeftSide = new GameObject();//To cut off bar
            LeftSide.scale = 3f;
            LeftSide.DrawRect = new Rectangle(152, 388, 36, 40);
            LeftSide.SetDrawOriginToCentre();
            // An origin X of 35 on a 36-pixel-wide source puts almost all of this half to the left
            // of the anchor.
            LeftSide.DrawOrigin.X = 35;


            DrawRect = new Rectangle(156, 388, 36, 40);
            scale = 3f;
            SetDrawOriginToCentre();
            // An origin X of 1 makes this half extend to the right of the anchor, mirroring
            // LeftSide.
            DrawOrigin.X = 1;
       



        }

        public void DrawAlchemistButtonFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The left half is drawn first, so the main half overlaps it where the two meet.
            LeftSide.Draw(pointspritebatch, AssetContainer.UISheetThree, Offset + vLocation);
            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
        }

    }
}
