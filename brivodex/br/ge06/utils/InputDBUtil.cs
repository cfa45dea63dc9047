/*
 * Builds and fills the rrc_aux_contour_shape table, which holds one bounding box in radians per
 * contour of each terrakey, in a source database reached through either OLE DB (Access) or SQL
 * Server. The public entry point passes the connection to PopulateAllotWindow. That method picks a
 * data provider from the connection type, records the choice in the static m_isMSDE flag, creates
 * the table if it can, empties it, and then calls createContourDataSet. createContourDataSet reads
 * m_isMSDE to choose the "dbo." prefix, so the flag must be set first. It reduces ordered contour
 * points to min/max boxes, adds one box per allotment geo_area, and writes the new rows back
 * through a data adapter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;

using brivodex.br.ge06.data;
using TatukGIS.NDK;

namespace brivodex.br.ge06.utils
{
    /// <summary>
    /// This class/object shall be used to handle operations 
    /// against src database
    /// </summary>
    public class InputDBUtil
    {
        # region private attribs

        /// <summary>
        /// True for SQL Server and false for OLE DB. PopulateAllotWindow sets it and
        /// createContourDataSet reads it, so it holds state between the two calls on the same
        /// thread.
        /// </summary>
        private static bool m_isMSDE;
        #endregion



        /// <summary>
        /// There is no need to instantiate this class
        /// because we haven't any non-static method
        /// </summary>
        private InputDBUtil() { }

        /// <summary>
        /// Populate table that will store information about
        /// $/30_arc_sec_window.txt data.
        /// DB input is a SPG Lite or Access database.
        /// </summary>
        /// <param name="conn">Any connection to source database</param>
        private static void PopulateAllotWindow(DbConnection conn)
        {
            
            //create/re-create windows table
            IGenericDataProvider gdp = null;

            if (conn is OleDbConnection)
            {
                gdp = new DataProviderForAccess((OleDbConnection)conn);
                m_isMSDE = false;
            }
            else
            {
                // Any connection that is not an OleDbConnection is cast to SqlConnection, so
                // another DbConnection type throws InvalidCastException here.
                gdp = new DataProviderForSQLServer((SqlConnection)conn);
                m_isMSDE = true;
            }

            string sql = "";

            // The two dialects differ in schema prefix, NOT NULL columns and float versus double.
            if (m_isMSDE)
                sql = 
                    "CREATE TABLE dbo.rrc_aux_contour_shape (" +
                        "terrakey int NOT NULL, " +
                        "contourkey int NOT NULL , " +
                        "long_min_rdn float NOT NULL, " +
                        "long_max_rdn float NOT NULL, " +
                        "lat_min_rdn float NOT NULL, " +
                        "lat_max_rdn float NOT NULL" +
                    ")";
            else 
                sql = 
                    "CREATE TABLE rrc_aux_contour_shape (" +
                    "terrakey int, " +
                    "contourkey int, " +
                    "long_min_rdn double , " +
                    "long_max_rdn double, " +
                    "lat_min_rdn double, " +
                    "lat_max_rdn double" +
                    ") ";
            
            // If the table already exists, the CREATE fails and the empty catch swallows it. The
            // primary key step is then skipped too, because it sits in the same try.
            try
            {
                gdp.Execute(sql);

                if (m_isMSDE)
                    sql =
                    "ALTER TABLE dbo.rrc_aux_contour_shape " +
                    " ADD CONSTRAINT PrimaryKey PRIMARY KEY(terrakey, contourkey)";
                else
                    sql = 
                        "ALTER TABLE rrc_aux_contour_shape " +
                        " ADD CONSTRAINT PrimaryKey PRIMARY KEY(terrakey, contourkey)";
                
                gdp.Execute(sql);

            }
            catch { }


            if (m_isMSDE)
                sql = "DELETE FROM dbo.rrc_aux_contour_shape ";
            else sql = "DELETE FROM rrc_aux_contour_shape ";

            // This is outside the try, so a failure here propagates. It leaves the table empty
            // before the new rows are inserted.
            gdp.Execute(sql);


            createContourDataSet(gdp);
            
            

        }

        /// <summary>
        /// Creates a dataset with input parameters 
        /// for Contour Area Shape Class in GIS.
        /// 
        /// Same algorithm as RRC06
        /// </summary>
        /// <param name="gdp"></param>
        /// <returns></returns>
        private static DataSet createContourDataSet(IGenericDataProvider gdp)
        {

            DataSet resultDS = new DataSet("newDs");
            string prefix = "";
            if (m_isMSDE)
                prefix = "dbo.";
            // The WHERE on t.lat_deg drops rows from the right joins that have no contour point.
            // The ORDER BY keeps each (terrakey, contourkey) pair contiguous, which the grouping
            // loop below depends on.
            string sqlGE06Contours =
                "SELECT  t.contourkey, t.long_deg, t.long_min, t.long_sec, t.long_ew, " +
                " t.lat_deg, t.lat_min, t.lat_sec, t.lat_ns, p.terrakey " +
                "FROM (" + prefix + "rrc_contour_pt t " +
                "RIGHT JOIN  " + prefix + "rrc_sub_area  AS g ON t.contourkey = g.contourkey ) " +
                "RIGHT JOIN " + prefix + "rrc_allotment AS p ON  g.allotkey = p.allotkey " +
                "WHERE t.lat_deg IS NOT null " +
                " ORDER BY p.terrakey, t.contourkey";
            // Rows with a null geo_area are excluded, so the cast of geo_area to string further
            // down does not meet DBNull.
            string sqlGE06GeoArea =
                "SELECT terrakey, geo_area FROM " + prefix + "rrc_allotment" +
                " WHERE geo_area Is Not Null";

            DbDataAdapter da = null;
            string sqlGE06Dummy = "SELECT terrakey, contourkey, long_min_rdn, long_max_rdn, lat_min_rdn, lat_max_rdn " +
                "from " + prefix + "rrc_aux_contour_shape";

            // Loads the current table contents and fills da by reference. The table is named with
            // the same prefixed name that is used for the lookup further down and for the later
            // Update call.
            resultDS = gdp.GetDataSet(sqlGE06Dummy, prefix + "rrc_aux_contour_shape", ref da);

            
            DataSet ds = gdp.GetDataSet(sqlGE06Contours);
            DataTable contourTable = ds.Tables[0]; //result table
            int rowCount = contourTable.Rows.Count;
            int lastTerrakey = -1;
            int contourkey = 0, terrakey;
            double newLongRad;
            double newLatRad;
            double dummy;
            int lastContourKey = -1;
            // --------- GENERATE MIN MAX --------- 
            //Create first row
            DataRow contourRow = rowCount > 0 ? contourTable.Rows[0] : null;
            int lastContourkey = -1;
            double longDec = 0, latDec = 0;
            terrakey = lastTerrakey;
            // The first point seeds the running min/max. With no rows, the seeds stay 0 and
            // terrakey stays -1, but no box is written.
            if (rowCount > 0)
            {
            lastContourkey = (int)contourRow["contourkey"];
            dummy = UtilsGIS.GetDegreesDecimal((int)contourRow["long_deg"],
                ((   string   )contourRow["long_ew"]).Trim(),
                contourRow["long_min"],
                contourRow["long_sec"] );
            longDec = UtilsGIS.GetRadians(dummy);
            dummy = UtilsGIS.GetDegreesDecimal((int)contourRow["lat_deg"],
            ((string)contourRow["lat_ns"]).Trim(),
            contourRow["lat_min"],
            contourRow["lat_sec"]);
            latDec = UtilsGIS.GetRadians(dummy);
            terrakey = (int)contourRow["terrakey"];
            }
            lastTerrakey = terrakey;
            double newLongMin = longDec;
            double newLongMax = longDec;
            double newLatMin = latDec;
            double newLatMax = latDec;
            DataTable shapeTable = resultDS.Tables[prefix + "rrc_aux_contour_shape"];
            // Clear removes loaded rows without marking them deleted, so Update only inserts the
            // rows added below.
            shapeTable.Clear();
            // Starts at 0, so the first row is compared with itself. It matches its own keys and
            // leaves the seeded min/max unchanged.
            for (int i = 0; i < rowCount; i++)
            {
                //Get current row
                DataRow dr = contourTable.Rows[i];
                dummy = UtilsGIS.GetDegreesDecimal(
                    (int)dr["long_deg"],
                    ((string)dr["long_ew"]).Trim(),
                    dr["long_min"],
                    dr["long_sec"]);
                longDec = UtilsGIS.GetRadians(dummy);
                dummy = UtilsGIS.GetDegreesDecimal(
                    (int)dr["lat_deg"],
                    ((string)dr["lat_ns"]).Trim(),
                    dr["lat_min"],
                    dr["lat_sec"]);
                latDec = UtilsGIS.GetRadians(dummy);
                contourkey = (int)dr["contourkey"];
                terrakey = (int)dr["terrakey"];

                // Example: keys (t1,c5), (t1,c5), (t1,c7). The second row widens the c5 box. The
                // third row fails this test, so the c5 box is written and a c7 box is started.
                if (contourkey == lastContourkey &&
                    terrakey == lastTerrakey)
                {
                    newLongMin = Math.Min(newLongMin, longDec);
                    newLongMax = Math.Max(newLongMax, longDec);
                    newLatMin = Math.Min(newLatMin, latDec);
                    newLatMax = Math.Max(newLatMax, latDec);
                }
                else
                {
                    //Add a new row
                    DataRow newRow = shapeTable.NewRow();
                    // Writes the group that just ended, using the previous keys rather than the
                    // current row's keys.
                    newRow["terrakey"] = lastTerrakey;
                    newRow["contourkey"] = lastContourkey;

                    newRow["long_min_rdn"] =
                        newLongMin;
                    newRow["long_max_rdn"] =
                        newLongMax;
                    newRow["lat_min_rdn"] =
                        newLatMin;
                    newRow["lat_max_rdn"] =
                        newLatMax;

                    shapeTable.Rows.Add(newRow);

                    //Recooking temporaries vars
                    newLongMin = longDec;
                    // The current point starts the next group's box.
                    newLongMax = longDec;
                    newLatMin = latDec;
                    newLatMax = latDec;
                    
                    lastContourkey = contourkey;
                    lastTerrakey = terrakey;
                }

            }

            //Add a the last row
            if (rowCount > 0)
            {
            contourRow = shapeTable.NewRow();
            // The final group is flushed here because the loop only writes a group when the next
            // key differs. If the query returns no rows, there is no group and nothing is flushed.
            contourRow["terrakey"] = terrakey;
            // After the loop, terrakey and contourkey still hold the last row's keys, which are
            // also the keys of the final group.
            contourRow["contourkey"] = contourkey;
            contourRow["long_min_rdn"] = newLongMin;
            contourRow["long_max_rdn"] = newLongMax;
            contourRow["lat_min_rdn"] = newLatMin;
            contourRow["lat_max_rdn"] = newLatMax;
            shapeTable.Rows.Add(contourRow);
            }
            //Finished step 1



            // --------- GENERATE GEO AREA --------- 
            // Step complementary: Complementary rows to geoareas that

            ds = gdp.GetDataSet(sqlGE06GeoArea);
            contourTable = ds.Tables[0]; //result table
            rowCount = contourTable.Rows.Count;

            for (int i = 0; i < rowCount; i++)
            {
                DataRow dr = contourTable.Rows[i];
                // Trimmed before the extent lookup.
                string geoArea = ((string)dr["geo_area"]).Trim();
                terrakey = (int)dr["terrakey"];

                TGIS_Extent geoExtent;

                geoExtent = UtilitiesGIS.GetExtentForGeoArea(geoArea);

                // The extent bounds go through the same GetRadians conversion as the contour
                // points, so both kinds of rows use the same units.
                newLongMin = UtilsGIS.GetRadians(geoExtent.XMin);
                newLongMax = UtilsGIS.GetRadians(geoExtent.XMax);
                newLatMin = UtilsGIS.GetRadians(geoExtent.YMin);
                newLatMax = UtilsGIS.GetRadians(geoExtent.YMax);

                DataRow newRow = shapeTable.NewRow();
                newRow["terrakey"] = terrakey;
                // lastContourKey is a separate counter from lastContourkey. It starts at -1 and
                // counts down, so geo-area rows get keys -1, -2, -3 and so on. Example: three
                // allotments with a geo_area give contourkeys -1, -2 and -3.
                newRow["contourkey"] = lastContourKey;
                lastContourKey--;

                newRow["long_min_rdn"] =
                    newLongMin;
                newRow["long_max_rdn"] =
                    newLongMax;
                newRow["lat_min_rdn"] =
                    newLatMin;
                newRow["lat_max_rdn"] =
                    newLatMax;

                shapeTable.Rows.Add(newRow);

            }

            // Sends the added rows to rrc_aux_contour_shape through the adapter filled earlier.
            gdp.Update(resultDS, prefix + "rrc_aux_contour_shape", da);

            return resultDS;
        }

        /// <summary>
        /// The only public member. It needs an open OleDbConnection or SqlConnection to the source
        /// database.
        /// </summary>
        public static void PrepareInputDBInsidePRILATRO(DbConnection conn)
        {
            // Finally generates windows table
            PopulateAllotWindow(conn);
        }

    }

}
