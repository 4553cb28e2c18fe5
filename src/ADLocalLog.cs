/*
 * Buffers log strings in a static list and, every two seconds of unscaled time and on destroy,
 * appends them to one file per day under a temp cache folder, with a time stamp line before each
 * batch. A JSON index beside those files maps each day file name to the byte offset where each
 * hour's first batch begins, and it is rewritten whenever a new day or hour is added.
 * GetTimeInterval uses that index to choose a byte range around a moment, and SendSegmentLogFile
 * turns a Unix timestamp into a day file and a range, then uploads that slice. Awake must run
 * first: it sets the folder, checks that a file can be created there and loads the index; if that
 * check throws, logging stays off and AddLog drops everything.
 */
using UnityEngine;
using System.IO;
using Telvirex;
using Telvirex.Net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

public class ADLocalLog : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; the static SendSegmentLogFile goes through it, so it
    /// needs a live component.
    /// </summary>
    public static ADLocalLog Instance;
    /// <summary>
    /// Gate for AddLog and IsCanLog; it becomes true only after a probe file was created in Awake.
    /// </summary>
    public static bool isEnable = false;

    private static string basePath = string.Empty;
    private static string recordFilePath = string.Empty;
    /// <summary>
    /// Last day and hour written to the index, so the index file is rewritten only when they
    /// change; the empty string and -1 make the first flush record both.
    /// </summary>
    private string lastDay = string.Empty;
    private short lastHour = -1;

    public static string logUrl;


    /// <summary>
    /// Day file name ("yyyyMMdd") -&gt; hour -&gt; byte offset in that day file where the first
    /// batch of that hour starts; null until ReadLogRecord runs.
    /// </summary>
    Dictionary<string, Dictionary<short, int>> fileRecords;
    /// <summary>
    /// Static, so every AddLog call lands in this one buffer whichever component flushes it.
    /// </summary>
    private static List<string> caches = new List<string>();

    private float passtime;

    void Awake()
    {
        Instance = this;
        basePath = LuaFramework.Util.TempCachePath + "LogicLog/";
        recordFilePath = basePath + "AllLogFileRecord";
        if (!Directory.Exists(basePath))
        {
            Directory.CreateDirectory(basePath);
        }
        try
        {
            // Creating and deleting a throwaway "_t" file tests that the folder is writable before
            // anything is buffered.
            FileStream tfs = File.Create(recordFilePath + "_t");
            isEnable = tfs != null;
            tfs.Close();
            File.Delete(recordFilePath + "_t");
        }catch(Exception e)
        {
            Debug.LogError(e.ToString());
            isEnable = false;
            return;
        }

        if(isEnable)
            ReadLogRecord();
    }

    void OnDestroy()
    {
        ReleaseCacheLogs();
        Instance = null;
    }

    void Update()
    {
        passtime += Time.unscaledDeltaTime;
        // Unscaled time keeps flushing while the game's time scale is zero.
        if (passtime > 2)
        {
            ReleaseCacheLogs();
            passtime = 0;
        }
    }

    #region file struct methods

    /// <summary>
    /// A new day starts with an empty hour map and the index is saved right away.
    /// </summary>
    void AddDayRecord(string day)
    {
        if (!fileRecords.ContainsKey(day))
        {
            fileRecords.Add(day, new Dictionary<short, int>());
            SaveLogRecord();
        }
    }

    /// <summary>
    /// The day must already be in fileRecords, or the indexer throws. Only the first offset for an
    /// hour is kept, but the index is saved on every call.
    /// </summary>
    void AddHourRecord(string day, short hour, int pos)
    {
        if (!fileRecords[day].ContainsKey(hour))
        {
            fileRecords[day].Add(hour, pos);
        }
        SaveLogRecord();
    }

    /// <summary>
    /// Returns -1 when either the day or the hour is missing; callers treat -1 as "not indexed".
    /// </summary>
    int GetHourRecord(string day, short hour)
    {
        int tempret;
        Dictionary<short, int> retdic;
        if (fileRecords.TryGetValue(day, out retdic))
        {
            if (retdic.TryGetValue(hour, out tempret))
            {
                return tempret;
            }
        }
        return -1;
    }

    void ReadLogRecord()
    {
        if (File.Exists(recordFilePath))
        {
            // A file holding JSON null deserializes to null, which is replaced by an empty index.
            fileRecords = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<short, int>>>(File.ReadAllText(recordFilePath)) ?? new Dictionary<string, Dictionary<short, int>>();
        }
        else
        {
            fileRecords = new Dictionary<string, Dictionary<short, int>>();
        }
    }

    /// <summary>
    /// Rewrites the whole index: the old file is deleted so CreateNew cannot fail on an existing
    /// file.
    /// </summary>
    void SaveLogRecord()
    {
        if (File.Exists(recordFilePath))
        {
            File.Delete(recordFilePath);
        }
        FileStream fs = new FileStream(recordFilePath, FileMode.CreateNew);
        StreamWriter sw = new StreamWriter(fs);
        sw.Write(JsonConvert.SerializeObject(fileRecords));
        fs.Flush();
        sw.Flush();
        sw.Close();
        fs.Close();
    }
    #endregion

    void ReleaseCacheLogs()
    {
        // 减低写入方式，每次is日志的时候，先记录缓存，减低当前的卡顿程度
        if(caches.Count <= 0)
            return;

        // 每日一个，始终追加。
        System.DateTime dt = DateTime.Now;
        string fileDay = dt.ToString("yyyyMMdd");
        short hour = (short)dt.Hour;
        string time = dt.ToString("HH:mm:ss");

        // Append mode puts the stream at the end, so fs.Length below is the offset where this
        // batch will start. Example: a 1200-byte file at the first flush of hour 14 records 14 ->
        // 1200.
        FileStream fs = new FileStream(basePath + fileDay, FileMode.Append);
        // The day must be added before the hour, because AddHourRecord indexes
        // fileRecords[fileDay].
        if (fileDay != lastDay)
        {
            lastDay = fileDay;
            AddDayRecord(fileDay);            
        }

        if (hour != lastHour)
        {
            lastHour = hour;
            AddHourRecord(fileDay, hour, (int)fs.Length);
        }
        
        StreamWriter sw = new StreamWriter(fs);
        // One time line per batch, followed by the cached lines in the order they were added.
        sw.WriteLine(time);
        foreach(string tempstr in caches)
        {
            sw.WriteLine(tempstr);
        }
        caches.Clear();
        fs.Flush();
        sw.Flush();
        sw.Close();
        fs.Close();
    }

    /// <summary>
    /// Fills startPos and endPos with a byte range of the day file and returns false only when the
    /// start hour is not indexed. Example: at 14:05 with hours 13, 14 and 15 indexed, the start is
    /// hour 13's offset; temphour stays 14, so the end is hour 15's offset. At 14:55, temphour
    /// becomes 15, so the end is the first indexed hour after 15, or the file length if there is
    /// none.
    /// </summary>
    public bool GetTimeInterval(string filename, DateTime dt, ref int startPos, ref int endPos)
    {
        // 每次发送不再是15分钟，而是一个小时了
        // 策略：本小时大于10min -> []
        //      本小时10min内，上小时文件存在 -> [lasthour-thishour-min]
        //                    上小时文件不存在 ->[nexthour - nexthour +15]
        int h = dt.Hour;
        // In the first ten minutes of an hour the range reaches back to the previous hour if it
        // was indexed. At hour 0 this looks up hour -1, which is never stored, so h stays 0.
        if (dt.Minute <= 10)
        {
            int lastHour = GetHourRecord(filename, (short)(h - 1));
            if (lastHour != -1)
            {
                h--;
            }
        }
        startPos = GetHourRecord(filename, (short)h);
        if (startPos == -1)
        {
            Debug.LogWarning("GetTimeInterval error. not found hour=" + h);
            return false;
        }

        int temphour = dt.Hour;
        if (dt.Minute >= 50)
            temphour++;

        short tempNextHour = -1;
        Dictionary<short, int> hourRecord = null;
        if (fileRecords.TryGetValue(filename, out hourRecord))
        {
            foreach (KeyValuePair<short, int> kp in hourRecord)
            {
                // 获取禁止时间以后的第一个小时的数量
                if (kp.Key > temphour)
                {
                    // Keeps the smallest hour above temphour, because dictionary order is not
                    // sorted.
                    if (tempNextHour == -1 || tempNextHour > kp.Key)
                    {
                        tempNextHour = kp.Key;
                        endPos = kp.Value;
                    }
                }
            }

        }
        //没有下一时刻，取文件内容的结尾
        if (tempNextHour == -1)
        {
            // No later hour is indexed, so the range runs to the current end of the day file.
            endPos = GetFileLength(filename);
        }
        return true;
    }

    public static bool IsCanLog()
    {
        return isEnable;
    }

    /// <summary>
    /// Only buffers; the text reaches disk at the next ReleaseCacheLogs.
    /// </summary>
    public static void AddLog(string content)
    {
        if (!isEnable)
            return;
        caches.Add(content);
    }

    /// <summary>
    /// The path is relative to basePath, and the long length is cast to int.
    /// </summary>
    public static int GetFileLength(string file)
    {
        string filepath = basePath + file;
        FileInfo f = new FileInfo(filepath);
        return (int)f.Length;
    }

    /// <summary>
    /// Reads the whole file into memory and queues a multipart POST through a coroutine. True means
    /// the request was queued, not that the upload succeeded.
    /// </summary>
    public static bool SendFileToServer(string id, string url, string filepath, string fieldname = "txt")
    {
        if (!File.Exists(filepath))
        {
            return false;
        }
        string fileName = System.IO.Path.GetFileName(filepath);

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
    /// Sends the half-open byte range [start, end). Example: start 1200 and end 3400 read 2200
    /// bytes starting at offset 1200. It rejects a negative start, an empty or reversed range, and
    /// an end past the file length.
    /// </summary>
    public static bool SendFileSegmentToServer(string id, string url, string filepath, int start, int end, string fieldname = "txt")
    {
        if(end <= start || start < 0)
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
        }catch(System.Exception e){
            Logger.Error(e.ToString());
            return false;
        }finally {
            // Runs on the early return and on exceptions too, so the read handle is always
            // released.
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
    /// timestamp is in seconds since the Unix epoch. logUrl is a format string: {0} gets uid and
    /// {1} gets the day file name.
    /// </summary>
    public static void SendSegmentLogFile(string uid, int timestamp)
    {
        // The epoch is turned into local time so the day and hour match the local-time names that
        // ReleaseCacheLogs writes.
        System.DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        System.DateTime dt = dateTimeStart.AddSeconds(timestamp);
        string fileday = dt.ToString("yyyyMMdd");

        int indexstart = -1, indexend = -1;
        if (!Instance.GetTimeInterval(fileday, dt, ref indexstart, ref indexend))
        {
            Debug.LogError("SendSegmentLog Error, not found time=" + dt.ToString());
            return;
        }
        Debug.LogWarning(string.Format(logUrl, uid, fileday));
        bool sendret = SendFileSegmentToServer("SendLog", string.Format(logUrl, uid, fileday), basePath + fileday, indexstart, indexend, "txt");
        if (!sendret)
        {
            Debug.LogError("send log error. local error.");
        }
    }
}
