/*
 * Static helpers over System.IO, plus one cached append writer for log files under a settable root
 * folder. Write keeps one file open across calls and reopens only when the file name changes,
 * flushing after every line; CloseLogFile releases that handle. The upload methods read a whole
 * file or a byte range into memory and queue a multipart POST through a coroutine. They close the
 * cached writer first when its name matches the file being read. Paths are built as root plus file
 * name by plain concatenation, so RootPath must be set, with its trailing separator, before Write
 * or GetFileLength.
 */
using System;
using System.IO;
using UnityEngine;
using Telvirex;
using Telvirex.Net;

public class GameLogUtil
{
    /// <summary>
    /// Name of the file held open by mLogFile. It is set to null on close, so the next Write always
    /// reopens.
    /// </summary>
    private static string mLastFileName = string.Empty;
    private static string mRootPath = string.Empty;
    private static FileStream mLogFile = null;
    private static StreamWriter mLogWriter = null;

    public static string RootPath
    {
        set
        {
            mRootPath = value;
        }
    }

    public static void FileMove(string oldP, string newP)
    {
        System.IO.File.Move(oldP, newP);
    }

    public static void FileDelete(string path)
    {
        System.IO.File.Delete(path);
    }

    public static bool FileExists(string path)
    {
        return System.IO.File.Exists(path);
    }

    public static void DirectoryCreate(string path)
    {
        System.IO.Directory.CreateDirectory(path);
    }

    /// <summary>
    /// Does nothing when the folder does not exist.
    /// </summary>
    public static void DirectoryDelete(string path, bool recursive)
    {
        if (System.IO.Directory.Exists(path))
        {
            System.IO.Directory.Delete(path, recursive);
        }
    }

    public static bool DirectoryExist(string path)
    {
        return System.IO.Directory.Exists(path);
    }

    /// <summary>
    /// Adds up only the files directly in path; subfolders are not counted.
    /// </summary>
    public static long DirectorySize(string path)
    {
        long size = 0;
        DirectoryInfo dir = new DirectoryInfo(path);
        FileInfo[] fileArr = dir.GetFiles();
        foreach (FileInfo f in fileArr)
        {
            size += f.Length;
        }
        return size;
    }

    /// <summary>
    /// Switching to another file name closes the current handle before the new one is opened.
    /// </summary>
    public static void Write(string file, string content)
    {
        if (mLastFileName != file)
        {
            CloseLogFile();

            string filePath = mRootPath + file;
            if (!File.Exists(filePath))
            {
                mLogFile = File.Create(filePath);
            }
            else
            {
                mLogFile = new FileStream(filePath, FileMode.Append);
            }
            mLogWriter = new StreamWriter(mLogFile);
            mLastFileName = file;
        }
        mLogWriter.WriteLine(content);
        // Flushing after each line means the file on disk always holds every written line, even if
        // CloseLogFile never runs.
        mLogWriter.Flush();
    }
    /// <summary>
    /// For the open file it reads the stream's length, which includes everything written so far.
    /// </summary>
    public static int GetFileLength(string file)
    {
        if (mLastFileName != file)
        {
            string filePath = mRootPath + file;
            FileInfo f = new FileInfo(filePath);
            return (int)f.Length;
        }
        return (int)mLogFile.Length;
    }

    public static bool SendFileToServer(string id, string url, string filepath, string fieldname = "txt")
    {
        if (!File.Exists(filepath))
        {
            return false;
        }
        string fileName = System.IO.Path.GetFileName(filepath);
        // Compares only the file name, without its folder, against the open log's name.
        if(fileName == mLastFileName)
        {
            CloseLogFile();
        }

        FileStream file = File.OpenRead(filepath);
        int fileLength = (int)file.Length;
        byte[] buffer = new byte[fileLength];
        file.Read(buffer, 0, fileLength);
        file.Close();
        WWWForm form = new WWWForm();
        form.AddBinaryData(fieldname, buffer, fileName.Trim(), "multipart/form-data");
        WWW www = new WWW(url, form);
        CoroutineManager.AddCoroutine(FriendPokerHttpClient.getInstance().request(id, www));
        return true;

    }

    /// <summary>
    /// Follows the same range rules as the whole-file upload: [start, end), start at least 0, and
    /// end no larger than the file length.
    /// </summary>
    public static bool SendFileSegmentToServer(string id, string url, string filepath, int start, int end, string fieldname = "txt")
    {
        if (end <= start || start < 0)
        {
            Logger.Error("SendFileSegmentToServer error: start is less then 0 or end start more than end.");
            return false;
        }
        if (!File.Exists(filepath))
        {
            Logger.Error("SendFileSegmentToServer error: File not found.");
            return false;
        }
        string fileName = System.IO.Path.GetFileName(filepath);
        if (fileName == mLastFileName)
        {
            CloseLogFile();
        }

        FileStream file = File.OpenRead(filepath);
        int indexlength = end - start;
        byte[] buffer = new byte[indexlength];
        try
        {
            int fileLength = (int)file.Length;
            if (end > fileLength)
            {
                Logger.Error("SendFileSegmentToServer error: endindex more than file length.");
                return false;
            }
            file.Seek(start, SeekOrigin.Begin);
            file.Read(buffer, 0, indexlength);
        }catch(System.Exception e)
        {
            Logger.Error(e.ToString());
            return false;
        }finally {
            file.Close();
        }

        Logger.Infor("send log success");
        WWWForm form = new WWWForm();
        form.AddBinaryData(fieldname, buffer, fileName.Trim(), "multipart/form-data");
        WWW www = new WWW(url, form);
        CoroutineManager.AddCoroutine(FriendPokerHttpClient.getInstance().request(id, www));
        return true;

    }

    /// <summary>
    /// The fields are reset in finally, so a failed Close still leaves the class ready to reopen on
    /// the next Write.
    /// </summary>
    public static void CloseLogFile()
    {
        if( mLogFile != null)
        {
            try
            {
                mLogWriter.Close();
                mLogFile.Close();
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
            }
            finally
            {
                mLogFile = null;
                mLogWriter = null;
                mLastFileName = null;
            }
        }
    }
}
