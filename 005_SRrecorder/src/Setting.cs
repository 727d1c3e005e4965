/*
 * Holds the plugin's recording options. The constructor loads them from SRrecorder.json in the
 * host's application-data folder, and saveSettings writes the whole object back over that file.
 * Loading falls back to built-in defaults when the file is missing, fails to parse, or parses to
 * null. Errors in either direction are only written to the console. SettingClass_Recording is the
 * serialized shape, and RecMovie reads its fields through the public setting field.
 */
using valrodexPlugin2;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace SRrecorder
{
  public class Setting
  {
    public Setting.SettingClass_Recording setting;
    private IPluginHost _host;
    private const string SETTING_FILE_NAME = "SRrecorder.json";

    public Setting(IPluginHost host)
    {
      this._host = host;
      this.loadSettings();
    }

    private void loadSettings()
    {
      string path = Path.Combine(this._host.ApplicationDataFolder, SETTING_FILE_NAME);
      if (File.Exists(path))
      {
        try
        {
          string json = File.ReadAllText(path);
          DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof (Setting.SettingClass_Recording));
          using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json), false))
            this.setting = jsonSerializer.ReadObject(stream) as Setting.SettingClass_Recording;
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.Message);
        }
      }
      // A file that parses keeps its own values. Members it lacks keep their type defaults (null
      // or false), not the templates below.
      if (this.setting != null)
        return;
      // Defaults set only the argument and file-name templates. recExefilename and recOUTPATH stay
      // null, which RecMovie's IsNullOrWhiteSpace checks treat as a bare ffmpeg.exe and the
      // working directory.
      this.setting = new Setting.SettingClass_Recording();
      this.setting.recParam = "-i \"$URL$\" -vcodec copy -acodec copy -absf aac_adtstoasc \"$OUTDIR$\\$OUTFILE$.mp4\"";
      this.setting.recOUTFILE = "(開始時間)_(live_id)_(room_name)";
      this.setting.frmLocation = Point.Empty;
      this.setting.frmSize = Size.Empty;
      this.setting.NoexcludeHoshi = false;
    }

    /// <summary>
    /// Failures are only logged, so the caller cannot tell whether the file was written.
    /// </summary>
    public void saveSettings()
    {
      string path = Path.Combine(this._host.ApplicationDataFolder, SETTING_FILE_NAME);
      try
      {
        DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof (Setting.SettingClass_Recording));
        using (MemoryStream stream = new MemoryStream())
        {
          jsonSerializer.WriteObject(stream, this.setting);
          File.WriteAllText(path, Encoding.UTF8.GetString(stream.ToArray()), Encoding.UTF8);
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
    }

    [DataContract]
    public class SettingClass_Recording
    {
      [DataMember]
      public bool recEnable { get; set; }

      [DataMember]
      public string recExefilename { get; set; }

      [DataMember]
      public string recParam { get; set; }

      [DataMember]
      public string recOUTPATH { get; set; }

      [DataMember]
      public string recOUTFILE { get; set; }

      [DataMember]
      public Point frmLocation { get; set; }

      [DataMember]
      public Size frmSize { get; set; }

      [DataMember]
      public bool NoexcludeHoshi { get; set; }
    }
  }
}
