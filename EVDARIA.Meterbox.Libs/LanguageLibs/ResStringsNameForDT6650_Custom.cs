/*
 * Gives the string-resource keys names, so callers pass a constant rather than a literal to
 * GetLangString.thisLangString. That method returns the English text or, when the entry is
 * missing, the key unchanged. So a missing entry shows on screen as exactly this key text.
 */
namespace EVDARIA.Meterbox.LanguageLibs
{
    /// <summary>
    /// The keys of LangStrings.resx that the program names; each value is the key itself.
    /// </summary>
    public class ResStringsNameForDT6650_Custom
    {
        /// <summary>
        /// MainWindowA shows this on the connect button while no port is open, and puts it back on
        /// disconnect.
        /// </summary>
        public const string meter_connect = "meter_connect";
        /// <summary>
        /// Labels the main window button that opens WindowConnect, the port list dialog.
        /// </summary>
        public const string meter_Available_COM_Ports = "meter_Available_COM_Ports";
        public const string meter_connected = "meter_connected";
        /// <summary>
        /// Shown on the connect button while a port is open, since a click then disconnects.
        /// </summary>
        public const string meter_disconnected = "meter_disconnected";
        /// <summary>
        /// Labels the main window button that opens WindowMeterStorage.
        /// </summary>
        public const string meter_storage = "meter_storage";
        public const string meter_Full_Screen = "meter_Full_Screen";
        public const string meter_Normal = "meter_Normal";
        public const string meter_From = "meter_From";
        public const string meter_To = "meter_To";
        public const string tip_refresh = "tip_refresh";
        /// <summary>
        /// This and the next four keys label the first five rows of
        /// CommunityClass.excel_export_header_custom, in the order project, company, address,
        /// operator, serial number; the source row uses the literal key "datasource" instead.
        /// </summary>
        public const string meter_project_name = "meter_project_name";
        public const string meter_Operator = "meter_Operator";
        public const string meter_Company = "meter_Company";
        public const string meter_Address = "meter_Address";
        public const string meter_Serial_Number = "meter_Serial_Number";
        public const string meter_Data_List = "meter_Data_List";
        /// <summary>
        /// This and the next five keys are the column titles of CommunityClass.excel_export_header,
        /// in the order data name, function, parameters, result, date time, comments.
        /// </summary>
        public const string meter_Data_Name = "meter_Data_Name";
        public const string meter_Function = "meter_Function";
        public const string meter_Parameters = "meter_Parameters";
        public const string meter_Result = "meter_Result";
        public const string meter_Date_Time = "meter_Date_Time";
        public const string meter_Comments = "meter_Comments";
        /// <summary>
        /// This and the next two keys label the count, first time and last time rows of the custom
        /// export header.
        /// </summary>
        public const string meter_Samples = "meter_Samples";
        public const string meter_Start_Time = "meter_Start_Time";
        public const string meter_End_Time = "meter_End_Time";
        public const string meter_Record_Summary = "meter_Record_Summary";
        public const string meter_Export_Excelr = "meter_Export_Excelr";
        public const string meter_Print = "meter_Print";
        public const string string_save_to_local = "string_save_to_local";
        public const string string_searching_msg = "string_searching_msg";
        public const string NoSDMsg = "NoSDMsg";
        public const string string_not_save_data = "string_not_save_data";
        public const string string_not_data_export = "string_not_data_export";
        public const string string_save_successfully = "string_save_successfully";
        /// <summary>
        /// Its text holds {0}, the number of rows saved.
        /// </summary>
        public const string string_save_successfully_num_format = "string_save_successfully_num_format";
        public const string string_save_failed = "string_save_failed";
        public const string string_export_error = "string_export_error";
        public const string string_is_del_msg = "string_is_del_msg";
        public const string string_del_Successfully_msg = "string_del_Successfully_msg";
    }
}
