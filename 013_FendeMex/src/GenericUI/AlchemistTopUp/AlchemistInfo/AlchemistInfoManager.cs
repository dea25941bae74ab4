/*
 * Runs the alchemist screen. It checks affordability once and builds the talking character and the
 * buy panel. On any exit trigger, it slides the character off to the left while the panel slides
 * right. UpdateAlchemistInfoManager returns true when an exit trigger fires, not after the slide
 * ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Annalytics.gpgs;
using FendeMex.GenericUI.AlchemistTopUp.AlchemistBuyPanel;
using FendeMex.LootUsage;

namespace FendeMex.GenericUI.AlchemistTopUp.AlchemistInfo
{
    class AlchemistInfoManager
    {
        AlchemistGuy alchemistguy;
        Vector2 Offset;
        LerpHandler_Float lerper;
        float Timer;

        static bool IsWaitingForIAP;

        bool CanAffordToTopUp;

        bool IsSHowingIntro;

        int HCSCost;

        BuyPanelManager buypanelmanager;

        bool Exiting = false;

        public AlchemistInfoManager(Player player)
        {
            HCSCost = AlchemistTopUpButton.acdc.GetHCS();
            // Affordable means the amount from Gipc(true) is at least the cost: with a cost of 50,
            // a balance of 50 is enough and 49 is not. The result stays fixed for the life of this
            // screen.
            if(player.inventory.Gipc(true) < HCSCost)
            {
                CanAffordToTopUp = false;
            }
            else
            {
                CanAffordToTopUp = true;
            }
            Offset = Vector2.Zero;
            alchemistguy = new AlchemistGuy(CanAffordToTopUp);
            lerper = new LerpHandler_Float();
            buypanelmanager = new BuyPanelManager(CanAffordToTopUp);
        }

        public bool UpdateAlchemistInfoManager(float DeltaTIme, Player player)
        {
            Timer += DeltaTIme;
            bool Finished = false;
            bool ForceExit;
            // The panel updates before the exit check, so a tap that hits the buy button is
            // handled as a purchase before the same tap starts the exit.
            bool panelfinished = buypanelmanager.UpdateBuyPanelManager(DeltaTIme,player,CanAffordToTopUp,out ForceExit);
            if(panelfinished)
            {
            }
            alchemistguy.UpdateAlchemistGuy(DeltaTIme,player);
            // Because && binds tighter than ||, a tap, a back press and a completed purchase each
            // start the exit only when not already exiting, while ForceExit starts it even then.
            if((player.player.touchinput.MultiTouchTapArray[0].X >= 0 && !Exiting) || player.inputmap.BackTapped && !Exiting || (panelfinished && !Exiting) || ForceExit)
            {
                player.inputmap.ConsumBackButton();
                Exiting = true;
                alchemistguy.StopTalking();
                Finished = true;
                // Slides the character from 0 to -1024 on X, while BegindExit slides the panel the
                // other way.
                lerper.SetLerp(true, 0, -1024f, 3f);
                buypanelmanager.BegindExit();
            }
            lerper.UpdateLerpHandler(DeltaTIme);
            Offset = new Vector2(lerper.Value, 0);
            return Finished;
        }

        public void DrawAlchemistInfoManager(SpriteBatch pointspritebatch)
        {
            alchemistguy.DrawAlchmeistGuy(pointspritebatch,Offset);
            buypanelmanager.DrawBuyPanelManager(pointspritebatch);
        }



    }



    class EfficiencyDisplay
    {
        public EfficiencyDisplay(Player player)
        {

        }
        public void UpdateEfficiencyDisplay(float DeltaTime)
        {

        }
        public void DrawEfficiencydisplay(SpriteBatch pointspritebatch)
        {

        }
    }
}
