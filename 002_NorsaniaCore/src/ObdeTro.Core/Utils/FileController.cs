using System.IO;

namespace ObdeTro.Core.Utils
{
    public static class FileController
    {
        /// <summary>
        /// Grava o conteúdo em path + ".pt", substituindo o arquivo.
        /// </summary>
        public static void Create(string path, string content)
        {
            File.WriteAllText(path + ".pt", content);
        }
    }
}
