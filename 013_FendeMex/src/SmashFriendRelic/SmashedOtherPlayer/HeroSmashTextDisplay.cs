/*
 * Draws the heading and the two-line subheading for the relic choice screen, naming the friend at
 * the given index in LeaderboardFriendsJustBeaten. The subheading slides in from an x offset of
 * 1024 to 0. DoEvent slides it out toward -1024 and queues the result text.
 * UpdateHeroSmashTextDisplay swaps that text in once the subheading is off screen and slides it
 * back in. Only the second subheading line changes; the friend's name stays as it was.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.SmashFriendRelic.SmashedOtherPlayer
{
  class HeroSmashTextDisplay
  {
    string Heading;
    GameObject headingobj;

    string SubHeadingString;
    string SubHeadingStringName;

    LerpHandler_Float lerper;
    GameObject SubHeading;

    string NextSubHeadingString;
    string NextSubHeadingStringName;
    bool readyToSwitchToHeadingTwo;
    /// <summary>
    /// Public so SmashworldManager can record the friend's display name with the local relic event.
    /// </summary>
    public string SmashedRemoteOpponentDisplayName;

    public HeroSmashTextDisplay(Player player,int Index)
    {

      SmashedRemoteOpponentDisplayName = player.livestats.LeaderboardFriendsJustBeaten[Index].PlayerDisplayName;
      readyToSwitchToHeadingTwo = false;
      NextSubHeadingString = " ";
      NextSubHeadingStringName = " ";
      // The lerper must exist before SetSubString runs, because that call starts its slide-in.
      lerper = new LerpHandler_Float();
      Heading = "YOU BEAT A FRIEND!";
      headingobj = new GameObject();
      headingobj.scale = 8;
      headingobj.SetAllColours(ColourData.GoldTextColour);
      headingobj.vLocation = new Vector2(512, 100);

      SetSubString(player,Index);
      SubHeading = new GameObject();
      SubHeading.scale = 5;
      SubHeading.SetAllColours(ColourData.GoldTextColour);
      SubHeading.vLocation = new Vector2(512, 160);
    }

    void SetSubString(Player player,int Index)
    {
      SubHeadingStringName = player.livestats.LeaderboardFriendsJustBeaten[Index].PlayerDisplayName;
      SubHeadingString = "Will you smash one of their relics?";
      LerpOnSubHeading();
    }

    void LerpOnSubHeading()
    {
      lerper.SetLerp(true, 1024, 0, 3f, false);
    }

    public void DoEvent(bool WasSmash)
    {
      // Starts the slide out to the left. The text itself is not swapped until the update sees the
      // offset pass -1000.
      lerper.SetLerp(true, 0, -1024, 3f, false);
      if (WasSmash == true)
      {
        NextSubHeadingString = "RELIC SMASHED!";
      }
      else
      {
        NextSubHeadingString = "WAS SHOWN LENIENCY!";
      }
      readyToSwitchToHeadingTwo = true;
    } //starts lerp to introduce reward

    public void UpdateHeroSmashTextDisplay(float DeltaTime)
    {
      lerper.UpdateLerpHandler(DeltaTime);
      if (readyToSwitchToHeadingTwo == true)
      {
        // Waits until the text is almost fully off screen (below -1000 of the -1024 target) before
        // swapping the line and sliding it back in. Clearing the flag makes the swap happen once
        // per DoEvent.
        if (lerper.Value < -1000)
        {
          SubHeadingString = NextSubHeadingString;
          lerper.SetLerp(true, 1024, 0, 3f, false);
          readyToSwitchToHeadingTwo = false;
        }
      }
    }

    public void DrawHeroSmashTextDisplay(SpriteBatch pointspritebatch)
    {
      TextFunctions.DrawJustifiedText(Heading, (headingobj.scale), headingobj.vLocation, headingobj.GetColour(), headingobj.fAlpha, AssetContainer.PixelFont, pointspritebatch, false);
      TextFunctions.DrawJustifiedText(SubHeadingStringName, (SubHeading.scale), SubHeading.vLocation + new Vector2(lerper.Value, 0), SubHeading.GetColour(), SubHeading.fAlpha, AssetContainer.PixelFont, pointspritebatch, false);
      // The action line is drawn 40 pixels below the name and moves with it.
      TextFunctions.DrawJustifiedText(SubHeadingString, (SubHeading.scale), SubHeading.vLocation + new Vector2(lerper.Value, 40), SubHeading.GetColour(), SubHeading.fAlpha, AssetContainer.PixelFont, pointspritebatch,false);
    }
  }
}
