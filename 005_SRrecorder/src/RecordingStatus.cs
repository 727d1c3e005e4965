/*
 * One status-file entry, linking a broadcast's live id and start time to its recorder's process
 * id.
 */
using System.Runtime.Serialization;

namespace SRrecorder
{
  [DataContract]
  public class RecordingStatus
  {
    [DataMember]
    public string liverid { get; set; }

    [DataMember]
    public string liveid { get; set; }

    [DataMember]
    public int starttime { get; set; }

    [DataMember]
    public int processid { get; set; }
  }
}
