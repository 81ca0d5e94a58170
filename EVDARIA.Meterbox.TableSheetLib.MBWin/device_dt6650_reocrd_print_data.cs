/*
 * Defines a serializable type with only a parameterless constructor and no data.
 */
using System;

namespace EVDARIA.Meterbox.TableSheetLib.MBWin
{
    [Serializable]
    public class device_dt6650_reocrd_print_data
    {
        public device_dt6650_reocrd_print_data() { }
    }
}
