/*
 * Exercises the SQLite-backed gather (session) and data (reading) tables against a fresh database
 * file for each test. The constructor points DbHelperSQLite.DbPath at a unique temp path, and
 * Dispose deletes that file. Save adds one session and its readings and asserts that each Add
 * reports one row. Row and Col read values by column position, so the tests fix the column order
 * of the GetList and GetAllList results.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using EVDARIA.Meterbox.BLLIb.MBWin;
using Microsoft.Data.Sqlite;
using Xunit;
using Gather = EVDARIA.Meterbox.TableSheetLib.MBWin.device_dt6650_record_gather;
using Data = EVDARIA.Meterbox.TableSheetLib.MBWin.device_dt6650_record_data;

public class DatabaseTests : IDisposable
{
    readonly device_dt6650_record_gather gathers = new device_dt6650_record_gather();
    readonly device_dt6650_record_data data = new device_dt6650_record_data();

    public DatabaseTests()
    {
        DbHelperSQLite.DbPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    }

    public void Dispose()
    {
        // Pooled connections can keep the database file open, and clearing them first lets the
        // delete succeed.
        SqliteConnection.ClearAllPools();
        File.Delete(DbHelperSQLite.DbPath);
    }

    static DateTime T(int hour) { return new DateTime(2024, 5, 1, hour, 0, 0); }

    // A session from start to end hour, with one reading at each of times.
    void Save(string project_id, int start, int end, params int[] times)
    {
        Assert.Equal(1, gathers.Add(new Gather { project_id = project_id, project_name = "P " + project_id, company_name = "C",
            test_address = "A", operator_name = "O", operator_sn = "SN", from_source = "card", start_time = T(start), end_time = T(end) }));
        foreach (int t in times)
            Assert.Equal(1, data.Add(new Data { project_id = project_id, record_time = T(t), data_id = "id" + t, data_name = "V", location = "L",
                function = "DCV", result_value = "1 V", parameters = "20V", limits = "", datetime = T(t), status = "PASS", remark = "r" }));
    }

    static object[] Row(DataSet ds, int row, int from, int to)
    {
        // The range is inclusive: Row(ds, 0, 1, 9) copies columns 1 through 9, nine values.
        object[] values = new object[to - from + 1];
        Array.Copy(ds.Tables[0].Rows[row].ItemArray, from, values, 0, values.Length);
        return values;
    }

    // Column col of every row, joined by commas.
    static string Col(DataSet ds, int col)
    {
        return string.Join(",", ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[col]));
    }

    [Fact]
    public void SavedSessionAndRowsComeBackAtTheirPositions()
    {
        Save("p1", 10, 11, 10);
        // Column 0 is skipped. Times come back as strings in yyyy-MM-dd HH:mm:ss form.
        Assert.Equal(new object[] { "p1", "P p1", "C", "A", "O", "SN", "card", "2024-05-01 10:00:00", "2024-05-01 11:00:00" },
            Row(gathers.GetAllList(), 0, 1, 9));
        DataSet ds = data.GetList(" record_time BETWEEN '2024-05-01 10:00:00' AND '2024-05-01 11:00:00'");
        Assert.Equal("2024-05-01 10:00:00", ds.Tables[0].Rows[0][6]);
        Assert.Equal(new object[] { "id10", "V", "L", "DCV", "1 V", "20V", "", "2024-05-01 10:00:00", "PASS", "r" }, Row(ds, 0, 8, 17));
    }

    [Fact]
    public void WhereStringsFindTheirSessions()
    {
        Save("p1", 10, 11);
        Save("p2", 12, 14);
        DataSet same = gathers.GetList(" start_time = '2024-05-01 12:00:00' AND end_time = '2024-05-01 14:00:00'");
        Assert.Equal("p2", Col(same, 1));
        // This uses p1's start with p2's end, and no single session has both, so nothing matches.
        Assert.Empty(gathers.GetList(" start_time = '2024-05-01 10:00:00' AND end_time = '2024-05-01 14:00:00'").Tables[0].Rows);

        // 13:00 lies inside p2's 12 to 14 window only, so only p2 is found.
        DataSet covering = gathers.GetListForDelete(" start_time <= '2024-05-01 13:00:00' AND end_time >= '2024-05-01 13:00:00'");
        Assert.Equal("p2", Col(covering, 1));
    }

    [Fact]
    public void DeletesRemoveJustTheirRows()
    {
        Save("p1", 10, 11, 10, 11);
        Save("p2", 12, 14, 12);
        gathers.DeleteWhereProjectID("p1");
        // Removes only the reading recorded at 10:00. p1's 11:00 reading stays even though p1's
        // session has been deleted.
        data.DeleteWhereRecordTime("2024-05-01 10:00:00");
        Assert.Equal("p2", Col(gathers.GetAllList(), 1));
        Assert.Equal("id11,id12", Col(data.GetList(""), 8));
    }

    [Fact]
    public void ValueWithQuoteIsStoredAsItIs()
    {
        // The quotes and semicolon must come back unchanged in column 2, and deleting by an id
        // that contains a quote must report success.
        gathers.Add(new Gather { project_id = "p'1", project_name = "O'Brien's; DROP TABLE x" });
        Assert.Equal("O'Brien's; DROP TABLE x", gathers.GetAllList().Tables[0].Rows[0][2]);
        Assert.True(gathers.DeleteWhereProjectID("p'1"));
    }
}
