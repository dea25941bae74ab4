

/*
 * Title line for an icon pop-up, drawn as brown justified text at scale 4, 25 ratio-scaled units
 * below the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using FendeMex.GenericUI;
using SEngine.Localization;


namespace FendeMex.TownMenu.MapViewer.Waves.Icons.IconPopUp
{
    class PopUpTitle : GameObject
    {
        string Title;

        #region Constructors and Initialisers
        public PopUpTitle()
        {
            // Default text, shown until SetTitle replaces it.
            this.Title = "LOST TO ODIN";
            this.scale = 4.0f;            
            this.SetAllColours((ColourData.BrownTextColour).X, (ColourData.BrownTextColour).Y, (ColourData.BrownTextColour).Z);
            this.vLocation = new Vector2(0.0f, (25.0f * Sengine.ScreenRatioUpwardsMultiplier.Y));
       }
        #endregion

        public void SetTitle(string _Title)
        {
            this.Title = _Title;
        }

        #region Scene Control
        public void UpdatePopUpTitle()
        {   
        }

        public void DrawPopUpTitle(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            // Uses the inherited fAlpha, so fading the object fades the title too.
            TextFunctions.DrawJustifiedText(Title, this.scale, this.vLocation + Offset, this.GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }
        #endregion
    }
}
