using System;
using System.IO;

namespace ObdeTro.Core.Utils
{
    public static class DiretoryController
    {
        /// <summary>
        /// Diretório de Evope.Core.dll (e de Evope.Collector.exe, instalado junto).
        /// </summary>
        public static string GetAssemblyDirectory()
        {
            return Path.GetDirectoryName(typeof(DiretoryController).Assembly.Location);
        }

        /// <summary>
        /// Diretório do usuário para os arquivos do Evope, terminado pelo separador.
        /// </summary>
        public static string GetUserDirectory()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Evope");
            Create(dir);
            return dir + Path.DirectorySeparatorChar;
        }

        public static void Create(string dir)
        {
            Directory.CreateDirectory(dir);
        }
    }
}
