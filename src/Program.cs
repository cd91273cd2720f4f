using System;

using CabLib;

namespace CabExtract
{
    class Program
    {
        static string m_strCabKey = "CAB_DECRYPTION_KEY_PLACEHOLDER";

        static void Main(string[] args)
        {
            // With fewer than two arguments this throws before reaching the try block, so only
            // extraction errors are caught.
            ExtractFiles(args[0], args[1]);
        }

        /// <summary>
        /// Extracts and decrypts a CAB file and extracts the included files to the specified directory.
        /// </summary>
        /// <param name="strSourceFile">Encrypted CAB file path.</param>
        /// <param name="strTargetLocation">Destination for extraction (directory).</param>
        public static void ExtractFiles(string strSourceFile, string strTargetLocation)
        {
            try
            {
                Extract extract = new Extract();
                // The key must be set before ExtractFile, which decrypts the archive while
                // unpacking it.
                extract.SetDecryptionKey(m_strCabKey);
                extract.ExtractFile(strSourceFile, strTargetLocation);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Environment.ExitCode = 1;
            }
        }
    }
}
