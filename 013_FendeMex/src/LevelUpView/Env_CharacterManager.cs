/*
 * Holds the animated character for the hero being levelled up, starting it 300 units right of the
 * world origin X and walking it to that origin. Updates go straight to the character. Drawing
 * shows it normally, or as a black silhouette during the lightning white flash.
 */
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using FendeMex.TownMenu.Recruitment.Heroes.HeroButtons;

namespace FendeMex.LevelUpView
{
    using SEngine;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using PixelCharacter;

    class Env_CharacterManager : SEngine.AnimatedGameObject
    {

        public Character character;
        Texture2D texturetodrawherowith;

        public Env_CharacterManager(Player player)
        {

            // GetHeroPortraitRectangle fills texturetodrawherowith through ref, and gets as a flag
            // whether the hero's evolution level is 1; every draw uses that same texture.
            character = new Character(HeroInfo.HeroData.GetHeroPortraitRectangle((HeroInfo.HEROTYPE)HeroSelectButtonManager.SelectedJeroForLevellingUp,
                ref texturetodrawherowith, (player.herostatusinfo.herostatuses[HeroSelectButtonManager.SelectedJeroForLevellingUp].GetEvolutionLevel() == 1)), Game1.Rnd, TownMenu.SceneData.PixelScale, 500f, 3f, true, 4, 0.08f);
            character.vLocation = new Vector2(Sengine.WorldOriginandScale.X + 300f, 0f);
            character.WalkSpeed = 500f;
            // LevelUpFSM compares the character's X with this target exactly to tell the pillar
            // that the hero has arrived.
            character.TargetLocation.X = Sengine.WorldOriginandScale.X;

        }

        public void UpdateEnv_CharacterManager(float DeltaTime)
        {
            character.UpdateCharacter(DeltaTime);
        }


        public void DrawEnv_CharacterManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, bool LightningWhiteFlashIsOn)
        {
            if (LightningWhiteFlashIsOn)
            {
                // Colours go to 0 for the silhouette and are put back to 1 straight after, so
                // later frames draw normally.
                character.SetAllColours(0f, 0f, 0f);
                character.DrawCharacter(pointspritebatch, texturetodrawherowith, Vector2.Zero, true, true, false, true);
                character.SetAllColours(1f, 1f, 1f);
            }
            else
            {
                character.DrawCharacter(pointspritebatch, texturetodrawherowith, Vector2.Zero, true, true, false, true);

            }
        }
    }
}
