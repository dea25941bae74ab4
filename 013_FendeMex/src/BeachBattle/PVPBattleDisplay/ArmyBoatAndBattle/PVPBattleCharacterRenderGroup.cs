/*
 * Shows a character that is swapped for a blood-splat sprite once it becomes inactive. Each update
 * checks whether the character has been deactivated and, if so, places a randomly chosen splat at
 * its feet. Draw shows either the splat or the character, never both. Disable deactivates the
 * character and blocks any splat from then on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using static FendeMex.TownMenu.SceneData;
using PixelCharacter;


namespace FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle
{
    class PVPBattleCharacterRenderGroup
    {
        bool disabled = false;
        public Character characterRef;
        GameObject splat;
        /// <summary>
        /// Four source rectangles on the UI sheet; PlaySplat picks one at random for each splat.
        /// </summary>
        Rectangle[] SPLATRECTS = new Rectangle[4] { new Rectangle(3, 636, 16, 23), new Rectangle(17, 636, 16, 23), new Rectangle(34, 638, 15, 21), new Rectangle(51, 637, 17, 22) };
        public Texture2D TextureToDrawHeroWith;

        public PVPBattleCharacterRenderGroup(Character _character, Texture2D _TextureToDrawWith)
        {
            TextureToDrawHeroWith = _TextureToDrawWith;
            characterRef = _character;
            splat = new GameObject();
            splat.bActive = false;
            splat.scale = PixelScale;
        }

        /// <summary>
        /// Once disabled, PlaySplat returns at once, so the character just goes inactive with no
        /// splat.
        /// </summary>
        public void Disable(){
            disabled = true;
            characterRef.bActive = false;
        }

        public void PlaySplat()
        {
            if(disabled) return;
            splat.bActive = true;
            splat.SetAlpha(false, 0.4f, 0.9f, 0);
            splat.DrawRect = SPLATRECTS[Game1.Rnd.Next(SPLATRECTS.Length)];
            // The origin is set to the bottom centre, so the splat is anchored on the character's
            // location point rather than hanging below it.
            splat.DrawOrigin.X = splat.DrawRect.Width * 0.5f;
            splat.DrawOrigin.Y = splat.DrawRect.Height;
            splat.vLocation = characterRef.vLocation;
        }

        public void UpdateCharacterRenderGroup(float DeltaTime)
        {
            // A splat starts only when the character is inactive and no splat is already showing,
            // so an active splat is never restarted.
            if (!splat.bActive && !characterRef.bActive)
            {
                PlaySplat();
            }
            if (splat.bActive) splat.UpdateColours(DeltaTime);
            characterRef.UpdateColours(DeltaTime);
        }

        public void DrawCharacterRenderGroup(SpriteBatch pointspritebatch)
        {
            if (splat.bActive)
            {
                splat.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet);
            }
            // The character is drawn only while no splat is active, so the splat replaces it.
            if (!splat.bActive)
            {
                characterRef.DrawCharacter(pointspritebatch, TextureToDrawHeroWith, Vector2.Zero, true, false, false, true);
            }
        }
    }
}
