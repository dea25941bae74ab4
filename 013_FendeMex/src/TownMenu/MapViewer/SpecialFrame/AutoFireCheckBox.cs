/*
 * Shows an auto-fire toggle row on the map view: a dark background bar, a check box and a label,
 * all placed from Pos plus the Offset passed in each frame. The constructor reads the player's
 * hint flag and raid count once. UpdateAutoFireCheckBox runs each frame: it pulses the bar green
 * while the hint is on and auto fire is off, and it flips player.stats.IsUsingAutoFire when the
 * first tap slot hits the tick box. SetText keeps the tick, label text and label colour in step
 * with that flag. DrawAutoFireCheckBox draws the same pieces, and both methods do nothing unless
 * Active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.Network.Social.GameFriendViewer;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.TownMenu.MapViewer.SpecialFrame
{
    class AutoFireCheckBox
    {
        CheckBox checkbox = null;
        GameObject BGFrame = null;
        string Text;
        GameObject TextObj = null;
        Vector2 BGFrameSCale;
        Vector2 Pos;
        Vector2 OffsetForTickBox;
        bool Active;
        bool IsTutorial;
        /// <summary>
        /// Copied from the player's live stats at construction; tapreminder is only created when
        /// this is true, and update and draw only reach tapreminder behind this flag.
        /// </summary>
        public bool IsShowingHint = false;
        TapReminder tapreminder = null;
        /// <summary>
        /// Set by the update pass while the green pulse is showing (hint on, auto fire off); the
        /// draw pass reads it so the tap reminder and hint text appear only then.
        /// </summary>
        bool IsOn = false;

        public AutoFireCheckBox(Player player, Vector2 BBPosition)
        {
            this.IsShowingHint = player.livestats.ShowAutoFireHint;
            if (this.IsShowingHint)
            {
                this.tapreminder = new TapReminder(false, false, false);
            }

            // The row is live only from the second raid attempt on; with one or zero raids Active
            // is false and both update and draw return without doing anything.
            this.Active = (player.stats.TotalRaidsAttempted > 1);

            this.checkbox = new CheckBox();

            this.TextObj = new GameObject();
            this.TextObj.SetAllColours(ColourData.GoldTextColour);
            this.TextObj.scale = AssetContainer.TextBoxTextSize;

            this.BGFrame = new GameObject();
            this.BGFrame.SetAllColours(ColourData.StandardDarkBGCenter);
            this.BGFrame.DrawRect = Game1.WHitePixelRect;
            this.BGFrame.SetDrawOriginToCentre();
            this.BGFrameSCale = new Vector2(300, 50);

            // SetText uses both checkbox and TextObj, so it must come after they are created.
            this.SetText(player);
            // BGFrame's origin is its centre, so Pos is the bar's centre: with the 300-wide bar X
            // is 940 - 150 = 790, putting its right edge at 940 and its left at 640 before Offset.
            this.Pos = new Vector2(940.0f  - (BGFrameSCale.X * .5f ), BBPosition.Y);
            // Tick box sits 30 in from the bar's left edge, at -150 + 30 = -120 from Pos; the
            // label starts a further 30 right, at -90, and 12 up.
            this.OffsetForTickBox.X = -(this.BGFrameSCale.X * .5f);
            this.OffsetForTickBox.X += 30 ;
            this.TextObj.vLocation.X = this.OffsetForTickBox.X + 30;
            this.TextObj.vLocation.Y = -12;


        }

        /// <summary>
        /// Tick state, label text and colour all follow player.stats.IsUsingAutoFire: gold when on,
        /// pale grey when off.
        /// </summary>
        private void SetText(Player player)
        {
            this.checkbox.SetTicked(player.stats.IsUsingAutoFire);
            if (player.stats.IsUsingAutoFire)
            {
                this.Text = Localization.GetText(2119);
                this.TextObj.SetAllColours(ColourData.GoldTextColour);
            }
            else
            {
                this.Text = Localization.GetText(2120);
                this.TextObj.SetAllColours(ColourData.PaleGreyTextColourForRouteIcons);
            }
        }

        public void UpdateAutoFireCheckBox(float DeltaTime, Player player, Vector2 Offset)
        {
            if (this.Active)
            {
                if (this.IsShowingHint)
                {
                    // Pulse the bar green with a cycling alpha only while auto fire is still off;
                    // once it is on, the plain dark bar is restored at full alpha.
                    if (!player.stats.IsUsingAutoFire )
                    {
                        this.IsOn = true;
                        this.BGFrame.SetAllColours(ColourData.MainGreen);
                        this.BGFrame.AlphaCycle(0.5f, 1.0f, 0.6f);

                        this.BGFrame.UpdateColours(DeltaTime);
                    }
                    else
                    {
                        this.IsOn = false;
                        this.BGFrame.SetAllColours(ColourData.StandardDarkBGCenter);
                        this.BGFrame.SetAlpha(1.0f);
                    }
                    this.tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, Vector2.Zero);
                }
                // A negative X in the first tap slot means no tap is pending, since a consumed tap
                // is overwritten with a far negative point below.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    // The hit test is made at the tick box position with an area 100 wide and one
                    // FriendDisplayEntryBox.HeightOfEntry high, not across the whole 300-wide bar.
                    bool collide = MathStuff.CheckPointCollision(true, this.Pos + Offset  + this.OffsetForTickBox, 1.0f, 100, FriendDisplayEntryBox.HeightOfEntry, player.player.touchinput.MultiTouchTapArray[0]);

                    if (collide)
                    {
                        // Overwriting the tap with a far off-screen point consumes it, so any
                        // later X >= 0 test this frame sees no tap and the flag cannot flip twice.
                        player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-1000, -10000);
                        player.stats.IsUsingAutoFire = !player.stats.IsUsingAutoFire;
                        // Resync tick, label and colour with the flipped flag.
                        SetText(player);
                    }

                }
            }
        }
        
        public void DrawAutoFireCheckBox(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (this.Active)
            {
                // Drawn back to front: bar, then tick box, then label on top.
                this.BGFrame.Draw(pointspritebatch, AssetContainer.SpriteSheet, this.Pos + Offset, this.BGFrameSCale);
                this.checkbox.DrawCheckBox(pointspritebatch, Offset + this.Pos + this.OffsetForTickBox);
                TextFunctions.DrawTextWithDropShadow(this.Text, this.TextObj.scale, this.TextObj.vLocation + Offset + this.Pos, this.TextObj.GetColour(), TextObj.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
                if (this.IsShowingHint && this.IsOn)
                {
                    // The reminder sits 30 units above the tick box, scaled by the screen ratio,
                    // and the hint text starts 80 left of the label.
                    this.tapreminder.SetPosition(Offset + this.Pos + this.OffsetForTickBox + new Vector2(0 , -30.0f* Sengine.ScreenRatioUpwardsMultiplier.Y));
                    this.tapreminder.DrawTapReminder(pointspritebatch);
                    TextFunctions.DrawTextWithDropShadow(Localization.GetText(2121) , AssetContainer.TextBoxTextSize, this.TextObj.vLocation + Offset + this.Pos + new Vector2(-80, 0), Color.White, 1.0f, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
                }
            }
        }
        
    }
}
