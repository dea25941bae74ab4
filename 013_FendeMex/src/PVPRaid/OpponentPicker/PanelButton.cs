/*
 * A scaled sprite button on the opponent picker that draws up to two lines of localized text and
 * reports taps. The constructor places the random-opponent panel or the other panel on either side
 * of screen centre, or a nemesis row stacked below them. Nemesis rows take their text from
 * ResetNemesisButton, which looks up the selected nemesis among the player's friends.
 * UpdatePanelButton and DrawPanelButton take the same offset, so the hit area matches the drawn
 * position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using Spring.Comms;
using FendeMex.GenericUI;

namespace FendeMex.PVPRaid.OpponentPicker
{
    class PanelButton: GameObject
    {
        string TextToDraw;
        string SecondText;
        bool UseSecondText;
        GameObject textobject;
        /// <summary>
        /// Static, so every button shares it; each constructor reassigns it to (0, -20).
        /// </summary>
        static Vector2 TopLineOffsetIfUsingSecond;
        public bool BlockText;
        public PanelButton(bool IsRandomOpponent,bool IsNemesisButton,int MaxNemesisButtons,int ThisButtonIndex,Player player)
        {
            TopLineOffsetIfUsingSecond = new Vector2(0,-20);
            textobject = new GameObject();
            textobject.scale = AssetContainer.TextScaleFour;
            textobject.SetAllColours(ColourData.GoldTextColour);
            // The height is scaled by the screen-ratio and ultra-wide multipliers, the same
            // factors used when hit testing and drawing.
            vLocation = new Vector2(300, 220 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
            this.scale = 3;
            if (IsRandomOpponent)
            {
                this.TextToDraw = Localization.GetText(1416);
                DrawRect = new Rectangle(0, 26 * 10, 95, 76);
                // The two panels sit one half-width plus one unit on either side of x 512: at
                // scale 3 that is 512 ± 145.5.
                vLocation.X = 512 + ((DrawRect.Width * 0.5f) + 1) * this.scale;
            }
            else
            {
                this.TextToDraw = Localization.GetText(1417);
                DrawRect = new Rectangle(97, 26 * 10, 95, 76);
                vLocation.X = 512 - ((DrawRect.Width * 0.5f) + 1) * this.scale;
            }
            if (IsNemesisButton)
            {
                this.ResetNemesisButton(player,ThisButtonIndex);
                DrawRect = new Rectangle(0, 337, 192, 37);
                vLocation.Y += ((76 * this.scale + 1) * 0.5f) * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;
                // Nemesis rows stack downward: each row steps 37*3 + 3 = 114 units, then half a
                // row (55.5) is taken off, so index 0 sits 58.5 below the base shift and index 1
                // sits 172.5 below it.
                float offset = ((ThisButtonIndex + 1) * (DrawRect.Height * this.scale)) + ((ThisButtonIndex + 1) * this.scale);
                offset -= (DrawRect.Height * this.scale) * 0.5f;
                vLocation.Y += offset * Sengine.ScreenRatioUpwardsMultiplier.Y;
                vLocation.X = 512;
            }
            SetDrawOriginToCentre();
            // The text starts at the button centre; non-nemesis buttons raise it by 50.
            textobject.vLocation = vLocation;
            if (!IsNemesisButton)
            {
                textobject.vLocation.Y -= (50);
            }
            SetDrawOriginToCentre();
        }
        /// <summary>
        /// Only the first nemesis button can show a selected nemesis. It gets the numbered label
        /// and a second line with the matching friend's name, and that name is also written back to
        /// SelectedNemesisDisplayName.
        /// </summary>
        public void ResetNemesisButton(Player player,int ThisButtonIndex)
        {
            this.TextToDraw = Localization.GetText(1418);
            this.UseSecondText = false;
            if (ThisButtonIndex == 0)
            {
                if (player.playerpvpinfo.HasSelectedANemesis)
                {
                    bool DoneCheck = true;
                    for (int i = 0; i < player.friendslist.friends.Count; i++)
                    {
                        bool t;
                        // A friend matches only when its UID equals SelectedNemesisUID and
                        // GetThisUID reported success.
                        if (player.friendslist.friends[i].GetThisUID(SocialType.Facebook, out t) == player.playerpvpinfo.SelectedNemesisUID)
                        {
                            if (t)
                            {
                                this.TextToDraw = Localization.GetText(1419) + (ThisButtonIndex + 1).ToString() + ":";
                                this.UseSecondText = true;
                                DoneCheck = true;
                                player.playerpvpinfo.SelectedNemesisDisplayName = player.friendslist.friends[i].CurrentDisplayName;
                                this.SecondText = player.friendslist.friends[i].CurrentDisplayName;
                            }
                        }
                    }
                  
                    if (!DoneCheck)
                    {
                        player.playerpvpinfo.DeselectNemesis(true, -1, player);
                    }
                }
            }
        }
        public bool UpdatePanelButton(Player player,Vector2 Offset)
        {

            bool RanThis = false;
            // The hit test only runs when the first tap entry has a non-negative X.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {
                // Offset is added to the location so the hit area follows the same shift passed to
                // DrawPanelButton.
                RanThis = MathStuff.CheckPointCollision(true, Offset + this.vLocation, this.scale, DrawRect.Width, DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier,  player.player.touchinput.MultiTouchTapArray[0]);
            }
            return RanThis;
        }
        public void DrawPanelButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset, new Vector2(this.scale, this.scale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));
            if (this.UseSecondText)
            {
                // With a second line, both lines move up 20, and the second is drawn 40 below the
                // first, so they land at -20 and +20 around the text position.
                Offset += TopLineOffsetIfUsingSecond;
            }
            // BlockText hides only the first line; the second still draws when enabled.
            if (!BlockText)
            {
                TextFunctions.DrawJustifiedText(this.TextToDraw, this.textobject.scale * Sengine.UltraWideSreenDownardsMultiplier, this.textobject.vLocation + Offset, this.textobject.GetColour(), this.textobject.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            }
            if (this.UseSecondText)
            {
                TextFunctions.DrawJustifiedText(this.SecondText, this.textobject.scale * Sengine.UltraWideSreenDownardsMultiplier, this.textobject.vLocation + Offset + new Vector2(0,40), this.textobject.GetColour(), this.textobject.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            }


        }
     
    }
}
