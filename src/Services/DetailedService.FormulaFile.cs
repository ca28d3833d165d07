/*
 * Builds a path to an image file under the machine-wide application data folder; the constructor
 * adds nothing.
 */
using System;
using System.IO;
using static System.Environment;
using Path = System.IO.Path;

namespace WebOpeningsManager.Services
{
    public partial class DetailedService
    {
        private static string direcCommon =GetFolderPath(SpecialFolder.CommonApplicationData);
        /// <summary>
        /// The path is joined with backslash separators, so it follows Windows path form.
        /// </summary>
        private string fileName = direcCommon + "\\ALNORIO Structural Software\\ALNORIO Steel6\\formula.png";
        public DetailedService()
        {

        }

    }
}
