/*
 * Draws a hero's portrait, taking both its source rectangle and its texture from the hero data
 * lookup; the evolution type selects a level-one variant. Colour tints mark a locked hero (black)
 * or a ghost (green), and UpdateHeroPortrait advances the base colour update each frame.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
	internal class HeroPortrait : GameObject
	{
		public HeroPortrait(HeroInfo.HEROTYPE _herotype, EVOLUTIONTYPE _evotype = EVOLUTIONTYPE.None)
		{
			this.evotype = _evotype;
			this.herotype = _herotype;
			// The lookup returns the rectangle and fills the texture through ref, and the flag
			// requests the level-one art.
			this.DrawRect = HeroInfo.HeroData.GetHeroPortraitRectangle(this.herotype, ref this.texturetodrawherowith, this.evotype == EVOLUTIONTYPE.IsLevelOne);
			this.scale = 2f;
			base.SetDrawOriginToCentre();
			this.IsGhost = false;
		}

		public void CheckEvolutionStatusOfResetIcons(EVOLUTIONTYPE evoutiontype)
		{
			// The art is fetched again only when the evolution type actually changes.
			if (this.evotype != evoutiontype)
			{
				this.evotype = evoutiontype;
				this.DrawRect = HeroInfo.HeroData.GetHeroPortraitRectangle(this.herotype, ref this.texturetodrawherowith, this.evotype == EVOLUTIONTYPE.IsLevelOne);
			}
		}

		public void SetLocked()
		{
			base.SetAllColours(0f, 0f, 0f);
		}

		public void SetToGhost()
		{
			this.IsGhost = true;
			base.SetAllColours(0f, 1f, 0f);
		}

		public void UpdateHeroPortrait(float DeltaTime)
		{
			this.UpdateColours(DeltaTime);
		}

		public void DrawHeroPortrait(SpriteBatch pointspritebacth, Vector2 Offset)
		{
			this.Draw(pointspritebacth, this.texturetodrawherowith, Offset);
		}

		private bool IsGhost;

		private EVOLUTIONTYPE evotype;

		private HeroInfo.HEROTYPE herotype;

		private Texture2D texturetodrawherowith;
	}
}
