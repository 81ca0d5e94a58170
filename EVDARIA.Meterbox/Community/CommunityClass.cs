/*
 * Holds constants shared across windows: time formats, the main window's name, data-source labels,
 * panel states and SQL where-fragments, plus static fields that remember the selected history
 * record. Each instance builds two localized CSV header templates through GetLangString when it is
 * constructed. An instance also offers message boxes wrapping WindowMessageBox, with one button
 * for notices or two for a yes/no question. getMainWindow finds the main window by scanning the
 * open windows for the name MainWindowA gives itself.
 */
using System;
using System.Windows;
using EVDARIA.Meterbox.ControlsBox.Controls.Windows;
using EVDARIA.Meterbox.LanguageLibs;

namespace EVDARIA.Meterbox
{
    public class CommunityClass
    {
        public const string mdyearhms = "MM/dd/yyyy HH:mm:ss";
        public const string yearmdhms = "yyyyMMddHHmmss";
        /// <summary>
        /// The text form of times in the database; the where-strings compare times as this text.
        /// </summary>
        public const string time_default_format = "yyyy-MM-dd HH:mm:ss";
        public const string time_format_sdcord = "yyyy-MM-dd HH:mm:ss";
        public const string time_print_format = "MM/dd/yyyy HH:mm:ss";
        public const string time_dmyear = "MM/dd/yyyy";
        public const string time_hms = "HH:mm:ss";

        public const string applicationWindowName = "mainWindowA";

        /// <summary>
        /// from_source of card data and of live data.
        /// </summary>
        public const string memStorage = "Meter Storage";
        public const string real_time_flagString = "Real Time";

        /// <summary>
        /// Values for Page_Measure_Detaile.CurrentPanel: MainWindowA picks STATUS_REAL_TIME as live
        /// rows arrive, and Page_Main.Flag picks STATUS_HISTORY when it loads a history record.
        /// </summary>
        public const int STATUS_REAL_TIME = 0;
        public const int STATUS_HISTORY = 1;
        /// <summary>
        /// Assigned to Page_Main.Flag, it makes the page load the readings of the selected history
        /// record.
        /// </summary>
        public const int FLAG_IS_CLICK_HISTORY_LIST_ITEM = 1;

        /// <summary>
        /// Formatted with the first and last time as time_default_format text. BETWEEN includes
        /// both ends and compares as text, which orders like the times because the format is
        /// fixed-width and year-first. The leading space lets it follow other SQL.
        /// </summary>
        public const string SQL_SELECT_record_time_BETWEEN = " record_time BETWEEN '{0}' AND '{1}'";
        /// <summary>
        /// The sessions that cover one time.
        /// </summary>
        public const string SQL_SELECT_start_end_time_AND = " start_time <= '{0}' AND end_time >= '{1}'";

        // The selected history record.
        public static string CurrentRecodeDataProject_Id;
        public static string CurrentRecodeDataProject_Name;
        /// <summary>
        /// start_time_string and end_time_string must hold database time text before Page_Main.Flag
        /// is set, because Flag formats them into the BETWEEN query.
        /// </summary>
        public static string start_time_string;
        public static string end_time_string;
        public static string CurrentRecode_Source_Mode;

        /// <summary>
        /// Placeholders in the callers' order: project, company, address, operator, serial number,
        /// source, count, first time, last time.
        /// </summary>
        public string excel_export_header_custom =
            GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_project_name) + ",{0}\r\n"
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Company) + ",{1}\r\n"
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Address) + ",{2}\r\n"
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Operator) + ",{3}\r\n"
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Serial_Number) + ",{4}\r\n"
          + GetLangString.thisLangString("datasource") + ",{5}\r\n"
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Samples) + ",{6}\r\n"
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Start_Time) + ",{7}\r\n"
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_End_Time) + ",{8}\r\n\r\n";

        /// <summary>
        /// The column-title row of an export, one title per record field, ending in a line break;
        /// unlike the custom header it has no placeholders.
        /// </summary>
        public string excel_export_header =
            GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Data_Name) + ","
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Function) + ","
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Parameters) + ","
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Result) + ","
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Date_Time) + ","
          + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Comments) + "\r\n";

        /// <summary>
        /// Midnight at the start of dt's day; the Kind of dt is kept.
        /// </summary>
        public static DateTime getNewDate00(DateTime dt)
        {
            return dt.Date;
        }

        public void getShowMssageBox(string title, string text, Window owner)
        {
            // One-button box; whatever the user does, the result is dropped.
            showMessageBox(1, title, text, owner);
        }

        /// <summary>
        /// True when the user chose Yes.
        /// </summary>
        public bool getReturnShowMessageBox(string title, string text, Window owner)
        {
            return showMessageBox(2, title, text, owner);
        }

        private bool showMessageBox(int buttonNumber, string title, string text, Window owner)
        {
            WindowMessageBox box = new WindowMessageBox(buttonNumber);
            box.WindowHeader = title;
            box.MainContext = text;
            box.Owner = owner;
            // buttonNumber goes to WindowMessageBox as is; ShowDialog returns a nullable bool, so
            // a box closed without a result counts as false.
            return box.ShowDialog() == true;
        }

        /// <summary>
        /// Must run on the UI thread, as Application.Windows requires; returns null when no open
        /// window carries the name, as before MainWindowA has set its Name.
        /// </summary>
        public static Window getMainWindow()
        {
            foreach (Window item in Application.Current.Windows)
            {
                if (item.Name == applicationWindowName)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
