/*
 * Launches one external recorder process per broadcast, using the templates in Setting. Each
 * launch is recorded twice: in an in-memory RecProcess list, and in a JSON status file in the
 * host's application-data folder that maps live id and start time to process id. StartRecording
 * refuses a broadcast that is already tracked and not ended, or whose stored process id belongs to
 * a running process; otherwise it builds the command line, starts the process, hooks Exited and
 * writes the status entry. P_Exited marks the entry ended, then either schedules a restart or
 * removes the process's status entry. Both methods are synchronized on the instance.
 */
using valrodexPlugin2;
using GartaRex;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

namespace SRrecorder
{
  internal class RecMovie
  {
    /// <summary>
    /// Entries are only ever added. A finished recorder stays in the list with IsEnded set, and
    /// that flag is what makes checkEqual and P_Exited skip it.
    /// </summary>
    private List<RecProcess> _recprocessList;
    private const string STATUS_FILE_NAME = "rec_status";
    private Setting setting;
    private IPluginHost _host;

    public RecMovie(Setting setting, IPluginHost host)
    {
      this.setting = setting;
      this._host = host;
      this._recprocessList = new List<RecProcess>();
    }

    /// <summary>
    /// Starts one ffmpeg recorder per broadcast and returns true only after a successful launch.
    /// Returns false when a recorder with the same start_time and liveid is tracked and not ended,
    /// or when the status file holds a process id that is still running, or when Process.Start
    /// throws. Synchronized with P_Exited, which runs on a thread-pool thread, over _recprocessList.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool StartRecording(string url, broadcast cast)
    {
      foreach (RecProcess recprocess in this._recprocessList)
      {
        if (recprocess.checkEqual(cast))
        {
          Console.WriteLine("すでに起動中 {0}", cast.Coid);
          return false;
        }
      }
      // Gets -1 when the status file is missing, unreadable, or has no entry for this live id and
      // start time. No process has id -1, so in that case the scan below finds nothing.
      int recordingStat = this.getRecordingStat(cast.start_time, cast.liveid, cast.Coid);
      foreach (Process process in Process.GetProcesses())
      {
        if (process.Id == recordingStat)
        {
          Console.WriteLine("すでに起動中 {0}", cast.Coid);
          return false;
        }
      }
      string processCommand = "ffmpeg.exe";
      string OUTDIR;
      // With no output folder, OUTDIR stays empty and "$OUTDIR$\" is stripped from the template.
      // The file then lands in the working directory, which is also where the part count below
      // looks.
      if (string.IsNullOrWhiteSpace(this.setting.setting.recOUTPATH))
      {
        OUTDIR = "";
      }
      else
      {
        OUTDIR = this.ReplaceInfo(cast, this.setting.setting.recOUTPATH);
        if (!Directory.Exists(OUTDIR))
          Directory.CreateDirectory(OUTDIR);
      }
      string paramWithOutdir;
      if (string.IsNullOrWhiteSpace(this.setting.setting.recOUTPATH))
      {
        paramWithOutdir = this.setting.setting.recParam.Replace("$OUTDIR$\\", "");
      }
      else
      {
        paramWithOutdir = this.setting.setting.recParam.Replace("$OUTDIR$", OUTDIR);
      }
      // The setting names a folder: "C:\tools" becomes "C:\tools\ffmpeg.exe". An empty setting
      // leaves the bare file name.
      if (!string.IsNullOrWhiteSpace(this.setting.setting.recExefilename))
        processCommand = this.setting.setting.recExefilename + "\\" + processCommand;
      string outfileBase;
      if (string.IsNullOrWhiteSpace(this.setting.setting.recOUTFILE))
      {
        outfileBase = string.Format("out{0}", DateTime.Now.ToString("yyyyMMddHHmmss"));
      }
      else
      {
        outfileBase = this.ReplaceInfo(cast, this.setting.setting.recOUTFILE);
      }
      // Part numbers start at 1 and grow by one for each existing file matching the base name plus
      // "????.*". With base "X" and files X0001.mp4 and X0002.mp4 present, partNumber is 3 and
      // OUTFILE is "X0003". A restarted recording therefore gets a new name.
      int partNumber = 1;
      foreach (string file in Directory.GetFiles(string.IsNullOrEmpty(OUTDIR) ? "." : OUTDIR, outfileBase + "????.*"))
        ++partNumber;
      string OUTFILE = string.Format("{0}{1:0000}", outfileBase, partNumber);
      // Placeholders are filled in order: $OUTDIR$, then $URL$, then $OUTFILE$. The URL is
      // percent-encoded so that a quote or space in it stays inside the quoted -i argument.
      string paramWithUrl = paramWithOutdir.Replace("$URL$", RecMovie.EncodeUrlArgument(url));
      string arguments = paramWithUrl.Replace("$OUTFILE$", OUTFILE);
      // Only the launch and the bookkeeping are inside this try. Exceptions from the Directory
      // calls above reach the caller instead of returning false.
      try
      {
        Console.WriteLine(arguments);
        Process process = Process.Start(new ProcessStartInfo()
        {
          FileName = processCommand,
          Arguments = arguments,
          ErrorDialog = true
        });
        // Without EnableRaisingEvents the Exited handler never runs, so neither the restart nor
        // the status cleanup in P_Exited would happen.
        process.EnableRaisingEvents = true;
        process.Exited += new EventHandler(this.P_Exited);
        this._recprocessList.Add(new RecProcess(cast.start_time, cast.liveid, process, cast, url));
        RecMovie.SetWindowText(process.MainWindowHandle, cast.title);
        this.writeRecordingStat(cast.start_time, cast.liveid, process.Id, cast.Coid);
        return true;
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
      return false;
    }

    [DllImport("user32.dll", EntryPoint = "SetWindowText")]
    private static extern bool SetWindowText(IntPtr hWnd, string lpString);

    /// <summary>
    /// Copies the URL, replacing each double quote, backslash, whitespace or control character with
    /// the percent-encoded bytes of its UTF-8 form: "a b" becomes "a%20b" and a tab becomes "%09".
    /// Other characters, including non-ASCII letters, are kept. Null or empty input is returned
    /// unchanged.
    /// </summary>
    private static string EncodeUrlArgument(string url)
    {
      if (string.IsNullOrEmpty(url))
        return url;
      StringBuilder sb = new StringBuilder(url.Length);
      foreach (char c in url)
      {
        if (c == '"' || c == '\\' || char.IsWhiteSpace(c) || char.IsControl(c))
        {
          foreach (byte b in Encoding.UTF8.GetBytes(c.ToString()))
            sb.AppendFormat("%{0:X2}", b);
        }
        else
          sb.Append(c);
      }
      return sb.ToString();
    }

    /// <summary>
    /// Returns the process id of the first status entry whose liveid and starttime both match. Any
    /// read or parse error, including a file whose items list is null, is logged and gives -1, the
    /// same as a missing file.
    /// </summary>
    public int getRecordingStat(int start_time, string liveid, string liverid)
    {
      string path = Path.Combine(this._host.ApplicationDataFolder, STATUS_FILE_NAME);
      if (File.Exists(path))
      {
        try
        {
          string json = File.ReadAllText(path);
          DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof (RecordingStatusList));
          using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json), false))
          {
            RecordingStatusList recordingStatusList = jsonSerializer.ReadObject(stream) as RecordingStatusList;
            foreach (RecordingStatus recordingStatus in recordingStatusList.items)
            {
              if (recordingStatus.liveid == liveid && recordingStatus.starttime == start_time)
                return recordingStatus.processid;
            }
          }
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.Message);
        }
      }
      return -1;
    }

    /// <summary>
    /// Rewrites the whole status file. An existing entry is kept when its liveid differs from
    /// Pliveid, or, when Pliverid is empty, when its processid differs from Pprocessid. A read failure
    /// starts from an empty list.
    /// </summary>
    public void writeRecordingStat(
      int Pstart_time,
      string Pliveid,
      int Pprocessid,
      string Pliverid)
    {
      RecordingStatusList newStatusList = new RecordingStatusList();
      newStatusList.items = new List<RecordingStatus>();
      string path = Path.Combine(this._host.ApplicationDataFolder, STATUS_FILE_NAME);
      if (File.Exists(path))
      {
        try
        {
          string json = File.ReadAllText(path);
          DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof (RecordingStatusList));
          using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json), false))
          {
            RecordingStatusList storedStatusList = jsonSerializer.ReadObject(stream) as RecordingStatusList;
            foreach (RecordingStatus recordingStatus in storedStatusList.items)
            {
              // An empty Pliverid is the removal mode that P_Exited uses. For example, entries
              // {liveid A, pid 10} and {B, 20} called with (0, "", 10, "") keep only B, and
              // nothing is added because Pliveid is empty. A non-empty Pliverid instead drops any
              // older entry with the same liveid, so the entry added below replaces it.
              if (Pliverid == "" ? recordingStatus.processid != Pprocessid : recordingStatus.liveid != Pliveid)
                newStatusList.items.Add(recordingStatus);
            }
          }
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.Message);
        }
      }
      if (Pliveid != "")
        newStatusList.items.Add(new RecordingStatus()
        {
          starttime = Pstart_time,
          liveid = Pliveid,
          processid = Pprocessid,
          liverid = Pliverid
        });
      try
      {
        DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof (RecordingStatusList));
        using (MemoryStream stream = new MemoryStream())
        {
          jsonSerializer.WriteObject(stream, newStatusList);
          File.WriteAllText(path, Encoding.UTF8.GetString(stream.ToArray()), Encoding.UTF8);
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Expands template placeholders from the broadcast. (開始時間) becomes the start time as
    /// yyyyMMddHHmmss, (live_id) the live id, and (room_name) the trimmed title with invalid
    /// file-name characters turned into '_'. The date tokens become their parts, with month and day
    /// names in the current culture. A null broadcast gives an empty string.
    /// </summary>
    public string ReplaceInfo(broadcast cast, string pattern)
    {
      if (cast == null)
        return string.Empty;
      DateTime dateTime = Utility.UnixTimeToDateTime(cast.start_time);
      return pattern.Replace("(開始時間)", dateTime.ToString("yyyyMMddHHmmss")).Replace("(live_id)", cast.liveid.ToString()).Replace("(room_name)", this.ReplaceInvalidFileChar(cast.title.Trim(), '_')).Replace("(yyyy)", dateTime.ToString("yyyy")).Replace("(yy)", dateTime.ToString("yy")).Replace("(mm)", dateTime.ToString("MM")).Replace("(mmmm)", dateTime.ToString("MMMM")).Replace("(dd)", dateTime.ToString("dd")).Replace("(dddd)", dateTime.ToString("dddd"));
    }

    /// <summary>
    /// Path separators count as invalid file-name characters, so a title such as "A/B" becomes
    /// "A_B" and cannot add subfolders.
    /// </summary>
    private string ReplaceInvalidFileChar(string strOrg, char chrReplace = '_')
    {
      char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
      string result = strOrg;
      foreach (char oldChar in invalidFileNameChars)
        result = result.Replace(oldChar, chrReplace);
      return result;
    }

    /// <summary>
    /// IsEnded is set before anything else, so a repeated event for the same process is ignored and
    /// checkEqual no longer blocks a new start. A nonzero exit code without SetDisconnect, before the
    /// live's end, restarts recording with the same URL after a pause (unless disconnected by then).
    /// Any other exit updates the status file.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    private void P_Exited(object sender, EventArgs e)
    {
      Process process = (Process) sender;
      Console.WriteLine("終了しました {0} code={1}", process.Id, process.ExitCode);
      foreach (RecProcess recprocess in this._recprocessList)
      {
        if (recprocess.process.Id == process.Id && !recprocess.IsEnded)
        {
          Console.WriteLine("録画プロセス code={0} disconnect={1}", process.ExitCode, recprocess.cast.SetDisconnect);
          recprocess.IsEnded = true;
          // When the delayed restart runs, the status entry still holds this exited process id.
          // StartRecording's running-process check therefore no longer sees this recorder, and its
          // own write replaces the entry by liveid.
          if (process.ExitCode != 0 && !recprocess.cast.SetDisconnect && recprocess.cast.ended_time == 0)
          {
            // The pause keeps a recorder that fails at once (an unreachable stream) from being respawned in a tight loop.
            Task.Delay(5000).ContinueWith(t => { if (recprocess.cast.SetDisconnect) this.writeRecordingStat(0, "", process.Id, ""); else this.StartRecording(recprocess.url, recprocess.cast); });
            break;
          }
          // Removal mode: an empty liveid and liverid drop the entry with this process id and add
          // none.
          this.writeRecordingStat(0, "", process.Id, "");
          break;
        }
      }
    }
  }

  /// <summary>
  /// In-memory record of one launched recorder, holding the URL and broadcast that P_Exited needs
  /// to restart it.
  /// </summary>
  public class RecProcess
  {
    public int start_time;
    public string liveid;
    public broadcast cast;
    public string url;
    public bool IsEnded;
    public Process process;

    public RecProcess(int start_time, string liveid, Process process, broadcast cast, string URL)
    {
      this.start_time = start_time;
      this.liveid = liveid;
      this.process = process;
      this.cast = cast;
      this.IsEnded = false;
      url = URL;
    }

    /// <summary>
    /// True while this recorder runs for the same start time and live id. Once IsEnded is set, it
    /// never matches again.
    /// </summary>
    public bool checkEqual(broadcast cast)
    {
      return this.start_time == cast.start_time && this.liveid == cast.liveid && !this.IsEnded;
    }
  }
}
