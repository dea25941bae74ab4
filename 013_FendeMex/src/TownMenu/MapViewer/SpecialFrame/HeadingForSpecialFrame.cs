/*
 * Heading text for the special frame, chosen once in the constructor from the raid-return state
 * and drawn as brown justified text. The text is fixed at scale 5 and sits 40 ratio-scaled units
 * down from the Offset it is given.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu.ReturnFromRaid;
using SEngine.Localization;
namespace FendeMex.TownMenu.MapViewer.SpecialFrame
{
    class HeadingForSpecialFrame : GameObject
    {
        string Name;

        public HeadingForSpecialFrame(RETURNFROMRAID_STATE _returnfromraidstate)
        {
            this.SetAllColours((ColourData.BrownTextColour).X, (ColourData.BrownTextColour).Y, (ColourData.BrownTextColour).Z);
            // Each listed state maps to its own localized string; any other state leaves Name
            // unassigned, so it stays null.
            if (_returnfromraidstate == RETURNFROMRAID_STATE.Frame_ReturnFromBattleMapView)
            {
                this.Name = Localization.GetText(2111);
            }
            else if (_returnfromraidstate == RETURNFROMRAID_STATE.Frame_GoToBattleMapView)
            {                
                this.Name = Localization.GetText(2112);
            }
            else if (_returnfromraidstate == RETURNFROMRAID_STATE.Frame_NewWeapon)
            {
                this.Name = Localization.GetText(2113);
            }
            else if (_returnfromraidstate == RETURNFROMRAID_STATE.Frame_NewHero)
            {
                this.Name = Localization.GetText(2114);
            }
            else if (_returnfromraidstate == RETURNFROMRAID_STATE.Frame_HeroXP)
            {
                this.Name = Localization.GetText(2115);
            }
                    else if (_returnfromraidstate == RETURNFROMRAID_STATE.Frame_Recruits)
            {
                this.Name = Localization.GetText(2116);
            }
            else if (_returnfromraidstate == RETURNFROMRAID_STATE.EventsResults)
            {
                this.Name = Localization.GetText(2117);
            }
            else if (_returnfromraidstate == RETURNFROMRAID_STATE.Frame_NewLBPower)
            {
                this.Name = Localization.GetText(2118);
            }

            // X stays 0, so the heading is placed at the caller's Offset X, which FrameTop pins to
            // 512.
            this.scale = 5.0f;
            
            this.vLocation = new Vector2(0.0f, (40.0f * Sengine.ScreenRatioUpwardsMultiplier.Y));

        }

        public void DrawHeadingForSpecialFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {                    
            // Only the Y of vLocation is further scaled by the ultra-wide multiplier, and alpha is
            // fixed at 1 rather than taken from fAlpha.
            TextFunctions.DrawJustifiedText(Name, this.scale, Offset + (this.vLocation * new Vector2(1, Sengine.UltraWideSreenDownardsMultiplier)), this.GetColour(), 1, AssetContainer.PixelFont, pointspritebatch);
        }        
    }
}
