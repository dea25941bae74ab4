/*
 * Hosts the relic choice screen for all friends just beaten. It creates a SmashworldManager with
 * buttons enabled and draws the player's primary hero portrait beneath it. Once the inner manager
 * reports its end, Exiting is set and passed back on later updates, so no further OK press is
 * accepted. The update returns true after a further quarter second.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.HeroInfo;
using FendeMex.SmashFriendRelic.SmashWorld;

namespace FendeMex.SmashFriendRelic.SmashedOtherPlayer
{
  class SmashOtherPlayersmanager
  {
    private int NumberOfPlayersToSHow;
    SmashworldManager smashworldmanager;
    GameObject Hero;
    bool Exiting = false;
    float exitstimer = 0f;

    Texture2D texturetodrawherowith;
    public SmashOtherPlayersmanager(Player player)
    {
      NumberOfPlayersToSHow = player.livestats.LeaderboardFriendsJustBeaten.Count;
      smashworldmanager = new SmashworldManager(true,player, false);


      //// VIKING
      Hero = new GameObject();
      Hero.vLocation=new Vector2(512, 400);
      // The primary hero ID is cast to a hero type to fetch its portrait rectangle, and the
      // matching texture is returned through the ref argument.
      Hero.DrawRect = HeroData.GetHeroPortraitRectangle((HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID,ref texturetodrawherowith, false);
      Hero.SetDrawOriginToCentre();
      // The origin sits at the bottom centre, so vLocation marks the portrait's base.
      Hero.DrawOrigin.Y = Hero.DrawRect.Height;
      Hero.scale = 3;

      exitstimer = 0;
    }


    public bool UpdateSmashOtherPlayersmanager(Player player,float DeltaTime)
    {
      bool FinishedIsTrue = false;
      if (smashworldmanager.UpdateSmashworldManager(DeltaTime, player, Exiting) == true && Exiting==false)
      {
        //smashworld is doing start exit anim
        Exiting = true;
      }

      if (Exiting == true)
      {
        exitstimer += DeltaTime;
        // The timer only runs after the exit has begun, so finishing always comes at least 0.25
        // seconds after the inner manager ends.
        if (exitstimer > 0.25f)
        {
          FinishedIsTrue = true;
        }
      }
      return FinishedIsTrue;

    }

    public void DrawSmashOtherPlayersmanager(SpriteBatch pointspritebatch)
    {
      // Y is set to 600 on every draw, replacing the 400 given in the constructor.
      Hero.vLocation.Y = 600;
      Hero.Draw(pointspritebatch, texturetodrawherowith);
      smashworldmanager.DrawSmashworldManager(pointspritebatch);
    }


  }
}
