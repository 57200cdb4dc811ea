using System;
using System.Linq;
using System.Text;
using System.IO;
using zlib;
using FenbeNor.Utilities;

namespace FenbeNor.DataLayer
{
    /// <summary>
    /// Class to provide additional compression functionality.
    /// </summary>
    public class CompressionStramLib
    {
        /// <summary>
        /// Compresses the byte array into a smaller byte array.
        /// </summary>
        /// <param name="inData">Original byte array to be compressed</param>
        /// <param name="outData">Resulting Compressed byte array</param>
        public void CompressData(byte[] inData, out byte[] outData)
        {
            // Stays null when any step throws, so callers receive null rather than a partial
            // result; failures only reach the log.
            byte[] outTemp = null;

            try
            {
                using (MemoryStream outMemoryStream = new MemoryStream())
                {
                    using (ZOutputStream outZStream = new ZOutputStream(outMemoryStream, zlibConst.Z_DEFAULT_COMPRESSION))
                    {
                        using (Stream inMemoryStream = new MemoryStream(inData))
                        {
                            // The input stream is read to its end in 7000-byte chunks. An empty
                            // array yields only the zlib header and trailer after finish.
                            CopyStream(inMemoryStream, outZStream);
                            // finish() must run before ToArray so the final deflate block and
                            // checksum are in the memory stream; reading earlier gives a
                            // truncated, undecodable result.
                            outZStream.finish();
                            outTemp = outMemoryStream.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            outData = outTemp;
        }

        /// <summary>
        /// Compresses the byte array into a smaller string.
        /// </summary>
        /// <param name="inData">Original byte array to be compressed</param>
        /// <param name="outData">Resulting Compressed string</param>
        public void CompressData(byte[] inData, out string outData)
        {
            string outTemp = null;

            try
            {
                using (MemoryStream outMemoryStream = new MemoryStream())
                {
                    using (ZOutputStream outZStream = new ZOutputStream(outMemoryStream, zlibConst.Z_DEFAULT_COMPRESSION))
                    {
                        using (Stream inMemoryStream = new MemoryStream(inData))
                        {
                            CopyStream(inMemoryStream, outZStream);
                            outZStream.finish();
                            // Latin-1 maps every byte to exactly one character, so the original
                            // compressed bytes can be recovered from this string.
                            outTemp = Encoding.GetEncoding(28591).GetString(outMemoryStream.ToArray());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            outData = outTemp;
        }

        /// <summary>
        /// Decompresses the byte array back into its original byte array.
        /// </summary>
        /// <param name="inData">Compressed byte array</param>
        /// <param name="outData">Original uncompressed byte array</param>
        public void DecompressData(byte[] inData, out byte[] outData)
        {
            byte[] outTemp = null;

            try
            {
                using (MemoryStream outMemoryStream = new MemoryStream())
                {
                    // Without a compression level the zlib output stream inflates instead of
                    // deflating, so the same copy loop decompresses here.
                    using (ZOutputStream outZStream = new ZOutputStream(outMemoryStream))
                    {
                        using (Stream inMemoryStream = new MemoryStream(inData))
                        {
                            CopyStream(inMemoryStream, outZStream);
                            // finish() flushes the last inflated bytes into the memory stream
                            // before ToArray reads it.
                            outZStream.finish();
                            outTemp = outMemoryStream.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            outData = outTemp;
        }

        /// <summary>
        /// Decompresses the byte array back into its original string.
        /// </summary>
        /// <param name="inData">Compressed byte array</param>
        /// <param name="outData">Original uncompressed string</param>
        public void DecompressData(byte[] inData, out string outData)
        {
            string outTemp = null;

            try
            {
                using (MemoryStream outMemoryStream = new MemoryStream())
                {
                    using (ZOutputStream outZStream = new ZOutputStream(outMemoryStream))
                    {
                        using (Stream inMemoryStream = new MemoryStream(inData))
                        {
                            CopyStream(inMemoryStream, outZStream);
                            outZStream.finish();
                            // The text is read as UTF-8, the encoding the messages' text is packed in.
                            outTemp = Encoding.UTF8.GetString(outMemoryStream.ToArray());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            outData = outTemp;
        }

        /// <summary>
        /// Compress file from inFile to outFile
        /// </summary>
        /// <param name="inFile">Original uncompressed file</param>
        /// <param name="outFile">Output compressed file</param>
        public void CompressFile(string inFile, string outFile)
        {
            try
            {
                // If the input file cannot be opened, the output file has already been created and
                // its stream is never closed, because the finally block below is not yet entered.
                FileStream outFileStream = new FileStream(outFile, FileMode.Create);
                ZOutputStream outZStream = new ZOutputStream(outFileStream, zlibConst.Z_DEFAULT_COMPRESSION);
                FileStream inFileStream = new FileStream(inFile, FileMode.Open);

                try
                {
                    CopyStream(inFileStream, outZStream);
                }
                finally
                {
                    // Closing the zlib stream first writes its remaining compressed data and
                    // trailer into the file stream, so it must come before the file stream is
                    // closed.
                    outZStream.Close();
                    outFileStream.Close();
                    inFileStream.Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Decompresses a compressed file back to its original uncompressed file
        /// </summary>
        /// <param name="inFile">Compressed compressed file</param>
        /// <param name="outFile">Uncompressed file</param>
        public void DecompressFile(string inFile, string outFile)
        {
            try
            {
                FileStream outFileStream = new FileStream(outFile, FileMode.Create);
                ZOutputStream outZStream = new ZOutputStream(outFileStream);
                FileStream inFileStream = new FileStream(inFile, FileMode.Open);

                try
                {
                    CopyStream(inFileStream, outZStream);
                }
                finally
                {
                    // Closing the zlib stream first flushes the last inflated bytes into the
                    // output file before that file is closed.
                    outZStream.Close();
                    outFileStream.Close();
                    inFileStream.Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Copies a stream into another stream
        /// </summary>
        /// <param name="input">Original stream</param>
        /// <param name="output">Copied stream</param>
        public void CopyStream(System.IO.Stream input, System.IO.Stream output)
        {
            // Read or write errors are only logged here and not rethrown, so callers such as
            // finish() go on with whatever part was copied.
            try
            {
                byte[] buffer = new byte[7000];

                int len;
                while ((len = input.Read(buffer, 0, 7000)) > 0)
                {
                    output.Write(buffer, 0, len);
                }

                // Flush pushes buffered data to the target; a zlib stream still needs finish() or
                // Close() to complete its trailer.
                output.Flush();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
