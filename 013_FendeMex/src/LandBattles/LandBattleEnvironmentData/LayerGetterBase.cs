/*
 * Gives default layer data for land-battle scenery that subclasses override: a 100 by 100
 * rectangle, a white tint and gap set 0. It also offers a helper that shifts an origin's Y by a
 * fixed or random amount.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.LandBattleEnvironmentData
{
	internal class LayerGetterBase
	{
		public virtual Rectangle GetLayerItem(int _landtype, ref Texture2D DrawSheet, ref Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
		{
			return new Rectangle(0, 0, 100, 100);
		}

		/// <summary>
		/// The default writes only the colour and gap set, so worldlayertype keeps whatever value
		/// the caller passed in.
		/// </summary>
		public virtual void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
		{
			Clr = Vector3.One;
			GapSet = 0;
		}

		public void SetDrawOrigingVertical(ref Vector2 DrawOrigin, int VerticalOffsetMin, int VerticalOffsetMax)
		{
			if (VerticalOffsetMin == VerticalOffsetMax)
			{
				DrawOrigin.Y += VerticalOffsetMin;
			}
			else
			{
				// Random.Next excludes its upper bound, so adding 1 makes the maximum reachable.
				// Example: min 0 and max 10 give a value from 0 to 10.
				DrawOrigin.Y += Game1.Rnd.Next(VerticalOffsetMin, VerticalOffsetMax + 1);
			}
		}
	}
}
