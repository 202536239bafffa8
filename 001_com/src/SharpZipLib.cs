/*
 * Zips a list of files into one archive and unpacks an archive into a folder, using SharpZipLib
 * streams. Compress writes each file it can open as a flat entry named after the file alone,
 * pausing between files. Decompress walks the entries in order, creating directories and writing
 * files under the target path, after IsEntryNameInsideTarget drops names that are rooted or
 * contain a ".." segment. The class has only static members and a private constructor, so it
 * cannot be instantiated from outside.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>压缩文件类</summary>
public class SharpZipLib
{   
    /**
     * 8.2程序.解压文件：
     * 打开一个ZipFile对象，遍历ZipEntry对象及其所有子对象，将文件中所有的文件和文件夹都解压到指定目录； 在该方法中需要注意的有两点：
     * （1）先将压缩文件中的目录创建出来，在创建目录时要判断指定路径的
     *     根目录是否存在，否则的话会抛出DirectoryNotFoundException异常；
     * （2）将解压的文件写到指定目录中时，不仅取得文件流的方式有所不同，
     *     且目标文件不能设置文件访问方式为FileAccess.Read，否则的话会抛出UnauthorizedAccessException，
     *     因为将文件流写入磁盘时需要该文件写入权限。
     */
    private SharpZipLib() { }
    /// <summary>压缩指定路径下的文件(默认是不会压缩是根目录的)</summary>
    /// <param name="fileNames">多个文件名</param>
    /// <param name="GzipFileName">压缩文件名（包含路径）</param>
    /// <param name="CompressionLevel">压缩率0（无压缩）-9（压缩率最高）</param>
    /// <param name="SleepTimer">每个压缩文件之间Sleep时间，50较好（防止CPU使用率过高）</param>
    /// <remarks>
    /// 压缩文件
    /// </remarks>
    /// <example>
    /// SharpZipLib.Compress(@"e:\压文件件", @"e:\tt.zip", 5, 50);
    /// </example>
    public static void Compress(List<FileInfo> fileNames, string GzipFileName, int CompressionLevel, int SleepTimer)
    { 
        // File.Create creates or truncates the archive; the finally block below writes the zip
        // directory and closes the stream even when a read throws.
        ZipOutputStream s = new ZipOutputStream(File.Create(GzipFileName));            
        try
        {    
            //压缩率0（无压缩）-9（压缩率最高）    
            s.SetLevel(CompressionLevel);
            foreach (FileInfo info in fileNames)
            {             
                FileStream fs = null;
                try
                {
                    // ReadWrite access is requested, so files that are missing, locked or
                    // read-only fail to open and are skipped without stopping the archive.
                    fs = info.Open(FileMode.Open, FileAccess.ReadWrite);
                }
                catch 
                {                    
                    continue;
                }
                byte[] buffer = new byte[2048];            
                int size = 2048;
                // Only the file name is kept, so the folder structure is flattened and two files
                // with the same name in different folders give two entries with one name.
                ZipEntry entry = new ZipEntry(Path.GetFileName(info.Name));
                // The entry is stamped with the earlier of the creation and last-write times.
                entry.DateTime = (info.CreationTime > info.LastWriteTime) ? info.LastWriteTime : info.CreationTime;  
                s.PutNextEntry(entry);

                while (true)
                {
                    // Copying ends when Read returns 0 at the end of the file.
                    size = fs.Read(buffer, 0, size);
                    if (size <= 0) break;                        
                    s.Write(buffer, 0, size);                        
                }
                fs.Close();
                // The pause is in milliseconds, so an archive of n files takes at least n ×
                // SleepTimer ms longer.
                System.Threading.Thread.Sleep(SleepTimer);
            }            
        }
        finally
        {   
            s.Finish();
            s.Close();
        }
    }        
    /// <summary>解压文件</summary>
    /// <param name="GzipFile">压缩文件（包括路径）</param>
    /// <param name="targetPath">解压文件存放路径</param>
    /// <remarks>
    /// 解压缩文件到指定目录
    /// </remarks>
    /// <example>
    /// SharpZipLib.Decompress(@"e:\tt.zip", @"e:\zp压文件件");
    /// </example>   
    public static void Decompress(string GzipFile, string targetPath)
    {
        string rootTarget = targetPath ;
        if (!Directory.Exists(rootTarget))
        {
            Directory.CreateDirectory(rootTarget);
        }
        // Entry names are joined by plain string concatenation, so targetPath needs a trailing
        // separator: "out/" + "a/b.txt" gives "out/a/b.txt", while "out" + "a/b.txt" gives
        // "outa/b.txt".
        string targetDir = rootTarget;  
        byte[] data = new byte[2048];
        int size = 2048;
        ZipEntry theEntry = null;
        using (ZipInputStream s = new ZipInputStream(File.OpenRead(GzipFile)))
        {
            while ((theEntry = s.GetNextEntry()) != null)
            {
                // Entries whose names could resolve outside the target folder are skipped, not
                // extracted.
                if (!IsEntryNameInsideTarget(theEntry.Name))
                {
                    continue;
                }
                if (theEntry.IsDirectory)
                {                 
                    //如果是目录  
                    if (!Directory.Exists(targetDir + theEntry.Name))                      
                        Directory.CreateDirectory(targetDir + theEntry.Name);                      
                }
                else if (theEntry.Name != String.Empty)
                {                
                    //如果是文件   
                    Directory.CreateDirectory(Path.GetDirectoryName(targetDir + theEntry.Name));
                    // The parent folders are made on the line above because an archive can list a
                    // file without a separate directory entry; File.Create replaces any existing
                    // file of that name.
                    using (FileStream streamWriter = File.Create(targetDir + theEntry.Name))
                    {
                        while (true)
                        {
                            // ZipInputStream.Read returns 0 at the end of the current entry, not
                            // of the whole archive, so the loop copies exactly one entry.
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }                     
                        streamWriter.Close();
                    }
                }         
            }
            s.Close();
        }
    }

    /// <summary>
    /// Rejects null names, rooted names such as "/x" or "C:\x", and any segment that is exactly
    /// "..", splitting on both slash kinds: "a/../b" fails, while "a/..b/c" passes.
    /// </summary>
    private static bool IsEntryNameInsideTarget(string entryName)
    {
        if (entryName == null || Path.IsPathRooted(entryName))
        {
            return false;
        }
        foreach (string part in entryName.Split('/', '\\'))
        {
            if (part == "..")
            {
                return false;
            }
        }
        return true;
    }
}
