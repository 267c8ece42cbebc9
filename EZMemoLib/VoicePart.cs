/*
 * Plain data holders: VoicePart names an audio file and mark with an optional time range, and
 * PlayFlow a named, marked flow.
 */
using System;

namespace EZMemoLib
{
    public class VoicePart
    {

        public string FilePath { get; set; }
        public string FileMark { get; set; }

        public bool IsPart { get; set; }
        public TimeSpan PartStart { get; set; }
        public TimeSpan PartEnd { get; set; }

 
    }

    public class PlayFlow
    {
        public string FlowName { get; set; }
        public string FlowMark { get; set; }

    }

}
