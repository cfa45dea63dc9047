-- The import specs that every template holds (the build puts them first into each templateDB\*.mdb):
-- MSysIMEXSpecs/MSysIMEXColumns as the Access text import reads them. Specs 1 and 2
-- describe the fixed-width lines that Txt2db2.SimpleImportFiles writes into MSysIMEXSpecs.txt
-- (Txt2dbSpec2Util.GetSpecCSV) and MSysIMEXColumns.txt (Txt2dbColumn2.GetSpecCSV); the specs of the
-- exported tables are added by the export itself (SpecID numbered on from the highest one).
CREATE TABLE MSysIMEXSpecs (DateDelim TEXT(2), DateFourDigitYear BIT, DateLeadingZeros BIT, DateOrder SMALLINT, DecimalPoint TEXT(2), FieldSeparator TEXT(2), FileType SMALLINT, SpecID INTEGER PRIMARY KEY, SpecName TEXT(64), SpecType BYTE, StartRow INTEGER, TextDelim TEXT(2), TimeDelim TEXT(2));
CREATE TABLE MSysIMEXColumns (Attributes INTEGER, DataType SMALLINT, FieldName TEXT(64), IndexType BYTE, SkipColumn BIT, SpecID INTEGER, Start SMALLINT, Width SMALLINT, PRIMARY KEY (SpecID, FieldName));
INSERT INTO MSysIMEXSpecs (DateDelim, DateFourDigitYear, DateLeadingZeros, DateOrder, DecimalPoint, FieldSeparator, FileType, SpecID, SpecName, SpecType, StartRow, TextDelim, TimeDelim) VALUES ('.', -1, -1, 0, '.', NULL, 1252, 1, 'MSysIMEXSpecs', 2, 0, NULL, ':');
INSERT INTO MSysIMEXSpecs (DateDelim, DateFourDigitYear, DateLeadingZeros, DateOrder, DecimalPoint, FieldSeparator, FileType, SpecID, SpecName, SpecType, StartRow, TextDelim, TimeDelim) VALUES ('.', -1, -1, 0, '.', NULL, 1252, 2, 'MSysIMEXColumns', 2, 0, NULL, ':');
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'DateDelim', 0, 0, 1, 1, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 1, 'DateFourDigitYear', 0, 0, 1, 2, 3);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 1, 'DateLeadingZeros', 0, 0, 1, 5, 2);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'DateOrder', 0, 0, 1, 7, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'DecimalPoint', 0, 0, 1, 17, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'FileType', 0, 0, 1, 21, 4);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'SpecName', 0, 0, 1, 31, 64);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 2, 'SpecType', 0, 0, 1, 95, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 4, 'StartRow', 0, 0, 1, 96, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'TimeDelim', 0, 0, 1, 118, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 4, 'Attributes', 0, 0, 2, 1, 20);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'DataType', 0, 0, 2, 21, 10);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'FieldName', 0, 0, 2, 31, 64);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 2, 'IndexType', 0, 0, 2, 95, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 1, 'SkipColumn', 0, 0, 2, 96, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 4, 'SpecID', 0, 0, 2, 97, 20);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'Start', 0, 0, 2, 117, 10);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'Width', 0, 0, 2, 127, 10);
