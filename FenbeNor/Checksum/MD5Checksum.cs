using System;
using System.IO;
using System.Security.Cryptography;

namespace FenbeNor.Checksum
{
    /// <summary>
    /// MD5 of a file's bytes as upper-case hex, the form the update lists and the version log carry.
    /// </summary>
    public class MD5Checksum
    {
        public string CalculateChecksum(string FileName)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(FileName))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }
    }
}
