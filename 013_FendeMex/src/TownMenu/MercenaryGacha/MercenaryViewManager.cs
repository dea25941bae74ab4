/*
 * Builds and runs the mercenary boat scene: sea, boat, crew, and one of two gacha flows chosen by
 * FlagSettings.UseNewGacha. In the new flow, NewBlackHandManager updates first and returns true
 * when its back button is pressed. In the old flow, a gashapon panel opens after a tap, a back
 * press or five seconds, and then reports its own exit. Either exit starts a fade to black and
 * sets the next game state to MenuSetUp, once only.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.AI;
using PixelCharacter.Speech;
using SEngine;
using System;
using System.Linq;
using FendeMex.Boats;
using FendeMex.Gashapon;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Pets.InGame;
using FendeMex.TownMenu.MercenaryGacha.BoatScene;
using FendeMex.TownMenu.MercenaryGacha.GachaDisplay;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.DaldaniaAnimations;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls;
using FendeMex.TownMenu.MercenaryGacha.WaterSplashes;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.Utility;
using FendeMex.VikingCharacters;

namespace FendeMex.TownMenu.MercenaryGacha
{
    class MercenaryViewManager
    {
        MercenaryBoatManager boatmanager;
        MercenaryArmy mercarmy;
        MercenarySea sea;
        Vector2 BoatOffset;
        GashaponPanelManager gashaponmanager;
        BlackHandGachaDisplayManager blackhandgacha;
        bool ShowingGacha;
        float Timer;
        bool Exiting;
        int ChainCount;
        private NewBlackHandManager revisedblackhand;

        public MercenaryViewManager(Player player)
        {
            ShortCutmanager.EnteredMercenaryView();
            ChainCount = 0;
            Exiting = false;
            ShowingGacha = false;
            sea = new MercenarySea();
            boatmanager = new MercenaryBoatManager();
            MenuCameraManager.SetCameraForMercenariesStart();
            mercarmy = new MercenaryArmy(player);
            // Lifts the crew above the boat position. With PixelScale 4 and an upward ratio of 1,
            // the offset is (0, -228).
            BoatOffset = new Vector2(0, -SceneData.PixelScale * 57 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
            if (FlagSettings.UseNewGacha)
            {
                revisedblackhand = new NewBlackHandManager();
            }
        }

        public void UpdateMercenaryManager(float DeltaTime, Player player)
        {
            bool ExitingNow = false;
            if (FlagSettings.UseNewGacha)
            {
                // The gacha flow updates before the crew, so it sees TalkingIsDone as the crew
                // left it on the previous frame. A true result also tells the shortcut manager the
                // raid was cancelled.
                ExitingNow = revisedblackhand.UpdatenewBlackHandManager(DeltaTime, player, boatmanager, mercarmy.TalkingIsDone, mercarmy);
                if (ExitingNow)
                {
                    ShortCutmanager.CancelledRaid();
                }
            }
            // The crew, sea and boat update on every frame in both flows; only the gacha part
            // differs.
            mercarmy.UpdateMercenaryArmy(DeltaTime, boatmanager.boat.BoatPosition + BoatOffset, player);
            sea.UpdateMercenearySea(DeltaTime);
            boatmanager.UpdateMercenaryBoatManager(DeltaTime);
            if (!FlagSettings.UseNewGacha)
            {
                if (!ShowingGacha)
                {
                    Timer += DeltaTime;
                    // Back presses and released taps are ignored for the first 0.4 s. After that
                    // either one opens the panel, and it opens on its own once 5 s have passed.
                    if ((((player.inputmap.BackTapped) || (player.player.touchinput.ReleaseTapArray[0].X > 0)) && Timer > 0.4f) || Timer > 5)
                    {
                        ShowingGacha = true;
                        int currentindex;
                        // The panel is sized from the highest town index ever reached and the
                        // full-wave trophy count; currentindex is taken only to fill the out
                        // parameter.
                        gashaponmanager = new GashaponPanelManager(player, player.trophy_andworldprogress.GetHighestTownIndexEvereReached(true, out currentindex), player.trophy_andworldprogress.trophiesandprogress_FullWave.Count);
                        mercarmy.StopTalking(player);
                    }
                }
                else
                {
                    ExitingNow = gashaponmanager.UpdateGashaponPanelManager(DeltaTime, player);
                }
            }
            // Exiting latches, so the fade, the analytics flag and the state change are issued
            // once even if ExitingNow stays true on later frames.
            if (ExitingNow && !Exiting)
            {
                Exiting = true;
                player.annalyicsSaveFlags.ClickedBackButtonFromGachaTutorial();
                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.MenuSetUp;
            }
        }

        public void DrawMercenaryViewManager(SpriteBatch pointspritebatch)
        {
            // Draw order runs back to front: sea, vomit effects, the boat's back layer, ghosts,
            // boat, speaker, then the gacha overlay. Each later call paints over the earlier ones.
            sea.DrawMercenarySea(pointspritebatch);
            if (FlagSettings.UseNewGacha)
            {
                revisedblackhand.PreDrawBlackHandManager(pointspritebatch);
            }
            boatmanager.PreDrawMercenaryBoatManager(pointspritebatch);
            mercarmy.DrawMercenaryArmy(pointspritebatch, boatmanager.boat.BoatPosition + BoatOffset);
            boatmanager.DrawMercenaryBoatManager(pointspritebatch);
            mercarmy.PostDrawMercenaryArmy(pointspritebatch, boatmanager.boat.BoatPosition + BoatOffset);
            if (FlagSettings.UseNewGacha)
            {
                revisedblackhand.DrawnewBlackHandManager(pointspritebatch);
            }
            if (!FlagSettings.UseNewGacha && ShowingGacha)
            {
                gashaponmanager.DrawGashaponPanelManager(pointspritebatch, Vector2.Zero);
            }
        }
    }
}
