using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView;
using FendeMex.TownMenu.Recruitment.Heroes;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
    class ViewContainer
    {

        //View
        public BuyThingThing buylayout;
        BuyBoatOrSeatTextManager buyboattextmanager;

        Vector2 ExtraOffset;
        BYFrame_SubHeading header;
        public ViewContainer(Player player,SetOrBoatChecker seatorboatcost, Vector2 FrameTop,float XShift)
        {
            //this is the main ver costing layout with the resource area etc.
            buylayout = new BuyThingThing(seatorboatcost.costforThing, player, false, true);
            // Places the resource row 190 scaled units below the frame top.
            buylayout.resourcepurchaser.vLocation.Y = FrameTop.Y + 190f * Sengine.ScreenRatioUpwardsMultiplier.Y;

            //the top text like "new vessel" "fit out"" new hero" "next hero"
            buyboattextmanager = new BuyBoatOrSeatTextManager(player, seatorboatcost, FrameTop);

            //just a heading on top of  the resources and cost thats always there.
            header = new BYFrame_SubHeading(seatorboatcost, FrameTop.Y);

            // Only the buy layout takes the X shift. The heading and top text use the plain
            // offset.
            ExtraOffset = new Vector2(XShift, 0f);
        }

        public bool UpdateViewContainer(float DeltaTime, Player player, Vector2 Offset)//return from buy layout if pressed
        {
            // Whether a button was pressed comes back from the buy layout.
            bool Successbuttonpress = buylayout.UpdateBuyThingThing(DeltaTime, player, Offset + ExtraOffset);

            return Successbuttonpress;
        }

        public void DrawViewContainer(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            buylayout.DrawBuyThingThing(pointspritebatch, Offset + ExtraOffset);
            header.DrawHeading(pointspritebatch, Offset);
            buyboattextmanager.DrawBuyBoatOrSeatTextManager(pointspritebatch, Offset);
        }

    }
}
