using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Content {

	/// <summary>
	/// A nice wrapper for textures that allows you to create a Texture with only the name and lazy 
	/// load the actual texture2d.
	/// </summary>
	public class TextureContainer {

		/// <summary>
		/// Stays null until something assigns it; the constructor only stores the name, so check
		/// for null before drawing.
		/// </summary>
		public Texture2D ThisTexture;
		public string textureName;

		public TextureContainer( string _textureName ) {
			textureName = _textureName;
		}

	}
}
