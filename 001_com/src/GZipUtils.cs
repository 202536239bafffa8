/*
 * Decompresses a whole GZip byte array in memory using SharpZipLib, copying reads into a growing
 * output stream and returning what it holds.
 */
using com.think;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

public class GZipUtils
{

    public static byte[] unzip(byte[] data)
    {
        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data))
        {
            using (GZipInputStream gzip = new GZipInputStream(ms))
            {
                using (MemoryStream mo = new MemoryStream())
                {
                    int count;
                    byte[] buffer = new byte[1024];
                    // Loops until Read returns 0. A single read can return fewer than 1024 bytes,
                    // so only count bytes are written each time.
                    while ((count = gzip.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        mo.Write(buffer, 0, count);
                    }
                    byte[] unZipData = mo.ToArray();
                    return unZipData;
                }
            }
        }

    }
}
