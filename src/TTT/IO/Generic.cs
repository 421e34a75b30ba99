using System.IO;

namespace TTT.IO
{
    public static class Generic
    {
        public static string getStringFromFile(string path)
        {
            return File.ReadAllText(path);
        }

        /// <summary>
        /// Creates the file, or overwrites it when it exists.
        /// </summary>
        public static void stringToFile(string path, string content)
        {
            File.WriteAllText(path, content);
        }
    }
}
