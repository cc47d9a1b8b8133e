/*
 * Holds a start and finish time that can be written to a binary stream, read back from it, and
 * printed as text. ReadFrom must read in the order WriteTo writes, Start then Finish; nothing
 * checks that Start comes before Finish.
 */
using System;
using System.IO;
using System.Text;
using BRITEVEX.Core.Serialization;

namespace BRITEVEX.Core
{
    public class DateTimePeriod : IBinaryData
    {
        public DateTimePeriod()
        {
            // An unset period has both ends at DateTime.MinValue.
            Start = DateTime.MinValue;
            Finish = DateTime.MinValue;
        }

        public DateTimePeriod(DateTime start, DateTime finish)
        {
            Start = start;
            Finish = finish;
        }

        public void ReadFrom(BinaryReader reader)
        {
            Start = BinaryReaderExt.ReadDateTime(reader);
            Finish = BinaryReaderExt.ReadDateTime(reader);
        }

        public void WriteTo(BinaryWriter writer)
        {
            BinaryWriterExt.Write(writer, Start);
            BinaryWriterExt.Write(writer, Finish);
        }

        public StringBuilder ToString(StringBuilder sb)
        {
            // Uses DateTime.ToString(), so the text follows the current culture.
            sb.Append("Start = ").AppendLine(Start.ToString());
            sb.Append("Finish = ").AppendLine(Finish.ToString());
            return sb;
        }

        [SerializeField("")]
        public DateTime Start { get; private set; }

        [SerializeField("")]
        public DateTime Finish { get; private set; }
    }
}
