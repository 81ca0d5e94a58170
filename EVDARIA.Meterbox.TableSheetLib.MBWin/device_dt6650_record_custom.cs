/*
 * Holds the text of one custom report as a serializable mutable object: six header_ properties,
 * ten *_value properties, ten plain-named properties on the same topics, an image Uri, and a list
 * of device_dt6650_record_memory_data rows. Every property is a plain get/set over its own private
 * field, with no validation, conversion or change notification. After construction every string
 * field and the Uri are null, and the only non-null state is the empty row list. Callers fill the
 * properties and add rows to cus_memory_data, and readers may use either cus_memory_data or
 * cusMemory_data because both reach the same list.
 */
using System;
using System.Collections.Generic;

namespace EVDARIA.Meterbox.TableSheetLib.MBWin
{
    /// <summary>
    /// Runtime serialization writes every private field by name, including the list and the Uri, so
    /// renaming a field changes the serialized form. The row type is itself marked serializable,
    /// which serializing the list requires.
    /// </summary>
    [Serializable]
    public class device_dt6650_record_custom
    {
        /// <summary>
        /// The header_ properties map to fields with different names; for example, header_result
        /// reads results and header_comments reads comment, so search by field name when tracing a
        /// value.
        /// </summary>
        private string data_name;
        private string function;
        private string parameters;
        private string results;
        private string date_time;
        private string comment;

        private string project_name_data;
        private string company_name_data;
        private string test_address_data;
        private string operator_name_data;
        private string operator_serialnumber_data;
        private string print_time_data;
        private string start_time_data;
        private string end_time_data;
        private string data_source_data;
        private string data_number_data;

        private string _project_name;
        private string _company_name;
        private string _test_address;
        private string _operator_name;
        private string _operator_serialnumber;
        private string _print_time;
        private string _start_time;
        private string _end_time;
        private string _data_source;
        private string _data_number;
        private Uri _image_source;

        public string header_data_name { get => data_name; set => data_name = value; }
        public string header_function { get => function; set => function = value; }
        public string header_parameters { get => parameters; set => parameters = value; }
        public string header_result { get => results; set => results = value; }
        public string header_date_time { get => date_time; set => date_time = value; }
        public string header_comments { get => comment; set => comment = value; }
        public string project_name_value { get => project_name_data; set => project_name_data = value; }
        public string company_name_value { get => company_name_data; set => company_name_data = value; }
        public string test_address_value { get => test_address_data; set => test_address_data = value; }
        public string operator_name_value { get => operator_name_data; set => operator_name_data = value; }
        public string operator_serialnumber_value { get => operator_serialnumber_data; set => operator_serialnumber_data = value; }
        public string print_time_value { get => print_time_data; set => print_time_data = value; }
        public string start_time_value { get => start_time_data; set => start_time_data = value; }
        public string end_time_value { get => end_time_data; set => end_time_data = value; }
        public string data_source_value { get => data_source_data; set => data_source_data = value; }
        public string data_number_value { get => data_number_data; set => data_number_data = value; }
        public string project_name { get => _project_name; set => _project_name = value; }
        public string company_name { get => _company_name; set => _company_name = value; }
        public string test_address { get => _test_address; set => _test_address = value; }
        public string operator_name { get => _operator_name; set => _operator_name = value; }
        public string operator_serialnumber { get => _operator_serialnumber; set => _operator_serialnumber = value; }
        public string print_time { get => _print_time; set => _print_time = value; }
        public string start_time { get => _start_time; set => _start_time = value; }
        public string end_time { get => _end_time; set => _end_time = value; }
        public string data_source { get => _data_source; set => _data_source = value; }
        public string data_number { get => _data_number; set => _data_number = value; }
        public Uri image_source { get => _image_source; set => _image_source = value; }
        /// <summary>
        /// This get-only alias returns the current cus_memory_data reference. Rows added through
        /// either name appear under both, and if the public field is reassigned, this property
        /// follows the new list, null included.
        /// </summary>
        public List<device_dt6650_record_memory_data> cusMemory_data
        {
            get
            {
                return cus_memory_data;
            }
        }

        /// <summary>
        /// The list is created empty with each instance, so a freshly built object enumerates zero
        /// rows rather than throwing. The field is public and writable, so it can still be replaced
        /// or set to null.
        /// </summary>
        public List<device_dt6650_record_memory_data> cus_memory_data = new List<device_dt6650_record_memory_data>();

        public device_dt6650_record_custom() { }
    }
}
