/*
 * Holds one stored reading row as a serializable object with an id, name, function, parameters,
 * results, status, a nullable timestamp and a comment. device_dt6650_record_custom keeps a list of
 * these, and each property is a plain get/set over its own private field.
 */
using System;

namespace EVDARIA.Meterbox.TableSheetLib.MBWin
{
    /// <summary>
    /// No constructor is declared, so the default public parameterless one applies and all fields
    /// start null, including datetime.
    /// </summary>
    [Serializable]
    public class device_dt6650_record_memory_data
    {
        private string _data_id;
        private string _data_name;
        private string _function;
        private string _parameters;
        private string _results;
        private string _status;
        private DateTime? _datetime;
        private string _comment;
        public string data_id
        {
            get { return _data_id; }
            set { _data_id = value; }
        }
        public string data_name
        {
            get { return _data_name; }
            set { _data_name = value; }
        }
        public string function
        {
            get { return _function; }
            set { _function = value; }
        }
        public string parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        public string results
        {
            get { return _results; }
            set { _results = value; }
        }
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        public DateTime? datetime
        {
            get { return _datetime; }
            set { _datetime = value; }
        }
        public string comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    }
}
