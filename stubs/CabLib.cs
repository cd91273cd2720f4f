// Stand-in for CabLib, a Windows-only library: decrypts the CAB by XOR with the
// key and hands the unpacking to Debian's cabextract.
using System;
using System.Diagnostics;
using System.IO;

namespace CabLib
{
    public class Extract
    {
        string m_strKey;

        public void SetDecryptionKey(string strKey)
        {
            m_strKey = strKey;
        }

        public void ExtractFile(string strCabFile, string strTargetDir)
        {
            byte[] data = File.ReadAllBytes(strCabFile);
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= (byte)m_strKey[i % m_strKey.Length];
            }
            string strTemp = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(strTemp, data);
                Process process = Process.Start("cabextract", new[] { "-q", "-d", strTargetDir, strTemp });
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Exception("cabextract exited with " + process.ExitCode);
                }
            }
            finally
            {
                File.Delete(strTemp);
            }
        }
    }
}
