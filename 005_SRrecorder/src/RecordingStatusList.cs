/*
 * Root object of the JSON status file, holding the list of recorder entries.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace SRrecorder
{
  public class RecordingStatusList
  {
    [DataMember]
    public List<RecordingStatus> items { get; set; }
  }
}
