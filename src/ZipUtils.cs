/*
 * Packs files into zip archives with SharpZipLib and unpacks archives onto disk. Both array-taking
 * compress wrappers feed one writer that streams each file into a single archive at level 9. A
 * separate method writes one archive per file. The byte, path and folder decompress calls share
 * one stream extractor. Each path catches errors and logs them instead of throwing.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

public class ZipUtils
{
    /// <summary>
    /// gzip压缩文件,把多个文件压缩成多个文件
    /// </summary>
    /// <param name="inDic">输入目录</param>
    /// <param name="outDic">输出目录</param>
    public static void CompressFileGZipToMultiFile(string inDic, string outDic)
    {
        // The catch sits outside the loop, so one failing file stops the rest; archives already
        // written stay on disk.
        try
        {
            if (!Directory.Exists(outDic))
            {
                Directory.CreateDirectory(outDic);
            }

            string[] filenames = Directory.GetFiles(inDic);
            string outputFilePath = string.Empty;
            FileInfo tempFileInfo = null;
            for (int i = 0, len = filenames.Length; i < len; i++)
            {
                // LastIndexOf matches anywhere in the path, so a name like data.metadata.txt is
                // skipped as well.
                if (filenames[i].LastIndexOf(".meta") != -1) continue;
                if (filenames[i].LastIndexOf(".DS_Store") != -1) continue;
                tempFileInfo = new FileInfo(filenames[i]);
                outputFilePath = Path.Combine(outDic, tempFileInfo.Name);
                // a.txt becomes outDic/a.zip; files differing only by extension map to the same
                // archive, and File.Create truncates it, so the last one processed remains.
                outputFilePath = Path.ChangeExtension(outputFilePath, ".zip");
                using (ZipOutputStream outputStream = new ZipOutputStream(File.Create(outputFilePath)))
                {
                    outputStream.SetLevel(9);
                    byte[] buffer = new byte[4096];
                    // The entry holds only the bare file name, so each archive has no folders.
                    ZipEntry zipEntry = new ZipEntry(Path.GetFileName(filenames[i]));
                    zipEntry.DateTime = System.DateTime.Now;
                    outputStream.PutNextEntry(zipEntry);
                    using (FileStream fs = File.OpenRead(filenames[i]))
                    {
                        int sourceBytes;
                        // Runs until Read returns 0; that last pass writes zero bytes and adds
                        // nothing.
                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            outputStream.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                    outputStream.Finish();
                    outputStream.Close();
                }
            }
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError(string.Format("Exception during processing {0}", ex));
        }
    }

    /// <summary>
    /// Only the top level of inDic is listed, and inDic also serves as the prefix stripped from
    /// entry names.
    /// </summary>
    public static void CompressFileGZip(string inDic, string outFile)
    {
        string[] filenames = Directory.GetFiles(inDic);
        CompressFileGZip(inDic, filenames, outFile);
    }

    /// <summary>
    /// The prefix is stripped from inFile to name the archive's single entry.
    /// </summary>
    public static void CompressSingleFileGZip(string prefix, string inFile, string outFile)
    {
        string[] filenames = { inFile };
        CompressFileGZip(prefix, filenames, outFile);
    }

    public static void CompressFileGZip(string prefix, string[] filenames, string outFile)
    {
        try
        {
            using (ZipOutputStream outputStream = new ZipOutputStream(File.Create(outFile)))
            {
                outputStream.SetLevel(9);
                byte[] buffer = new byte[4096];
                foreach (string file in filenames)
                {
                    if (file.LastIndexOf(".meta") != -1) continue;
                    if (file.LastIndexOf(".DS_Store") != -1) continue;
                    // Example: prefix C:/data/ and file C:/data/a/b.txt give entry a/b.txt.
                    // Replace removes every occurrence, not just a leading one, and a non-matching
                    // prefix leaves the full path as the name.
                    ZipEntry zipEntry = new ZipEntry(file.Replace(prefix, string.Empty));
                    zipEntry.DateTime = System.DateTime.Now;
                    outputStream.PutNextEntry(zipEntry);
                    using (FileStream fs = File.OpenRead(file))
                    {
                        int sourceBytes;
                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            outputStream.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
                outputStream.Finish();
                outputStream.Close();
            }
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError(string.Format("Exception during processing {0}", ex));
        }
    }

    public static bool DecompressFileGZipBytes(byte[] buffer, string outputDirpath)
    {
        return DecompressFileGZip(new MemoryStream(buffer), outputDirpath);
    }

    public static bool DecompressFileGZip(Stream inputStream, string outputDirPath)
    {
        try
        {
            // A null or empty output path means the current directory. The prefix ends in a
            // separator, so a sibling folder like out2 cannot pass as inside out.
            string baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(outputDirPath) ? "." : outputDirPath);
            string basePrefix = baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? baseFullPath
                : baseFullPath + Path.DirectorySeparatorChar;
            using (ZipInputStream s = new ZipInputStream(inputStream))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Backslashes become slashes so entry names written with them still produce
                    // nested folders.
                    string fileName = theEntry.Name.Replace("\\", "/");
                    string outputFilePath = Path.Combine(outputDirPath, fileName);
                    // The appended separator lets an entry resolving exactly to the base pass.
                    // Example: base /out and entry ../x.txt resolve to /x.txt/, which fails the
                    // check and is skipped without error.
                    string fullOutputPath = Path.GetFullPath(outputFilePath) + Path.DirectorySeparatorChar;
                    if (!fullOutputPath.StartsWith(basePrefix, StringComparison.Ordinal))
                    {
                        continue;
                    }
                    string directoryName = Path.GetDirectoryName(outputFilePath);
                    string filename = Path.GetFileName(outputFilePath);

                    // create directory
                    if (directoryName.Length > 0)
                    {
                        Directory.CreateDirectory(directoryName);
                    }

                    // Folder entries such as sub/ have an empty file name, so only the directory
                    // is created.
                    if (filename != string.Empty)
                    {
                        // An existing file is replaced rather than appended to.
                        if (File.Exists(outputFilePath))
                        {
                            File.Delete(outputFilePath);
                        }

                        using (FileStream streamWriter = File.Create(outputFilePath))
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                // Read returns only the current entry's data and 0 at its end, so
                                // this loop stops per entry.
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
                        }
                    }
                }
            }
            // Skipped entries don't count as failure; any exception makes the result false.
            return true;
        }
        catch (Exception ex)
        {
            // Reports the exception together with the output path, logs it, and returns false.
            BuglyAgent.ReportException("解压出错", "outputDirPath = " + outputDirPath, ex.ToString());
            UnityEngine.Debug.LogError(string.Format("Exception during processing {0}", ex));
            return false;
        }
    }

    public static bool DecompressFileGZip(string inputPath, string outputDirPath)
    {
        return DecompressFileGZip(File.OpenRead(inputPath), outputDirPath);
    }

    public static bool DecompressFileByDirGZip(string inputDir, string outputDirPath)
    {
        // Only .zip files at the top level are used, all extracted into the same folder, so later
        // archives replace same-named files.
        string[] fileNames = Directory.GetFiles(inputDir, "*.zip");
        bool ret = true;
        for (int i = 0, len = fileNames.Length; i < len; i++)
        {
            ret = DecompressFileGZip(File.OpenRead(fileNames[i]), outputDirPath);
            // Stops at the first archive that fails; with no .zip files found the result stays
            // true.
            if (!ret)
                break;
        }
        return ret;
    }
}
