/*
 * Loads a Song through a MonoGame ContentManager by passing the content-folder-relative path
 * straight to its Load call.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace SEngine.Content {

	public class LoadSongForPlatform
	{

		public static Song LoadThisSong( ContentManager contentManager, string FilePathFromContentFolder )
		{
			Song song = null;

			song = contentManager.Load<Song>( FilePathFromContentFolder);
			return song;

		}
	}
}
