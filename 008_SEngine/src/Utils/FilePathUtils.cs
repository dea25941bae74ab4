using System;
using System.IO;

namespace SEngine.Utils
{
    public class FilePathUtils
    {
        /// <summary>
        /// The app's private writable folder (on Android the app's files folder) joined with the
        /// file name.
        /// </summary>
        public static string GetWritableFilePath_Android(string FileName)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return Path.Combine(folder, FileName);
        }
    }
}
