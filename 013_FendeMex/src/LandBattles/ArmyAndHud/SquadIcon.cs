/*
 * Draws one squad marker along the bottom HUD and switches its sprite when that squad is killed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LandBattles.ArmyAndHud
{
	internal class SquadIcon : GameObject
	{
		public SquadIcon(int Index, int TotalToMake)
		{
			this.DrawRect = new Rectangle(206, 320, 17, 16);
			this.SetDrawOriginToCentre();
			this.scale = 2f;
			// Icons line up leftward from x 900, 35 units apart. Example: with 5 icons, index 0
			// sits at 725 and index 4 at 865.
			this.vLocation = new Vector2(900f - (TotalToMake - Index) * 35, 734f);
		}

		public void PlayerJustKilledThisSquad()
		{
			// The killed sprite is the same-size cell 16 pixels lower on the sheet.
			this.DrawRect = new Rectangle(206, 336, 17, 16);
		}

		public void UpdateSquadIcon(float DeltaTime)
		{
		}

		public void DrawSquadIcon(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			base.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
		}
	}
}
