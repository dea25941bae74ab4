/*
 * Maps a SkyType to a one-pixel-wide, 512-tall column region and sets the draw origin through the
 * ref argument. Listed types reset the whole origin to (0, 0). Other values get the 1000 by 1000
 * fallback with origin Y set to its height.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.BeachBattle.EnvironmentData
{
	internal class SkyPiecesData
	{
		public SkyPiecesData ()
		{
		}

		internal static Rectangle SetUpSky(ref Vector2 DrawOrigin , SkyType skytype){

			Rectangle returnrect = new Rectangle(0,0,1000,1000);

			// by default we will do a yOffset
			bool doYoffset = true;


			switch (skytype) {
			case SkyType.Sky01:
				returnrect = new Rectangle (1023, 351, 1, 512);
				doYoffset = false;
				DrawOrigin = new Vector2 (0, 0);
				break;
			case SkyType.Sky02:
				returnrect = new Rectangle (1020, 351, 1, 512);
				doYoffset = false;
				DrawOrigin = new Vector2 (0, 0);
				break;
			case SkyType.Sky03:
				returnrect = new Rectangle (1014, 351, 1, 512);
				doYoffset = false;
				DrawOrigin = new Vector2 (0, 0);
				break;

                case SkyType.Sky_NighPVPRaid:
                    returnrect = new Rectangle(1017, 351, 1, 512);
                    doYoffset = false;
                    DrawOrigin = new Vector2(0, 0);
                    break;

			}

			if (doYoffset) {
				// Reached only for unlisted sky types: Y becomes 1000 and X is left as passed.
				DrawOrigin.Y = returnrect.Height;
			}

			return returnrect;
		}

	}
}
