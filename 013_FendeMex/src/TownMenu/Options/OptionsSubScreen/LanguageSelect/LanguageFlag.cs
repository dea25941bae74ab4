/*
 * Draws one tappable language flag that slides in from the right through a float lerper and
 * accepts a tap only after it has arrived. The flag is greyed to 0.5 unless it is the player's
 * language. The owning manager recolours flags through Select and sends them out through Exit.
 * English also carries an overlay flag whose alpha pulses on a 3-second cycle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SEngine;
using SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.LanguageSelect
{
    class LanguageFlag : GameObject
    {
        /// <summary>
        /// Static, so one glow and one mouse-over object are shared by every flag; the first flag
        /// constructed creates both.
        /// </summary>
        static GameObject SelectionGlow;
        static GameObject MouseOverObject;
        Vector2 SelectionScale;
        Vector2 MouseOverScale;
        bool MouseOver;
        bool IsSelected;

        public Language thislanguage;
        bool IsSelectedLanguage;

        /// <summary>
        /// Only set for English; every use checks for null.
        /// </summary>
        GameObject UKFlag;
        float UKFlagPulse;

        public LerpHandler_Float lerper;
        
        public LanguageFlag(Language _language, Language PlayerCurrentLanguage, int INDEX)
        {
            thislanguage = _language;

            DrawRect = Game1.WHitePixelRect;

            IsSelectedLanguage = thislanguage == PlayerCurrentLanguage;

            switch (_language)
            {
                case Language.English:
                    // English and the default case use the same rectangle on UISheetThree; the
                    // English overlay uses the neighbouring one at X 536.
                    DrawRect = new Rectangle(589, 453, 52, 37);
                    UKFlag = new GameObject();
                    UKFlag.DrawRect = new Rectangle(536, 453, 52, 37);
                    UKFlag.SetDrawOriginToCentre();
                    if (!IsSelectedLanguage)
                    {
                        UKFlag.SetAllColours(0.5f, 0.5f, 0.5f);
                    }
                break;

                case Language.French:
                    DrawRect = new Rectangle(643, 453, 52, 37);
                break;

                case Language.Chinese_Simplified:
                    DrawRect = new Rectangle(429,453, 52, 37);
                    break;
                

                default:
                    DrawRect = new Rectangle(589, 453, 52, 37);
                break;
            }

            SetDrawOriginToCentre();

            // Scale 2 doubles the 52 by 37 sprite, and the overlay is given the same scale so the
            // two line up.
            this.scale = 2;
            if (UKFlag != null)
            {
                UKFlag.scale = scale;
            }

            #region GLOBAL STUFF
            if (SelectionGlow == null)
            {
                SelectionGlow = new GameObject();
                SelectionGlow.DrawRect = Game1.WHitePixelRect;
                SelectionGlow.SetDrawOriginToCentre();

                MouseOverObject = new GameObject();
                MouseOverObject.DrawRect = Game1.WHitePixelRect;
                MouseOverObject.SetDrawOriginToCentre();

                MouseOverScale = new Vector2(DrawRect.Width, DrawRect.Height) * scale;
                MouseOverObject.SetAlpha(0.7f);
            }
            if (!IsSelectedLanguage)
            {
                SetAllColours(0.5f, 0.5f, 0.5f);
            }
            MouseOverScale = new Vector2(DrawRect.Width, DrawRect.Height) * scale;


            lerper = new LerpHandler_Float();
            // The lerper starts off screen at 1 and moves to 0. A delay of INDEX * 0.1 staggers
            // the flags; for example, index 2 waits 0.2.
            lerper.SetLerp(true, 1, 0, 3);
            lerper.SetDelay(INDEX * 0.1f);
            #endregion
        }

        public bool GetSelected()
        {
            return IsSelectedLanguage;
        }

        public void Select(bool Select)
        {
            IsSelectedLanguage = Select;
            // Selected flags get full colour 1 and the others 0.5 grey, matching the dimming done
            // in the constructor.
            float Col = 0.5f;
            if (IsSelectedLanguage)
            {
                Col = 1;
            }

            if (UKFlag != null)
            {
                UKFlag.SetAllColours(Col, Col, Col);
            }
            
            SetAllColours(Col, Col, Col);
        }

        public void Exit(int INDEX)
        {
            // Reverses the entry slide, from 0 to 1, so the flag moves off to the right; the
            // manager watches for the value reaching 1.
            lerper.SetLerp(true, 0, 1, 3);
        }

        public bool UpdateLanguageFlag(Player player, float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            if (UKFlag != null)
            {

                // UKFlagPulse starts at 0, so the first update already triggers a fade. After that
                // it retriggers every 3 seconds, fading in when alpha is 0 and out otherwise.
                UKFlagPulse -= DeltaTime;
                if (UKFlagPulse < 0)
                {
                    if (UKFlag.fAlpha == 0)
                    {
                        UKFlag.SetAlpha(true, 0.5f, 0, 1);
                    }
                    else
                    {
                        UKFlag.SetAlpha(true, 0.5f, 0, 0);
                    }
                    UKFlagPulse = 3;
                }
                UKFlag.UpdateColours(DeltaTime);

            }

            // Taps are checked only once the slide has fully settled at 0, against the release
            // position of the first touch.
            if (lerper.Value == 0)
            {
                if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
                {
                    return true;
                }
            }

            return false;
        }

        public void DrawLanguageFlag(Vector2 Offset)
        {
            // A value of 1 pushes the flag 1024 right and 0.5 pushes it 512; 0 leaves it where
            // vLocation puts it.
            Offset.X += lerper.Value * 1024;
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheetThree, Offset);
            if (UKFlag != null)
            {
                UKFlag.Draw(AssetContainer.pointspritebatch, AssetContainer.UISheetThree, Offset + vLocation);
            }
            

            if (MouseOver)
            {
                MouseOverObject.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, MouseOverScale * Sengine.ScreenRatioUpwardsMultiplier);
            }
        }
    }
}
