/*
 * Carries one recorded measurement row as a serializable bag of get/set properties over private
 * fields. It pairs project, company, operator and source details with the row's name, location,
 * function, parameters, limits, result, status, remark and two timestamps. No member computes,
 * validates or refers to another; each property only stores what a caller assigns.
 */
using System;
namespace EVDARIA.Meterbox.TableSheetLib.MBWin
{
    /// <summary>
    /// Runtime serialization stores the private fields by name, so renaming one changes the
    /// serialized form even though the public property names stay the same.
    /// </summary>
    [Serializable]
    public class device_dt6650_record_data
    {
        /// <summary>
        /// This is a value-type key: a new instance reads 0 here, not null, so this property alone
        /// cannot tell 0 apart from never assigned.
        /// </summary>
        private int _sys_id;
        private string _project_id;
        private string _project_name;
        private string _company_name;
        /// <summary>
        /// 操作员
        /// </summary>
        private string _operator_name;
        private string _from_source;
        /// <summary>
        /// Both record_time and datetime are nullable, so they stay null until assigned and readers
        /// must handle HasValue being false.
        /// </summary>
        private DateTime? _record_time;
        /// <summary>
        /// 保存模式:0>>连续记录；1>>手动记录
        /// </summary>
        private int _record_mode;
        private string _data_id;
        /// <summary>
        /// 数据名称(对应自定义表格列头中的“数据名称”)
        /// </summary>
        private string _data_name;
        private string _location;
        private string _function;
        /// <summary>
        /// 数据结果(对应自定义表格列头中的“结果”)
        /// </summary>
        private string _result_value;
        private string _parameters;
        private string _limits;
        /// <summary>
        ///日期/时间(对应自定义表格列头中的“日期/时间”)
        /// </summary>
        private DateTime? _datetime;
        private string _status;
        /// <summary>
        /// 备注(对应自定义表格列头中的“备注”)
        /// </summary>
        private string _remark;
        public device_dt6650_record_data() { }
        public int sys_id
        {
            get { return _sys_id; }
            set { _sys_id = value; }
        }
        public string project_id
        {
            get { return _project_id; }
            set { _project_id = value; }
        }
        public string project_name
        {
            get { return _project_name; }
            set { _project_name = value; }
        }
        public string company_name
        {
            get { return _company_name; }
            set { _company_name = value; }
        }
        public string operator_name
        {
            get { return _operator_name; }
            set { _operator_name = value; }
        }
        public string from_source
        {
            get { return _from_source; }
            set { _from_source = value; }
        }
        public DateTime? record_time
        {
            get { return _record_time; }
            set { _record_time = value; }
        }
        public int record_mode
        {
            get { return _record_mode; }
            set { _record_mode = value; }
        }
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
        public string location
        {
            get { return _location; }
            set { _location = value; }
        }
        public string function
        {
            get { return _function; }
            set { _function = value; }
        }
        public string result_value
        {
            get { return _result_value; }
            set { _result_value = value; }
        }
        public string parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        public string limits
        {
            get { return _limits; }
            set { _limits = value; }
        }
        public DateTime? datetime
        {
            get { return _datetime; }
            set { _datetime = value; }
        }
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
