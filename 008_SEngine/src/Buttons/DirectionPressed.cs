/*
 * Lists pressed directions: four orthogonal ones, then None, then the four diagonals.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Texture;

namespace SEngine.Buttons
{

	public enum DirectionPressed { Up, Right, Down, Left, None,
		NorthEast,
		SouthEast,
		SouthWest,
		NorthWest
	};

}
