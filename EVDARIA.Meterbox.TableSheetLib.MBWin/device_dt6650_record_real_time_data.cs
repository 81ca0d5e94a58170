/*
 * Holds a snapshot of an instrument's two display readings as a serializable object: a port name,
 * plus a text value and a unit for each display. Every property is a plain get/set over its own
 * private field.
 */
using System;

namespace EVDARIA.Meterbox.TableSheetLib.MBWin
{
    /// <summary>
    /// Dt6650对应仪器实时数据BO
    /// </summary>
    [Serializable]
    public class device_dt6650_record_real_time_data
    {
        private string _com_name;
        /// <summary>
        /// 主显示屏
        /// </summary>
        private string _value1;
        /// <summary>
        /// 副显示屏
        /// </summary>
        private string _value2;
        /// <summary>
        /// Values and units are separate strings, so nothing here parses a number or converts a
        /// unit; value1 pairs with unit1, and value2 with unit2.
        /// </summary>
        private string _unit1;
        private string _unit2;
        public device_dt6650_record_real_time_data() { }
        /// <summary>
        /// 串口名
        /// </summary>
        public string com_name
        {
            get { return _com_name; }
            set { _com_name = value; }
        }
        /// <summary>
        /// 主显示屏数据
        /// </summary>
        public string value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }
        /// <summary>
        /// 副显示屏数据
        /// </summary>
        public string value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }
        public string unit1
        {
            get { return _unit1; }
            set { _unit1 = value; }
        }
        public string unit2
        {
            get { return _unit2; }
            set { _unit2 = value; }
        }
    }
}
