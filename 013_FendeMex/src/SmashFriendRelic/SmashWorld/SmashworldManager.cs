/*
 * Runs the screen where the player decides, for each friend just beaten on the leaderboard,
 * whether to smash one of that friend's relics or show mercy. Each pass shows a skull plinth, a
 * joy plinth, choice buttons and a HeroSmashTextDisplay, all slid in by a shared horizontal lerp.
 * A choice updates stats and achievements, queues a Message_SimpleRelicSmash to that friend and
 * records the event locally. After a short delay an OK button appears. Pressing it either rebuilds
 * the pass for the next friend through SetUpNew or makes UpdateSmashworldManager return true.
 * CurrentSmashIndex survives each rebuild and counts the friends already handled.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using FendeMex.SmashFriendRelic.SmashedOtherPlayer;
using Android.App;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network;

namespace FendeMex.SmashFriendRelic.SmashWorld
{
  class SmashworldManager
  {
    SkullPlinth skkullplinth;
    JoyPlinth joyplinth;
    private bool LerpingIn = false;

    private SmashWorldButtonManager smashworldbuttonmanager;

    private LerpHandler_Float lerper; //manages the pinth's return to neutral

    public HeroSmashTextDisplay herosmashdisplay;

    private bool UsingButtons;

    float DoEventTimer;

    int CurrentSmashIndex;

    private bool IsDoingEvent;
    /// <summary>
    /// Set once a smash or mercy choice has been acted on, so at most one choice is processed per
    /// friend. SetUpNew clears it again.
    /// </summary>
    private bool SetMessage = false;
    UITextButton OKbtn;
    LerpHandler_Float OKButtonLerper;
    /// <summary>
    /// When true, only the joy plinth is drawn; the updates still run as normal.
    /// </summary>
    private bool IsGameOverFromSingingShip;
    public SmashworldManager(bool ShowButtons, Player player, bool _IsGameOverFromSingingShip)
    {
      IsGameOverFromSingingShip = _IsGameOverFromSingingShip;
      CurrentSmashIndex = 0;
      SetUpNew(ShowButtons, player);
    }

    /// <summary>
    /// Rebuilds every per-friend object and clears the event flags, so it serves both the first
    /// friend and each later one. The text display reads the friend at CurrentSmashIndex, which
    /// must be a valid index into LeaderboardFriendsJustBeaten.
    /// </summary>
    private void SetUpNew(bool ShowButtons, Player player)
    {

      SetMessage = false;
      IsDoingEvent = false;
      float height = 600;
      skkullplinth = new SkullPlinth(height,player,false); //giant stone item behind skull switch
      joyplinth = new JoyPlinth(height); //occupies space with lots of flowers and trees for extra arrows
      lerper = new LerpHandler_Float();
      // The shared offset is set to go from -1024 toward 0, sliding the scene in horizontally. The
      // OK button lerp below goes from 512 toward 0.
      lerper.SetLerp(true, -1024f, 0f, 3.0f, false);
      LerpingIn = true;


      //buttons
      UsingButtons = ShowButtons;
      if (ShowButtons)
      {
        smashworldbuttonmanager = new SmashWorldButtonManager();
      }

      //heroes
      herosmashdisplay = new HeroSmashTextDisplay(player,CurrentSmashIndex);
      OKbtn=ButtonGetter.GetOKButton();
      OKButtonLerper = new LerpHandler_Float();
      OKButtonLerper.SetLerp(true, 512f,0f,3f,false);

    }

    /// <summary>
    /// Reverses the shared offset from 0 to -1024 to slide the scene back out.
    /// </summary>
    public void SyartExit()
    {
      lerper.SetLerp(false, 0, -1024f, 3.0f, false);
    }

    public bool UpdateSmashworldManager(float DeltaTime, Player player,bool ParentFileIsExiting)
    {
      bool EndScreen = false;

      //update modelse
      skkullplinth.UpdateSkullPlinth(DeltaTime);
      joyplinth.UpdateJoyPlinth(DeltaTime);





      //update lerpers
      if (Game1.screenfade.FadeActive && LerpingIn == true)
      {
        //do not update ,we are waiting to lerp on
      }
      else
      {
        // The slide is held while a screen fade is running and LerpingIn is set. This class sets
        // LerpingIn but never clears it, so any active fade pauses the slide.
        lerper.UpdateLerpHandler(DeltaTime);
      }



      Vector2 vextraOffset = new Vector2(lerper.Value, 0);


      //update buttons
      bool DidSmash = false;
      bool DidMercy = false;

      // Without buttons, DidSmash and DidMercy stay false, so no choice, message or OK button ever
      // happens.
      if (UsingButtons == true)
      {
        smashworldbuttonmanager.UpdateSmashWorldButtonManager(lerper.Value, joyplinth.vLocation, skkullplinth.vLocation, player, out DidSmash, out DidMercy,
          IsDoingEvent, DeltaTime);
      }

      if (SetMessage == false)
      {
        if (DidSmash || DidMercy)
        {
          SetMessage = true;
          Message_SimpleRelicSmash msg = new Message_SimpleRelicSmash();
          bool IsThisLocal;
          msg.UIDOfAttacker = player.socialData.GetThisUID(Spring.Comms.SocialType.Facebook, out IsThisLocal);
          msg.DisplayNameOfAttacker = player.socialData.GetMainDisplayName();
          msg.WasLostFromRace = 0;
          msg.CurrentPrimaryHeroIndex = player.herostatusinfo.PrimarySelectedHeroID;
          // Mercy plays the joy plinth action and removes the skull plinth. The analytics event is
          // sent only on the single-player route.
          if (DidMercy)
          {
            msg.DidShowMercy = true;
            joyplinth.DoAction();
            skkullplinth.LerpOff();
            player.stats.MercyShownToFriends++;
            player.achievements.HasDoneRelicResults(player.stats.SmashesToFriends, player.stats.MercyShownToFriends);

            if (FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute==FendeMex.TownMenu.RoutePicker.Route.SinglePlayerGame)
            {
              FendeMex.Annalytics.gpgs.Gpgs_Battle.PVPRace_ShowedMercyToOtherPlayer();
            }
            else
            {

            }
          } //mrcy shown to palyet despite winning race
          else
          {
            // A smash starts the skull plinth's smash and removes the joy plinth. Both branches
            // pass the updated smash and mercy counts to the achievement check.
            skkullplinth.StartSmashRelic();
            joyplinth.LerpOff();
            player.stats.SmashesToFriends++;
            player.achievements.HasDoneRelicResults(player.stats.SmashesToFriends, player.stats.MercyShownToFriends);

          } //relic smashed on players ship before opponent could even do a race!!! HARHAR!

          IsDoingEvent = true;
          DoEventTimer = 1.5f; //time between click ans showing butoon
          herosmashdisplay.DoEvent(DidSmash);


          // The index is advanced first, so the index minus one still names the friend just
          // handled. For the first friend it goes from 0 to 1, and entry 0 is read.
          CurrentSmashIndex++;

          string OpponentUID = player.livestats.LeaderboardFriendsJustBeaten[CurrentSmashIndex-1].UserID;
          player.playerpvpinfo.AddLocalRelicEvent(OpponentUID, herosmashdisplay.SmashedRemoteOpponentDisplayName, DidMercy);

          //send message
          player.playermessagemanager.AddNewMessageToSend(msg, OpponentUID,Spring.Comms.SocialType.Facebook);


        }
      }



      herosmashdisplay.UpdateHeroSmashTextDisplay(DeltaTime);

      //update screen flow
      bool OkClicked = false;
      if (IsDoingEvent == true)
      {
        if (DoEventTimer > 0)
        {
          DoEventTimer -= DeltaTime;
          // Any tap (a first touch with an X of 0 or more) or a back press ends the 1.5 second
          // wait early.
          if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped==true)
          {
            //no waiting! click now!
            DoEventTimer = 0;
          }
        }
        else
        {
          OKButtonLerper.UpdateLerpHandler(DeltaTime);
          // Clicks are only taken once the OK button has nearly reached its resting offset (a
          // value below 2) and the parent is not exiting.
          if (OKButtonLerper.Value < 2 && ParentFileIsExiting == false)
          {
            OkClicked = OKbtn.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0,false);

            if (player.inputmap.BackTapped == true)
            {
              OkClicked = true;
            }

            if (OkClicked == true)
            {
              // Slides the OK button back off toward an offset of 1024.
              OKButtonLerper.SetLerp(false, 0, 1024f, 3.0f, false);
            }
          }
        }
      }

      if(OkClicked==true&&ParentFileIsExiting==false)
      {
        // With two friends beaten, the first OK sees 1 < 2 and rebuilds for the second friend. The
        // second OK sees 2 < 2 fail and ends the screen.
        if (CurrentSmashIndex < player.livestats.LeaderboardFriendsJustBeaten.Count)
        {
          SetUpNew(UsingButtons, player);
        }
        else
        {
          EndScreen = true;
          //signal end
        }
      }
      if (EndScreen == true)
      {
        
      }


      // The back press is consumed at the end of every update, after both checks above have read
      // it.
      player.inputmap.ConsumBackButton();
      return EndScreen;
    }

    public void DrawSmashworldManager(SpriteBatch pointspritebatch)
    {
      Vector2 vextraOffset = new Vector2(lerper.Value, 0);
      joyplinth.DrawJoyPlinth(pointspritebatch, vextraOffset);
      // The same shared offset moves both plinths, so they always slide together.
      if (IsGameOverFromSingingShip == false)
      {
        skkullplinth.DrawSkullPlinth(pointspritebatch, vextraOffset);
      }



      //update buttons
      if (IsGameOverFromSingingShip == false)
      {
        herosmashdisplay.DrawHeroSmashTextDisplay(pointspritebatch);
        if (UsingButtons == true)
        {
          smashworldbuttonmanager.DrawSmashWorldButtonManager(pointspritebatch, lerper.Value, joyplinth.vLocation, skkullplinth.vLocation);
        }

        if (IsDoingEvent == true)
        {
          // The OK button is offset horizontally by its own lerp, separate from the scene offset.
          OKbtn.DrawButton(pointspritebatch, new Vector2(OKButtonLerper.Value, 0), 1);
        }
      }

    }
  }
}
