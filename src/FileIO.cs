/*
 * Writes and reads whole text files by path, letting any IO exception reach the caller.
 */
using System.IO;

namespace Ativação_SAT
{
    class FileIO
    {
        public static void GerarArqTXT(string caminho, string texto)
        {
            // Creates the file, or overwrites an existing one entirely.
            File.WriteAllText(caminho, texto);
        }

        public static string LerArqTxt(string caminho)
        {
            return File.ReadAllText(caminho);
        }
    }
}
