/*
 * Full-screen container for the boat-yard shop. It draws a half-transparent black fill, then a
 * mock-up frame sprite, then one of two panel types picked by FlagSettings.UseAlchemist. The flag
 * is read separately in the constructor, update and draw. Only the panel matching its value at
 * construction exists, so the flag must not change while this frame lives. Update just forwards to
 * the chosen panel, which reports whether the question control was touched.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu;
using FendeMex.TownMenu.BoatYard.BYardFrame;
using FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame;
using FendeMex.TownMenu.World;
using FendeMex.VikingCharacters.CharacterManager;


namespace FendeMex.TownMenu.BoatYard
{
		class BoatYardFrame : GameObject
		{
		private GameObject MockUpFrame;
		private BoatYardPanel boatyardpanel;
		RevisedBYframemanager revisedpanel;
		
		public BoatYardFrame(Player player)
		{
// With alpha 0.5 and black colour, the frame itself becomes a dimming layer behind the shop.
fAlpha = 0.5f;
SetAllColours(0, 0, 0);

MockUpFrame = new GameObject();
MockUpFrame.DrawRect = new Microsoft.Xna.Framework.Rectangle(177, 768, 342, 256);
MockUpFrame.scale = SceneData.PixelScale;
// The origin sits at the sprite's floor line and vLocation at the scaled floor, so the drawn floor
// lines up with the world floor.
MockUpFrame.DrawOrigin.Y = MockUpFrame.DrawRect.Height - (int)SceneData.FloorHeight;
MockUpFrame.vLocation.Y = Sengine.ReferenceScreenRes.Y - SceneData.FloorHeight * SceneData.PixelScale;

if (FlagSettings.UseAlchemist)
{
    revisedpanel = new RevisedBYframemanager(player);
}
else
{
    boatyardpanel = new BoatYardPanel(player);    
}

	}
    public void UpdateBoatYardFrame(float DeltaTime, Player player, Vector2 Offset, out bool TouchedQuestion)
    {
        if (FlagSettings.UseAlchemist)
        {
            revisedpanel.UpdateRevisedBYframemanager(DeltaTime, Offset, player, out TouchedQuestion);
        }
        else
        {
            boatyardpanel.UpdateBoatYardFrame(DeltaTime, player, Offset, out TouchedQuestion);    
        }
        
    }
  public void DrawBoatYardFrame(SpriteBatch pointsopritebatch, Vector2 Offset)
  {
      // The frame draws itself stretched to the reference screen resolution as a backdrop.
      Draw(pointsopritebatch, AssetContainer.SpriteSheet, Offset, Sengine.ReferenceScreenRes);
      // Only the vertical scale takes the ultra-wide and screen-ratio factors; the horizontal
      // scale stays at the pixel scale.
      MockUpFrame.Draw(pointsopritebatch, AssetContainer.UISheet, Offset, new Vector2(MockUpFrame.scale, MockUpFrame.scale * Sengine.UltraWideSreenDownardsMultiplier * Sengine.ScreenRatioUpwardsMultiplier.Y));
      
      if (FlagSettings.UseAlchemist)
      {
          revisedpanel.DrawRevisedBYframemanager(pointsopritebatch, Offset);
      }
      else
      {
          boatyardpanel.DrawBoatYardFrame(Offset, pointsopritebatch);    
      }
      
      
  }

		}
}
