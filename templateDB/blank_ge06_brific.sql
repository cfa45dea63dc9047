-- templateDB\blank_ge06_brific.mdb: the empty target of LocalDataProvider.ExportMDBForBRIFIC(dir, sb)
-- in LocalDataProvider.ExportBrificTprGE75.cs, for templateDB\tables_ge06_brific.csv: copied into dir as ge06_brific.mdb before the export,
-- which creates the tables itself; it holds only the import specs. The build makes the SQLite file:
-- cat import_specs.sql blank_ge06_brific.sql | sqlite3 blank_ge06_brific.mdb
-- The import specs come first, from import_specs.sql.

