-- MBWin.db: one column per field of the table class of the same name
-- (EVDARIA.Meterbox.TableSheetLib.MBWin), in declaration order; the program reads rows by
-- position. Times are text yyyy-MM-dd HH:mm:ss. Applied each time a connection opens.

CREATE TABLE IF NOT EXISTS device_dt6650_record_gather (
    sys_id        INTEGER PRIMARY KEY AUTOINCREMENT,
    project_id    TEXT,
    project_name  TEXT,
    company_name  TEXT,
    test_address  TEXT,
    operator_name TEXT,
    operator_sn   TEXT,
    from_source   TEXT,
    start_time    TEXT,
    end_time      TEXT,
    record_mode   INTEGER,
    sampling_rate INTEGER,
    samples_sum   INTEGER,
    location_key  INTEGER,
    summary       TEXT,
    remark        TEXT
);

CREATE TABLE IF NOT EXISTS device_dt6650_record_data (
    sys_id        INTEGER PRIMARY KEY AUTOINCREMENT,
    project_id    TEXT,
    project_name  TEXT,
    company_name  TEXT,
    operator_name TEXT,
    from_source   TEXT,
    record_time   TEXT,
    record_mode   INTEGER,
    data_id       TEXT,
    data_name     TEXT,
    location      TEXT,
    function      TEXT,
    result_value  TEXT,
    parameters    TEXT,
    limits        TEXT,
    datetime      TEXT,
    status        TEXT,
    remark        TEXT
);
