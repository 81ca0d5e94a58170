/*
 * Describes one supported device entry as a serializable object: a key, two category levels each
 * with a nullable id and a name, a device id and name, and a port text. All properties are plain
 * get/set over private fields. No member links the two category levels or checks that names match
 * ids.
 */
using System;

namespace EVDARIA.Meterbox.TableSheetLib.MBWin
{
    [Serializable]
    public class device_support_list
    {
        /// <summary>
        /// sys_id is a plain int and reads 0 on a new instance, while both category ids are int?
        /// and read null, so an unset key looks different from unset categories.
        /// </summary>
        private int _sys_id;
        private int? _device_sort_id;
        private string _device_sort_name;
        private int? _device_sort2_id;
        private string _device_sort2_name;
        /// <summary>
        /// device_id is text, unlike the numeric category ids, so no numeric ordering or range
        /// applies to it.
        /// </summary>
        private string _device_id;
        private string _device_name;
        private string _device_sort_port;
        public device_support_list() { }
        /// <summary>
        /// 主键
        /// </summary>
        public int sys_id
        {
            get { return _sys_id; }
            set { _sys_id = value; }
        }
        /// <summary>
        /// 设备分类1Id
        /// </summary>
        public int? device_sort_id
        {
            get { return _device_sort_id; }
            set { _device_sort_id = value; }
        }
        /// <summary>
        /// 设备分类1名称：可为万用表、信号发生器...
        /// </summary>
        public string device_sort_name
        {
            get { return _device_sort_name; }
            set { _device_sort_name = value; }
        }
        /// <summary>
        /// 设备分类2Id
        /// </summary>
        public int? device_sort2_id
        {
            get { return _device_sort2_id; }
            set { _device_sort2_id = value; }
        }
        /// <summary>
        /// 设备分类2名称：如果万用表：可为dt6650、Dt9502...
        /// </summary>
        public string device_sort2_name
        {
            get { return _device_sort2_name; }
            set { _device_sort2_name = value; }
        }
        /// <summary>
        /// 设备Id
        /// </summary>
        public string device_id
        {
            get { return _device_id; }
            set { _device_id = value; }
        }
        /// <summary>
        /// 设备名称：可为“电压”、“电流”
        /// </summary>
        public string device_name
        {
            get { return _device_name; }
            set { _device_name = value; }
        }
        /// <summary>
        /// 设备类型：这里表示万用表端口，如果是电压：对应可为“HZ/V”；电流对应可为“mA”、“A”...
        /// </summary>
        public string device_sort_port
        {
            get { return _device_sort_port; }
            set { _device_sort_port = value; }
        }
    }
}
