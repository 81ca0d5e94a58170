using System.Data;

namespace EVDARIA.Meterbox.BLLIb.MBWin
{
    /// <summary>
    /// The saved sessions (table device_dt6650_record_gather).
    /// </summary>
    public class device_dt6650_record_gather
    {
        private const string table = "device_dt6650_record_gather";

        /// <summary>
        /// Inserts the row; returns 1 when it was written.
        /// </summary>
        public int Add(TableSheetLib.MBWin.device_dt6650_record_gather model)
        {
            return DbHelperSQLite.Insert(table,
                "project_id, project_name, company_name, test_address, operator_name, operator_sn, from_source, " +
                "start_time, end_time, record_mode, sampling_rate, samples_sum, location_key, summary, remark",
                model.project_id, model.project_name, model.company_name, model.test_address, model.operator_name,
                model.operator_sn, model.from_source, model.start_time, model.end_time, model.record_mode,
                model.sampling_rate, model.samples_sum, model.location_key, model.summary, model.remark);
        }

        public bool DeleteWhereProjectID(string project_id)
        {
            return DbHelperSQLite.ExecuteSql("DELETE FROM " + table + " WHERE project_id = @p0", project_id) > 0;
        }

        /// <summary>
        /// The rows matching strWhere, which is SQL given by the caller.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Select(table, strWhere);
        }

        public DataSet GetAllList()
        {
            return GetList("");
        }

        /// <summary>
        /// The rows matching strWhere; DeleteData asks for the sessions that still cover a time.
        /// </summary>
        public DataSet GetListForDelete(string strWhere)
        {
            return GetList(strWhere);
        }
    }
}
