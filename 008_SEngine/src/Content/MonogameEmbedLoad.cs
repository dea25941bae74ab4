/*
 * Declares a static method that takes a content-folder path for an MP3 song.
 */
using Microsoft.Xna.Framework.Media;

namespace SEngine.Content {

	public class MonogameEmbedLoad
	{
		public static Song LoadMP3SongFromEmbeddedResource( string FilePathFromContentFolder )
		{
			return null;

		}
	}
}
