/*
 * Holds the summary of one recording session as a serializable object: project, company, test
 * address, operator details and source, start and end times, save mode, sampling settings, a
 * location key, summary text and remark. Every property is a plain get/set over its own private
 * field. Nothing derives one value from another; for example, samples_sum is not computed from
 * start_time, end_time and sampling_rate, so the caller must set it.
 */
using System;

namespace EVDARIA.Meterbox.TableSheetLib.MBWin
{
    /// <summary>
    /// DT6650汇总数据对应的BO实体
    /// </summary>
    [Serializable]
    public class device_dt6650_record_gather
    {
        /// <summary>
        /// Only sys_id is a plain int; the other numeric fields are int? and the times are
        /// DateTime?. A new instance therefore has sys_id 0 and every other field null.
        /// </summary>
        private int _sys_id;
        private string _project_id;
        private string _project_name;
        private string _company_name;
        private string _test_address;
        /// <summary>
        /// 操作员
        /// </summary>
        private string _operator_name;
        /// <summary>
        /// 测试者
        /// </summary>
        private string _operator_sn;
        private string _from_source;
        private DateTime? _start_time;
        private DateTime? _end_time;
        /// <summary>
        /// 保存模式，0:连续保存；1:手动保存
        /// </summary>
        private int? _record_mode;
        /// <summary>
        /// 采样频率(单位:秒)
        /// </summary>
        private int? _sampling_rate;
        /// <summary>
        /// 采样次数
        /// </summary>
        private int? _samples_sum;
        /// <summary>
        /// 当前选择板块:大：万用表板块，小：信号发生器板块
        /// </summary>
        private int? _location_key;
        private string _summary;
        private string _remark;
        public device_dt6650_record_gather() { }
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
        public string test_address
        {
            get { return _test_address; }
            set { _test_address = value; }
        }
        public string operator_name
        {
            get { return _operator_name; }
            set { _operator_name = value; }
        }
        public string operator_sn
        {
            get { return _operator_sn; }
            set { _operator_sn = value; }
        }
        public string from_source
        {
            get { return _from_source; }
            set { _from_source = value; }
        }
        public DateTime? start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }
        public DateTime? end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        public int? record_mode
        {
            get { return _record_mode; }
            set { _record_mode = value; }
        }
        public int? sampling_rate
        {
            get { return _sampling_rate; }
            set { _sampling_rate = value; }
        }
        public int? samples_sum
        {
            get { return _samples_sum; }
            set { _samples_sum = value; }
        }
        public int? location_key
        {
            get { return _location_key; }
            set { _location_key = value; }
        }
        public string summary
        {
            get { return _summary; }
            set { _summary = value; }
        }
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
