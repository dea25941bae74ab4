/*
 * Draws one line of the smash or mercy announcement. The constructor lays out and styles the line,
 * and a pop lerper animates it after a start delay. Index picks the vertical slot: y 150, 195, 450
 * or 500 at x 512, before the draw offset. Together with WasSmash, Index also sets the wording and
 * colour: red for smash headings, gold for mercy headings. The IsSubHeading path replaces the text
 * with relic-loss detail. Update counts down the delay and only then runs the lerper. Draw stays
 * blank until the delay has run out, then multiplies the base scale by the lerper's current value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using FendeMex.GenericUI;
using FendeMex.Game.World.Data;

namespace FendeMex.TownMenu.MessageDisplay.LeaderboardRelicSmashed
{
    class SmashMessageHeading : GameObject
    {
        float DelayTimer;
        PopLerper plerper;

        string Text;
        public SmashMessageHeading(bool WasSmash, string Name, int Index, float StartDelay, Player player, bool IsSubHeading = false, int Wave = 0, bool RetakeMessage = false, int TrophyIndex = -1)
        {

            plerper = new PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0, null);
            // Base size for headings; smaller lines set 4 below. The drawn size is this value
            // times the lerper's current value.
            scale = 6;
            vLocation = new Vector2(512,150);
            DelayTimer = StartDelay;
            if (Index == 0)
            {
                // Only index 0 shows the passed name; the other indexes take their wording from
                // the branches below.
                Text = Name;
            }
            else if (Index == 1)
            {
                vLocation.Y += 45;
            }
            else if (Index == 2)
            {
                vLocation.Y += 300;
            }
            else if (Index == 3)
            {
                vLocation.Y += 350;
            }

            if (WasSmash)
            {
                SetAllColours(ColourData.MainRed);

                if (Index == 1)
                {
                    Text = "SMASHED YOUR RELIC!";
                }


                // A negative TrophyIndex means no relic was taken, so the line becomes a gold "no
                // relics left" notice, replaced by a single space for the retake variant.
                if (IsSubHeading)
                {
                    if (TrophyIndex < 0)
                    {
                        scale = 4;
                        Text = "SMASH FAILED! YOU HAVE NO RELICS LEFT!!";
                        SetAllColours(ColourData.GoldTextColour);
                        if (RetakeMessage)
                        {
                            Text = " ";
                        }
                    }
                    else
                    {
                        scale = 4;
                        Text = WorldLayoutData.GetTownName(Wave);
                        // With more than one wave in the progress list the line names the wave
                        // one-based, so Wave 0 prints "Wave 1". Otherwise it is the town name
                        // followed by " Relic has been destroyed".
                        if (player.trophy_andworldprogress.trophiesandprogress_FullWave.Count > 1)
                        {
                            Text = "Wave " + (Wave + 1);
                        }
                        else
                        {
                            Text += " Relic has been destroyed";
                        }

                        // For the retake variant with several waves, the journey sentence is
                        // appended to the wave text and prints Wave as passed, not one-based. With
                        // one wave the line is replaced by the retake hint.
                        if (RetakeMessage)
                        {
                            if (player.trophy_andworldprogress.trophiesandprogress_FullWave.Count > 1)
                            Text += "Relic From Journey " + Wave + " Has Been destroyed";
                            else
                            Text = "Retake Lost Relics, by replaying those areas";
                        }

                    }

                }
            }
            else
            {
                // Mercy wording: index 1 is the headline and indexes 2 and 3 form a smaller
                // two-line sentence. Gold is applied last, whatever the index.
                if (Index == 1)
                {
                    Text = "SHOWED MERCY!";
                }
                else if (Index == 2)
                {
                    scale = 4;
                    Text = "This Player chose to not smash";
                }
                else if (Index == 3)
                {
                    scale = 4;
                    Text = "one of your relics.";
                }
                SetAllColours(ColourData.GoldTextColour);
            }
        }

        public void UpdateSmashMessageHeading(float DeltaTime)
        {
            // The delay is reduced by raw frame time, so it can dip below zero. Example: delay 0.3
            // with frames of 0.2 goes 0.1, then -0.1, and the lerper first runs on the frame after
            // that.
            if (DelayTimer > 0)
            {
                DelayTimer -= DeltaTime;
            }
            else
            {
                plerper.OnUpdate(DeltaTime);
            }
        }

        public void DrawSmashMessageHeading(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            // Uses the same test as update, so text first appears on the frame the countdown ends,
            // drawn at the lerper's starting value.
            if (DelayTimer <= 0)
            {
                TextFunctions.DrawJustifiedText(Text, scale * plerper.CurrentValue, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
            }
        }
    }
}
