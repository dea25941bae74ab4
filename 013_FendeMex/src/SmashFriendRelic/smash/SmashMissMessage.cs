/*
 * Shows the lost-high-score screen: a pulsing red heading and an Odin character. About 0.8 seconds
 * after updates begin, Odin speaks a randomly chosen explanation from OdinDestructionTextGetter.
 * StartExit tells Odin to stop speaking. The caller passes a vertical offset to the draw call so
 * the heading can slide.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.SmashFriendRelic.SmashWorld;

namespace FendeMex.SmashFriendRelic.smash
{
  class SmashMissMessage
  {

    private SimpleOdin simpleodin;
    private float Timer;
    GameObject TextItiem;


    public SmashMissMessage()
    {


      TextItiem = new GameObject();
      TextItiem.vLocation = new Vector2(512, 100);
      TextItiem.scale = 7;
      TextItiem.SetAllColours(ColourData.MainRed);

      simpleodin = new SimpleOdin();
      simpleodin.Odincharacter.vLocation = new Vector2(0,-950);
      // Odin starts at (0, -950) with its target set to that same point.
      simpleodin.Odincharacter.TargetLocation = simpleodin.Odincharacter.vLocation;
    }



    public void StartExit()
    {
      simpleodin.NoLongerSpeakMightOdin_ICOMMANDYOUTOSTOP();
    }

    public void UpdateSmashMissMessage(float DeltaTime, Player player)
    {
      TextItiem.AlphaCycle(0.3f, 1, 0.6f);
      TextItiem.UpdateColours(DeltaTime);

      // Timer starts at zero and stops advancing once it reaches 0.8, so Odin is given a text
      // exactly once. With 0.5 second steps it reads 0.5, then 1.0, and Odin speaks on the second
      // update.
      if (Timer < 0.8f)
      {
        Timer += DeltaTime;
        if (Timer >= 0.8f)
        {
          simpleodin.SpeakOdin(OdinDestructionTextGetter.GetOdinFailedToSmashRelicText(player));
        }
      }

      simpleodin.UpdateSimpleOdin(DeltaTime);
    }

    public void DrawSmashMissMessage(SpriteBatch pointspritebatch, float lerperval)
    {
      // Only the heading follows lerperval. Odin is drawn at its own position.
      TextFunctions.DrawJustifiedText("NEW HIGHSCORE LOST!", TextItiem.scale, TextItiem.vLocation + new Vector2(0, lerperval), TextItiem.GetColour(), TextItiem.fAlpha, AssetContainer.PixelFont, pointspritebatch,false);
      simpleodin.DrawSimpleOdin(pointspritebatch);
    }
  }
}
