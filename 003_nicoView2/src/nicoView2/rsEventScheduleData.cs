/*
 * Defines plain data types for an event schedule that is stored through DataContract
 * serialization, plus an event argument that carries a browser name. EventScheduler holds one
 * round-time string and a list of EventScheduler_Schedule entries, each with its own times, repeat
 * settings and flags.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System;

namespace nicoView2
{
    /// <summary>
    /// Keeps the name passed at construction in a private field that has no accessor in this class.
    /// </summary>
    public class browserEventArg : EventArgs
    {
        private string browserName;
        public browserEventArg(string name)
        {
            browserName = name;
        }
    }

    /// <summary>
    /// Only members marked DataMember are written and read by the serializer.
    /// </summary>
    [DataContract]
    public class EventScheduler
    {
        [DataMember]
        public string RoundTime { get; set; }
        [DataMember]
        public List<EventScheduler_Schedule> EventSchedule { get; set; }
    }

    [DataContract]
    public class EventScheduler_Schedule
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes, so these seven
        /// false flags and this repeat string apply only to objects built in code.
        /// </summary>
        public EventScheduler_Schedule()
        {
            this.repeat_weeks = new List<bool>() { false, false, false, false, false, false, false};
            this.repeat = "1回";
        }
        /// <summary>
        /// Keeps the caller's repeat_weeks list itself rather than a copy. BaseExecuteTime starts
        /// empty and warning stays false.
        /// </summary>
        public EventScheduler_Schedule(DateTime startTime, DateTime dummyStarDispose, string roundTime, string repeat, List<bool> repeat_weeks, DateTime endTime)
        {
            this.StartTime = startTime;
            this.DummyStarDispose = dummyStarDispose;
            this.RoundTime = roundTime;
            this.repeat = repeat;
            this.repeat_weeks = repeat_weeks;
            this.BaseExecuteTime = "";
            this.EndTime = endTime;
        }
        [DataMember]
        public DateTime StartTime { get; set; }
        [DataMember]
        public DateTime DummyStarDispose { get; set; }
        [DataMember]
        public string RoundTime { get; set; }
        [DataMember]
        public string repeat { get; set; }
        [DataMember]
        public List<bool> repeat_weeks { get; set; }
        [DataMember]
        public bool warning { get; set; }
        [DataMember]
        public string BaseExecuteTime { get; set; }
        [DataMember]
        public DateTime EndTime { get; set; }
    }
}
