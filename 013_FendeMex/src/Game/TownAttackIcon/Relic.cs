/*
 * Relic draws the town's relic sprite, tinted to show whether the town has been earned and whether
 * a tracker or barricade still makes it worth attacking. TextHandler builds and draws the town
 * name, difficulty and status lines above it. Both constructors read
 * FlagSettings.ShowCoinsOnRelicMap to choose vertical positions, so with coins shown the relic
 * sits lower and the status line moves down. Each class has a setup call, which the elements
 * container runs with the same flags whenever the icon's town changes, and a draw call that places
 * everything relative to the box centre. Text is fetched from Localization by numeric id.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.World.Data;
using FendeMex.Game.World.Relics;
using FendeMex.TownMenu;
using FendeMex.GenericUI;
using SEngine.Localization;

namespace FendeMex.Game.TownAttackIcon
{
    class Relic : GameObject
    {
        /// <summary>
        /// Offset from the box centre: 35 units down when coins are shown, 5 otherwise. The
        /// container also reuses this offset to place the spinning target.
        /// </summary>
        public Relic()
        {
            if (FlagSettings.ShowCoinsOnRelicMap)
            {
                vLocation = new Vector2(0, 35);
            }
            else
            {
                vLocation = new Vector2(0, 5);
            }
            scale = SceneData.PixelScale;
        }

        /// <summary>
        /// Picks the relic rectangle for the town and a tint. An unearned town gives a black
        /// silhouette at 0.7 alpha. An earned town gives full colour when ColoActive or
        /// HasHelthInBarricade is set, and half grey otherwise. ColoActive receives the container's
        /// tracker flag.
        /// </summary>
        public void SetUp(TownName townname, bool HasBeenEarned, bool IsBlockedForTutorial, bool ColoActive, bool HasHelthInBarricade)
        {

            
            DrawRect = RelicData.GetRelicRectangle(townname);

            // Alpha is reset to 1 first so an earlier unearned setup's 0.7 does not carry over to
            // an earned town.
            SetAlpha( 1);

            if (HasBeenEarned == false)
            {
                SetAllColours(0, 0, 0);
                SetAlpha(0.7f);

            }
            else
            {
                if (ColoActive == false)
                {
                    if (HasHelthInBarricade == false)
                    {
                        SetAllColours(0.5f, 0.5f, 0.5f);
                    }
                    else
                    {
                        SetAllColours(1f, 1f, 1f);
                    }

                }
                else
                {
                    SetAllColours(1, 1, 1);
                }
            }

            // A tutorial-blocked town swaps the relic for a fixed sprite-sheet region after the
            // tint is chosen, so the tint still applies.
            if (IsBlockedForTutorial)
            {
                DrawRect = new Rectangle(460, 38, 15, 15);
            }

            // Runs last so the origin is centred on whichever rectangle was finally chosen.
            SetDrawOriginToCentre();
        }

        public void UpdateRelic(float DeltaTime, bool HasBeenEarned)
        {

        }

        public void DrawRelic(SpriteBatch pointspriyebatch, Vector2 CenterOfBox, float BoxAlpha)
        {



            Draw(pointspriyebatch, AssetContainer.SpriteSheet2, CenterOfBox );

        }
    }



    /// <summary>
    /// Holds three localized lines and their offsets from the box centre. The offsets scale with
    /// the screen's vertical ratio.
    /// </summary>
    class TextHandler
    {
        string NameOfTown;
        string RechargeTime;
        string Relic;

        Color Brown;
        Color Grey;

        float falpha;

        Vector2 HeadingPos;
        Vector2 DifficultyPos;
        Vector2 RelicPos;

        public TextHandler()
        {
            Brown =new Color( ColourData.BrownTextColour.X, ColourData.BrownTextColour.Y, ColourData.BrownTextColour.Z);
            Grey = new Color(ColourData.GreyTextColour.X, ColourData.GreyTextColour.Y, ColourData.GreyTextColour.Z);



            // Starting text until SetUpNewTextHandler maps a star count to localized text. Counts
            // outside 0 to 5 leave the previous text in place.
            RechargeTime = "DIFFICULTY";

            Relic = Localization.GetText(1529);

            HeadingPos = new Vector2(0, -130 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            DifficultyPos = new Vector2(0, -70 * Sengine.ScreenRatioUpwardsMultiplier.Y);

            // Without coins the difficulty line is not drawn, so the status line takes the -70
            // slot that the difficulty line would have used.
            if (FlagSettings.ShowCoinsOnRelicMap)
            {
                RelicPos = new Vector2(0, -10 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }
            else
            {
                RelicPos = new Vector2(0, -70 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }
            
        }

        /// <summary>
        /// The status line is chosen by priority: tutorial block first, then unearned, then tracker
        /// (ISCOlo), then barricade, and otherwise the earned text. The star count picks the
        /// difficulty text; for example, 3 stars gives id 318.
        /// </summary>
        public void SetUpNewTextHandler(TownName townname, int ActiveStars, bool IsBlockedForTutorial, bool IsHeld, bool Usingbarricadehint,bool ISCOlo)
        {
            falpha = 1;
            if (IsBlockedForTutorial)
            {
                Relic = Localization.GetText(312);

            }
            else
            {
                if (IsHeld == false)
                {
                    Relic = Localization.GetText(1529);

                }
                else if (ISCOlo)
                {
                    Relic = Localization.GetText(313);
                }
                else if (Usingbarricadehint)
                {
                    Relic = Localization.GetText(314);
                }
                else
                {
                    Relic = Localization.GetText(315);

                    falpha = 0.6f;
                }
            }



            NameOfTown = WorldLayoutData.GetTownName((int)townname);

            if (ActiveStars == 5)
            {
                RechargeTime = Localization.GetText(316);
            }

            switch (ActiveStars)
            {
                case 5:
                    RechargeTime = Localization.GetText(316);
                    break;
                case 4:
                    RechargeTime = Localization.GetText(317);
                    break;
                case 3:
                    RechargeTime = Localization.GetText(318);
                    break;
                case 2:
                    RechargeTime = Localization.GetText(319);
                    break;
                case 1:
                    RechargeTime = Localization.GetText(320);
                    break;
                case 0:
                    RechargeTime = Localization.GetText(321);
                    break;
            }

        }

        /// <summary>
        /// The heading is drawn in brown and the other lines in grey. The difficulty line appears
        /// only when coins are shown on the relic map.
        /// </summary>
        public void DrawTextHandler(SpriteBatch pointspritebatch, Vector2 CenterOfBox)
        {
            TextFunctions.DrawJustifiedText(NameOfTown, 3, HeadingPos + CenterOfBox, Brown, 1, AssetContainer.PixelFont, pointspritebatch, false,true);
            if (FlagSettings.ShowCoinsOnRelicMap)
            {
                TextFunctions.DrawJustifiedText(RechargeTime, 3, DifficultyPos + CenterOfBox, Grey, 1, AssetContainer.PixelFont, pointspritebatch, false, true);
            }
            TextFunctions.DrawJustifiedText(Relic, 3, RelicPos + CenterOfBox, Grey, 1, AssetContainer.PixelFont, pointspritebatch, false, true);

        }
    }
}
