/*
 * Runs the chest-selection scene. StartVomit pans the camera and creates one VomitBall per gacha
 * pair, with tutorial limits applied. Each update advances every chest and reacts to its presses:
 * an info press opens a cost screen, and a purchase press either spends currency and selects that
 * chest or sends the player to buy more. After a purchase, the other chests slide away and
 * particles are signalled once, 0.3 seconds later. The caller's VomitIsActive flag is cleared once
 * no chest is still flying. PreDraw and Draw pass through to every chest.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.Audio;
using FendeMex.Gashapon;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Iap;
using FendeMex.MessageDisplaySystem;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.MercenaryGacha.BarrysStuff;
using FendeMex.TownMenu.NewBoatReveal;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls
{
    class VomitBallManager
    {
        List<VomitBall> vomitballs;

        bool Active;

        /// <summary>
        /// Shared by ref through every chest and its button frame. It is reset only in StartVomit,
        /// so after one claimed press no further purchase press is taken until the scene restarts.
        /// </summary>
        bool SomethingHasBeenPressed;

        bool IsExiting;

        public int SelectedGacha;
        /// <summary>
        /// Set once a purchase succeeds. It then blocks further purchase and info presses.
        /// </summary>
        public bool GettingReadyToBuy;
        float GettingReadyToBuyTimer;

        bool HoldOffVomitForTutorial;


        public VomitBallManager()
        {
            
            Active = false;

        }

        public void StartVomit(Vector2 BoatFaceLocationInWorldSpace, BlackHandGacha blackhandgacha, Player player,int TalkIndexForTutorial)
        {
            HoldOffVomitForTutorial = false;
            SelectedGacha = -1;
            SomethingHasBeenPressed = false;
            Active = true;
            // Pans the camera to X 8300 while keeping the world origin's Y and Z.
            CameraManager.SetCameraPositionWithLerp(new Vector3(8300,Sengine.WorldOriginandScale.Y,Sengine.WorldOriginandScale.Z), 1, true);

            vomitballs = new List<VomitBall>();

            GettingReadyToBuy = false;
            GettingReadyToBuyTimer = 0;
            for (int i = 0; i < blackhandgacha.gachapairs.Count; i++)
            {
                // The chest's gacha comes from the check-in system for index i, while the pair
                // count only sets how many chests are made.
                VomitBall pcanball = new VomitBall(blackhandgacha.gachapairs.Count, i, BoatFaceLocationInWorldSpace, player.checkInSystem.GetAndSetGacha(i),player);


                if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowDaldania)
                {
                    // From talk index 2 every chest is blocked until the tutorial lets it go.
                    // Before that, chests 0 and 1 are blocked and any later chest gets a tap hint.
                    if (TalkIndexForTutorial >= 2)
                    {
                        // FAIL SAFE Hold off until the weapon gacha buton has been enabled
                        HoldOffVomitForTutorial = true;
                        pcanball.SetForTutorial(true);
                    }
                    else
                    {
                        pcanball.SetForTutorial(i < 2);
                    }
                }
                vomitballs.Add(pcanball);
            }
        }

        public bool updateVomitBallManager(float DeltaTime, Player player, int TalkIndexForTutorial, ref bool VomitIsActive, ref BarrysSTuffManager barrysstuffmanager)
        {
            bool EmmitParticles = false;
            bool stillmoving = false;

            if (Active)
            {
                for (int i = 0; i < vomitballs.Count; i++)
                {
                    bool Info;
                    bool buttonispressed = vomitballs[i].UpdateVomitBall(DeltaTime, player, ref SomethingHasBeenPressed, out Info);

                    if (vomitballs[i].vomitballlerper.IsActive)
                    {
                        stillmoving = true;
                    }

                    // The new cost-info manager is handed back through the ref parameter. While it
                    // is non-null, purchase presses below are ignored.
                    if (Info && !IsExiting && !GettingReadyToBuy)
                    {
                        // INFO ON COST
                        barrysstuffmanager = new BarrysSTuffManager(i, player);
                    }
                    if (buttonispressed && !IsExiting && !GettingReadyToBuy && barrysstuffmanager == null)
                    {
                        // The affordability check reads the gacha's HackSilverCost, while the
                        // charge below uses the chest's own validated cost.
                        if (player.inventory.Gipc(false) < vomitballs[i].gacha.HackSilverCost)
                        {
                            // Creates the purchase manager lazily, the first time it is needed.
                            if (Game1.iapmanager == null)
                            {
                                Game1.iapmanager = new IAPManager();
                            }
                            if (Game1.iapmanager.GetCanPurchase())
                            {
                                PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.IAPOnly);
                            }
                            else
                            {
                                LOCALMESSAGE_PurchaseCannotBeTried pctbt = new LOCALMESSAGE_PurchaseCannotBeTried();
                                PendingMessages.AddNewmessage(pctbt, player);
                            }
                        }
                        else
                        {
                            // The chest index is passed as the spend location. Only if the spend
                            // succeeds does the purchase go ahead.
                            if (player.inventory.Spc(vomitballs[i].GetHackSIlverCost(),(PcLoc)i))
                            {
                                // Removes the first queued entry from the list matching the bought
                                // chest: index 0 uses bpred_Res, 1 uses bpred_Gold and 2 uses
                                // bpred_Hero.
                                if(i == 0)
                                {
                                    player.checkInSystem.bpred_Res.RemoveAt(0);
                                }
                                if(i == 1)
                                {
                                    player.checkInSystem.bpred_Gold.RemoveAt(0);
                                }
                                if(i == 2)
                                {
                                    player.checkInSystem.bpred_Hero.RemoveAt(0);
                                }

                                GettingReadyToBuy = true;
                                player.stats.OpenPremiumGacha(i);
                                player.annalyicsSaveFlags.OpenedPremiumGacha();

                                // Every other chest slides its buttons away, while the chosen one
                                // keeps its buttons and is recorded in SelectedGacha.
                                for (int ij = 0; ij < vomitballs.Count; ij++)
                                {
                                    if (ij != i)
                                    {
                                        vomitballs[ij].CancelThisEntry();
                                    }
                                    else
                                    {
                                        vomitballs[i].CancelThisEntry(false);
                                        SelectedGacha = i;
                                    }
                                }
                            }
                            else
                            {
                                // A failed spend is recorded in the player's stats, and the
                                // premium currency screen is opened.
                                player.stats.CheatIndex = CheatType.ClickedUseHackSilver_WhenTheyDidntHaveEnough;
                                PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.IAPOnly);
                            }
                        }
                    }
                }
               

                if (GettingReadyToBuy)
                {
                    float del = 0.3f;
                    // Returns true on exactly one frame, the one where the timer first reaches 0.3
                    // seconds. For example, with 0.1-second frames that is the third update after
                    // purchase.
                    if (GettingReadyToBuyTimer < del)
                    {
                        GettingReadyToBuyTimer += DeltaTime;
                        if (GettingReadyToBuyTimer >= del)
                        {
                            EmmitParticles = true;
                        }
                    }
                }

                // Only ever clears the caller's flag. Nothing here sets it back to true.
                if (!stillmoving)
                {
                    VomitIsActive = false;
                }
            }

            // Checked even when inactive. Once the talk index passes 4, every chest is released
            // from the tutorial block with no tap hint.
            if(HoldOffVomitForTutorial)
            {
                if(TalkIndexForTutorial > 4)
                {
                    HoldOffVomitForTutorial = false;
                    for (int i = 0; i < vomitballs.Count; i++)
                    {
                        vomitballs[i].SetForTutorial(false,true);
                    }
                }
            }

            return EmmitParticles;
        }

        /// <summary>
        /// Draws the chests and their water rings. Call it before DrawVomitBallManager so the
        /// buttons and splashes appear on top.
        /// </summary>
        public void PreDrawVomitBallManager(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                for (int i = 0; i < vomitballs.Count; i++)
                {
                    vomitballs[i].PreDrawVomitBall(pointspritebatch);
                }
            }
        }

        public void DrawVomitBallManager(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                for (int i = 0; i < vomitballs.Count; i++)
                {
                    vomitballs[i].DrawVomitBall(pointspritebatch);
                }
            }
        }
    }
}
