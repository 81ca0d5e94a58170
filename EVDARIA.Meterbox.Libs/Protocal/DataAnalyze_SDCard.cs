using System.Collections.Generic;
using System.Linq;

namespace EVDARIA.Meterbox.Protocal.MeterboxMIT.dt6650
{
    /// <summary>
    /// The meter's record lines, from the memory card or the serial port: seven fields separated
    /// by commas (data id, data name, function, parameters, result, status, time), where a '|'
    /// inside a field stands for a line break.
    /// </summary>
    public class DataAnalyze_SDCard
    {
        /// <summary>
        /// The card file, relative to the root of the removable drive.
        /// </summary>
        public const string PART_PATH_NAME = "DT6650/RECORD.CSV";

        /// <summary>
        /// The fields of one line; a record line gives exactly seven. A trailing line break, as a
        /// serial line may carry, is not part of the last field.
        /// </summary>
        public List<string> ayDataFromLine(string line)
        {
            return line.TrimEnd('\r', '\n').Split(',').ToList();
        }

        /// <summary>
        /// Each '|' becomes a line break "\r\n".
        /// </summary>
        public string ayDataCharToLines(string text)
        {
            return text.Replace("|", "\r\n");
        }

        /// <summary>
        /// Line breaks become '|' again, so a field stays on one line in an export. A comment the
        /// user never edited is null and stays null.
        /// </summary>
        public string ayDataCharFromReturn(string text)
        {
            return text?.Replace("\r\n", "|").Replace("\n", "|");
        }
    }
}
