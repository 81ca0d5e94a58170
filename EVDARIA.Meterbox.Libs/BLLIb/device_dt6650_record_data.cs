using System.Data;

namespace EVDARIA.Meterbox.BLLIb.MBWin
{
    /// <summary>
    /// The saved readings (table device_dt6650_record_data).
    /// </summary>
    public class device_dt6650_record_data
    {
        private const string table = "device_dt6650_record_data";

        /// <summary>
        /// Inserts the row; returns 1 when it was written.
        /// </summary>
        public int Add(TableSheetLib.MBWin.device_dt6650_record_data model)
        {
            return DbHelperSQLite.Insert(table,
                "project_id, project_name, company_name, operator_name, from_source, record_time, record_mode, " +
                "data_id, data_name, location, function, result_value, parameters, limits, datetime, status, remark",
                model.project_id, model.project_name, model.company_name, model.operator_name, model.from_source,
                model.record_time, model.record_mode, model.data_id, model.data_name, model.location, model.function,
                model.result_value, model.parameters, model.limits, model.datetime, model.status, model.remark);
        }

        /// <summary>
        /// Deletes the rows recorded at record_time (text in DbHelperSQLite.TimeFormat).
        /// </summary>
        public bool DeleteWhereRecordTime(string record_time)
        {
            return DbHelperSQLite.ExecuteSql("DELETE FROM " + table + " WHERE record_time = @p0", record_time) > 0;
        }

        /// <summary>
        /// The rows matching strWhere, which is SQL given by the caller.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Select(table, strWhere);
        }
    }
}
