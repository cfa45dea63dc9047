/*
 * Packs polygon outlines into a flat byte format, unpacks them into TatukGIS shapes, and prepares
 * vector layers with their attribute fields and drawing styles. Each coordinate is a 16-byte
 * record. The record's bytes are written and read through the b0..b15 fields of DoublesAndBytes,
 * and its values through lon and lat. A blob is either a plain run of point records or a
 * multi-part blob. A multi-part blob starts with a header record whose lon is -200 and whose lat
 * is the part count, then one size record per part giving that part's length in bytes, then all
 * the parts' point records back to back. The pack methods produce this layout, and SplitShps,
 * UnpackToArrays and UnpackShpToMultipartShapePolygon take it apart again. Read and Insert do the
 * record-level access.
 */
using System;
using System.Windows.Forms;
using TatukGIS.NDK;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.utils;
using brivodex.br.sts;

namespace brivodex.br.ge06.utils
{
    public partial class UtilitiesGIS
    {
        /// <summary>
        /// Convenience overload that searches one layer only by passing null as the second layer.
        /// </summary>
        public static bool FlashShapeFromIntFields(String field1, String field2, TGIS_Viewer GIS1, TGIS_Extent fullExtent, TGIS_LayerVector ll, int val1, int val2)
        {
            return FlashShapeFromIntFields(field1, field2, GIS1, fullExtent, ll, null, val1, val2);
        }
        /// <summary>
        /// Builds a filter of one or two integer equality conditions, flashes the first matching
        /// shape found in ll1 or else in ll2, and reports whether anything was flashed; returns
        /// false at once when ll1 is null.
        /// </summary>
        public static bool FlashShapeFromIntFields(String field1, String field2, TGIS_Viewer GIS1, TGIS_Extent fullExtent, TGIS_LayerVector ll1, TGIS_LayerVector ll2, int val1, int val2)
        {
            if (ll1 == null) return false;
            // Field names go into the filter text as given and values are plain integers, so no
            // quoting is done. For field1 "A", val1 5, field2 "B" and val2 7 the text is "( A = 5
            // )  AND ( B = 7) ". When field2 is null, val2 is ignored.
            String where = "( " + field1 + " = " + val1 + " ) ";
            if (field2 != null)
                where = where + " AND ( " + field2 + " = " + val2 + ") ";
            // Only the first shape within fullExtent that matches the filter is taken, even if
            // several match.
            TGIS_Shape s = ll1.FindFirst(fullExtent, where, null, "", true);
            if (s != null)
            {
                // The viewer is prepared with the shape before Flash is called, so this order is
                // kept in both branches.
                PrepareExtentForFlashing(GIS1, s);
                s.Flash(FLASH_COUNT, FLASH_DURATION_MS);
                return true;
            }
            // The second layer is searched only when the first gave no match, so a match in ll1
            // always wins.
            if (ll2 != null)
            {
                s = ll2.FindFirst(fullExtent, where, null, "", true);
                if (s != null)
                {
                    PrepareExtentForFlashing(GIS1, s);
                    s.Flash(FLASH_COUNT, FLASH_DURATION_MS);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unpacks the blob into a temporary polygon in ll, which may have several parts, and reads
        /// its area. The shape exists only for this measurement, so it is deleted after Area is
        /// read. Reversing these two calls would measure a deleted shape.
        /// </summary>
        public static double CalculateAreaSize(byte[] b, TGIS_LayerVector ll)
        {
            TGIS_Shape s = UnpackShpToMultipartShapePolygon(b, ll);
            double result = s.Area();
            s.Delete();
            return result;
        }

        /// <summary>
        /// Splits a multi-part blob into one byte array per part. A plain point list comes back as
        /// a one-element list that holds the same array reference, not a copy.
        /// </summary>
        public static ArrayList SplitShps(byte[] b)
        {
            ArrayList result = new ArrayList();
            DoublesAndBytes dab = Read(b, 0);
            // The pack methods write -200 as the header marker. So a first longitude below -199 is
            // taken as a multi-part header, and anything else as the first point of a plain list.
            if (dab.lon < -199)
            {
                // Counts and sizes are stored as doubles, so they are rounded back to int.
                int numberOfShps = (int) Math.Round(dab.lat,0);
                // Part data starts after the header record and one size record per part. With 2
                // parts, pos starts at 16 * 3 = 48.
                int pos = 16 * (numberOfShps + 1);
                for (int n = 0; n < numberOfShps; n++)
                {
                    // Size record n sits at record index 1 + n. Its lat is that part's byte
                    // length, so parts of 3 and 4 points give 48 and 64, and the second part
                    // begins at 48 + 48 = 96.
                    dab = Read(b, 1 + n);
                    int lat = (int)Math.Round(dab.lat,0);
                    byte[] b2 = Extract(b, pos, pos + lat);
                    result.Add(b2);
                    pos += lat;
                }



            }
            else
            {
                result.Add(b);
            }
            return result;
        }

        /// <summary>
        /// Creates a new polygon in ll and adds each part of the blob as its own shape part, or a
        /// single part for a plain point list. The caller owns the returned shape, which stays in
        /// ll.
        /// </summary>
        public static TGIS_Shape UnpackShpToMultipartShapePolygon(byte[] b, TGIS_LayerVector ll)
        {
            TGIS_Shape shpPoly = ll.CreateShape(TGIS_ShapeType.Polygon);
            DoublesAndBytes dab = Read(b, 0);
            if (dab.lon < -199)
            {
                int part = (int) Math.Round(dab.lat,0);
                // Same offset rule as SplitShps: data begins at 16 * (part count + 1).
                int pos = 16 * (part + 1);
                for (int n = 0; n < part; n++)
                {
                    dab = Read(b, 1 + n);
                    int latByteSize = (int)Math.Round(dab.lat,0);
                    // Each part is read in place from the byte range [pos, pos + size) without
                    // being copied out first.
                    UnpackShpToShapePolygon(b, shpPoly, pos, pos + latByteSize);
                    pos += latByteSize;
                }



            }
            else
            {
                // A plain point list becomes one part that covers the whole array.
                UnpackShpToShapePolygon(b, shpPoly);
            }
            return shpPoly;
        }

        /// <summary>
        /// Appends one new part to shpPoly holding a point for every 16-byte record in b. The array
        /// length must be a multiple of 16, or the last partial record reads past the end of the
        /// array.
        /// </summary>
        private static void UnpackShpToShapePolygon(byte[] b, TGIS_Shape shpPoly)
        {
            // Lock and Unlock bracket the adds; the new part and all its points are added between
            // them.
            shpPoly.Lock(TGIS_Lock.Extent);
            shpPoly.AddPart();
            for (int k = 0; k < b.Length; k += 16)
            {
                DoublesAndBytes dab = new DoublesAndBytes();
                dab.b0 = b[k];
                dab.b1 = b[k + 1];
                dab.b2 = b[k + 2];
                dab.b3 = b[k + 3];
                dab.b4 = b[k + 4];
                dab.b5 = b[k + 5];
                dab.b6 = b[k + 6];
                dab.b7 = b[k + 7];
                dab.b8 = b[k + 8];
                dab.b9 = b[k + 9];
                dab.b10 = b[k + 10];
                dab.b11 = b[k + 11];
                dab.b12 = b[k + 12];
                dab.b13 = b[k + 13];
                dab.b14 = b[k + 14];
                dab.b15 = b[k + 15];
                // Each record is rebuilt from its 16 bytes and read as lon then lat, so lon is
                // used as X and lat as Y.
                shpPoly.AddPoint(TGIS_Utils.GisPoint(dab.lon, dab.lat));
            }
            shpPoly.Unlock();
        }

        /// <summary>
        /// Copies the bytes in [start, stop) into a new array; start equal to stop yields an empty
        /// array.
        /// </summary>
        private static byte[] Extract(byte[] b, int start, int stop)
        {
            byte[] result = new byte[stop - start];
            for (int k = start; k < stop; k++)
            {
                result[k - start] = b[k];
            }
            return result;
            
        }

        /// <summary>
        /// Range form of the method above: it adds one part from the records in [start, stop). stop
        /// - start should be a multiple of 16 so that the last record does not run into the next
        /// part or past the array.
        /// </summary>
        private static void UnpackShpToShapePolygon(byte[] b, TGIS_Shape shpPoly, int start, int stop)
        {
            shpPoly.Lock(TGIS_Lock.Extent);
            shpPoly.AddPart();
            for (int k = start; k < stop; k += 16)
            {
                DoublesAndBytes dab = new DoublesAndBytes();
                dab.b0 = b[k];
                dab.b1 = b[k + 1];
                dab.b2 = b[k + 2];
                dab.b3 = b[k + 3];
                dab.b4 = b[k + 4];
                dab.b5 = b[k + 5];
                dab.b6 = b[k + 6];
                dab.b7 = b[k + 7];
                dab.b8 = b[k + 8];
                dab.b9 = b[k + 9];
                dab.b10 = b[k + 10];
                dab.b11 = b[k + 11];
                dab.b12 = b[k + 12];
                dab.b13 = b[k + 13];
                dab.b14 = b[k + 14];
                dab.b15 = b[k + 15];
                shpPoly.AddPoint(TGIS_Utils.GisPoint(dab.lon, dab.lat));
            }
            shpPoly.Unlock();
        }

        /// <summary>
        /// Decodes the records in [start, stop) into an array. The length is (stop - start) / 16 by
        /// integer division, so a 48-byte range gives 3 elements.
        /// </summary>
        private static DoublesAndBytes[] UnpackToArray(byte[] b, int start, int stop)
        {
            int size = (stop - start) / 16;
            DoublesAndBytes[] result = new DoublesAndBytes[size];
            int i = 0;
            for (int k = start; k < stop; k += 16)
            {
                DoublesAndBytes dab = new DoublesAndBytes();
                dab.b0 = b[k];
                dab.b1 = b[k + 1];
                dab.b2 = b[k + 2];
                dab.b3 = b[k + 3];
                dab.b4 = b[k + 4];
                dab.b5 = b[k + 5];
                dab.b6 = b[k + 6];
                dab.b7 = b[k + 7];
                dab.b8 = b[k + 8];
                dab.b9 = b[k + 9];
                dab.b10 = b[k + 10];
                dab.b11 = b[k + 11];
                dab.b12 = b[k + 12];
                dab.b13 = b[k + 13];
                dab.b14 = b[k + 14];
                dab.b15 = b[k + 15];
                result[i++] = dab;
            }
            return result;
        }

   

        /// <summary>
        /// Builds a plain point list around the centre by calling Idwm.GEOPDAP at evenly spaced
        /// azimuths in whole degrees. The centre is converted from degrees to radians first, and
        /// each returned point is converted back to degrees. The first point is not repeated at the
        /// end.
        /// </summary>
        public static byte[] GetPerfectCircleAsShp(double longDec, double latDec, double r)
        {
             double latRad = latDec*Math.PI/180;
			 double longRad = longDec*Math.PI/180;
             int ang = 0;
             int dens = 0;
             // The point count grows with r, and the step is rounded to whole degrees. Math.Round
             // uses round-half-to-even here. For r = 21: dens = 12 + round(5.4) = 17, ang =
             // round(21.18) = 21, then dens = 360 / 21 = 17.
             dens = 12 + (int) Math.Round(0.27 * (r - 1),0);
		     ang = (int) Math.Round((360.0/dens),0);
             dens = 360/ang;
             // The count is raised so that it equals the number of loop passes. For ang = 21, 17 *
             // 21 = 357 < 360, so dens becomes 18 and the loop covers azimuths 0, 21, ..., 357.
             // When ang divides 360, as with 30, no extra point is added and there are 12 points.
             if (dens*ang < 360) dens++;
             int azi = 0;
             // The buffer holds exactly dens records, one per azimuth the loop visits.
             byte[] b = new byte[dens * 16];
             int i = 0;
             double plat = 0, plong = 0;
             while (azi < 360)
             {
				// The centre goes in as radians along with r and the integer azimuth in degrees.
				// The point comes back in plong and plat, in radians.
				Idwm.GEOPDAP(longRad, latRad, r , azi, out plong, out plat);
                DoublesAndBytes tmp_dab = new DoublesAndBytes();	
                tmp_dab.lat = plat*180/Math.PI; 
                tmp_dab.lon = plong*180/Math.PI; 
                // azi advances before the bytes are copied, but i still places the record at the
                // current slot.
                azi += ang;
                b[i * 16] = tmp_dab.b0;
                b[i * 16 + 1] = tmp_dab.b1;
                b[i * 16 + 2] = tmp_dab.b2;
                b[i * 16 + 3] = tmp_dab.b3;
                b[i * 16 + 4] = tmp_dab.b4;
                b[i * 16 + 5] = tmp_dab.b5;
                b[i * 16 + 6] = tmp_dab.b6;
                b[i * 16 + 7] = tmp_dab.b7;
                b[i * 16 + 8] = tmp_dab.b8;
                b[i * 16 + 9] = tmp_dab.b9;
                b[i * 16 + 10] = tmp_dab.b10;
                b[i * 16 + 11] = tmp_dab.b11;
                b[i * 16 + 12] = tmp_dab.b12;
                b[i * 16 + 13] = tmp_dab.b13;
                b[i * 16 + 14] = tmp_dab.b14;
                b[i * 16 + 15] = tmp_dab.b15;
                i++;
             }
             return b;
        }

        /// <summary>
        /// Adds the circle to shpPoly as one extra part, keeping any parts it already has.
        /// </summary>
        public static void BuildPerfectCircle(TGIS_Shape shpPoly, double longDec, double latDec, double r)
        {
           byte[] b = GetPerfectCircleAsShp(longDec, latDec, r);
            UnpackShpToShapePolygon(b, shpPoly);
        }


         /// <summary>
         /// Joins separate point lists into one multi-part blob, the inverse of SplitShps. A
         /// single-element list returns that same array unchanged. An empty list yields just a
         /// 16-byte header with count 0.
         /// </summary>
         public static byte[] PackShpsAsShp(List<byte[]> list)
        {
            if (list.Count == 1)
            {
                return list[0];
            }
            int total = 0;
            foreach (byte[] b in list)
            {
                total += b.Length;
            }
            // Header record, one size record per list entry, then the data of every list entry.
            byte[] result = new byte[16 * (1 + list.Count) + total];
            DoublesAndBytes dab = new DoublesAndBytes();
            dab.lon = -200;
            dab.lat = list.Count;
            // Header lat holds the part count; each following size record holds one part's length
            // in bytes.
            Insert(dab, result, 0);
            int n = 1;
            foreach (byte[] b in list)
            {
                dab = new DoublesAndBytes();
                dab.lon = -200;
                dab.lat = b.Length;
                Insert(dab, result, n++);
            }

            // n is now Count + 1, so part data begins right after the last size record. With 2
            // parts that is byte 48.
            int k = n * 16;
            foreach (byte[] b in list)
            {
                for (int i = 0; i < b.Length; i++)
                {
                    result[k + i] = b[i];
                }
                k += b.Length;
            }

            return result;
        }



        /// <summary>
        /// Flattens every part of every shape into one multi-part blob. Unpacking the blob
        /// therefore gives a single polygon holding all these parts, with no record of which shape
        /// each part came from. One shape with one part goes to the Pack overload that takes a
        /// shape instead.
        /// </summary>
        private static byte[] PackMultipartShapePolygonsAsShp(ArrayList list)
        {
            if (list.Count == 1 && ((TGIS_Shape)list[0]).GetNumParts() == 1)
            {
                return Pack((TGIS_Shape)list[0]);
            }
            int numberOfParts = 0;
            int numberOfPoints = 0;
            foreach (TGIS_Shape shp in list)
            {
                numberOfParts += shp.GetNumParts();
                numberOfPoints += shp.GetNumPoints();
            }
            // Header plus one size record per part, plus 16 bytes per point. Two parts of 3 and 4
            // points give 16 * 3 + 16 * 7 = 160 bytes.
            byte[] result = new byte[16 * (1 + numberOfParts) + 16 * numberOfPoints];
            DoublesAndBytes dab = new DoublesAndBytes();
            dab.lon = -200;
            dab.lat = numberOfParts;
            Insert(dab, result, 0);
            int k = 1;
            foreach (TGIS_Shape shp in list)
            {
                for (int i = 0; i < shp.GetNumParts(); i++)
                {
                    dab = new DoublesAndBytes();
                    dab.lon = -200;
                    // The size record stores the byte length, the point count times 16, matching
                    // what the unpack methods expect.
                    dab.lat = shp.GetPartSize(i) * 16;
                    Insert(dab, result, k++);
                }
            }
            // k carries on from the size records, so point records start at index 1 +
            // numberOfParts in the same part order as the size records.
            foreach (TGIS_Shape shp in list)
            {
                for (int i = 0; i < shp.GetNumParts(); i++)
                {
                    for (int j = 0; j < shp.GetPartSize(i); j++)
                    {
                        TGIS_Point tp = shp.GetPoint(i, j);
                        dab = new DoublesAndBytes();
                        dab.lon = tp.X;
                        dab.lat = tp.Y;
                        Insert(dab, result, k++);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Writes one record at record index k, that is byte offset 16 * k.
        /// </summary>
        static void Insert(DoublesAndBytes db, byte[] result, int k)
        {
            result[16 * k] = db.b0;
            result[16 * k + 1] = db.b1;
            result[16 * k + 2] = db.b2;
            result[16 * k + 3] = db.b3;
            result[16 * k + 4] = db.b4;
            result[16 * k + 5] = db.b5;
            result[16 * k + 6] = db.b6;
            result[16 * k + 7] = db.b7;
            result[16 * k + 8] = db.b8;
            result[16 * k + 9] = db.b9;
            result[16 * k + 10] = db.b10;
            result[16 * k + 11] = db.b11;
            result[16 * k + 12] = db.b12;
            result[16 * k + 13] = db.b13;
            result[16 * k + 14] = db.b14;
            result[16 * k + 15] = db.b15;
        }

        /// <summary>
        /// Reads the record at record index k. Both Read and Insert index records, not bytes.
        /// </summary>
        private static DoublesAndBytes Read(byte[] b, int k)
        {
            DoublesAndBytes dab = new DoublesAndBytes();
            dab.b0 = b[k * 16];
            dab.b1 = b[k * 16 + 1];
            dab.b2 = b[k * 16 + 2];
            dab.b3 = b[k * 16 + 3];
            dab.b4 = b[k * 16 + 4];
            dab.b5 = b[k * 16 + 5];
            dab.b6 = b[k * 16 + 6];
            dab.b7 = b[k * 16 + 7];
            dab.b8 = b[k * 16 + 8];
            dab.b9 = b[k * 16 + 9];
            dab.b10 = b[k * 16 + 10];
            dab.b11 = b[k * 16 + 11];
            dab.b12 = b[k * 16 + 12];
            dab.b13 = b[k * 16 + 13];
            dab.b14 = b[k * 16 + 14];
            dab.b15 = b[k * 16 + 15];
            return dab;
        }
 



        /// <summary>
        /// Packs one coordinate into a 16-byte plain point list.
        /// </summary>
        public static byte[] Pack(double lon, double lat)
        {
            DoublesAndBytes dab = new DoublesAndBytes();
            dab.lon = lon;
            dab.lat = lat;
            return Pack(dab);
        }

        /// <summary>
        /// Copies a record's 16 bytes into a new array.
        /// </summary>
        public static byte[] Pack(DoublesAndBytes db)
        {
            byte[] result = new byte[16];
            result[0] = db.b0;
            result[1] = db.b1;
            result[2] = db.b2;
            result[3] = db.b3;
            result[4] = db.b4;
            result[5] = db.b5;
            result[6] = db.b6;
            result[7] = db.b7;
            result[8] = db.b8;
            result[9] = db.b9;
            result[10] = db.b10;
            result[11] = db.b11;
            result[12] = db.b12;
            result[13] = db.b13;
            result[14] = db.b14;
            result[15] = db.b15;

            return result;
        }

        /// <summary>
        /// Each row of dbls is one point, with column 0 as lon and column 1 as lat; any further
        /// columns are ignored.
        /// </summary>
        public static byte[] Pack(double[,] dbls)
        {
            int arrSize = dbls.GetLength(0);
            DoublesAndBytes[] shpDoubles = new DoublesAndBytes[arrSize];
            for (int i = 0; i < arrSize; i++)
            {
                shpDoubles[i] = new DoublesAndBytes();
                shpDoubles[i].lon = dbls[i, 0];
                shpDoubles[i].lat = dbls[i, 1];
            }
            return Pack(shpDoubles);
        }

        /// <summary>
        /// Writes the records one after another with no header, giving a plain point list.
        /// </summary>
        public static byte[] Pack(DoublesAndBytes[] shpDoubles)
        {
            byte[] result = new byte[16 * shpDoubles.Length];
            for (int i = 0; i < shpDoubles.Length; i++)
            {
                result[16 * i] = shpDoubles[i].b0;
                result[16 * i + 1] = shpDoubles[i].b1;
                result[16 * i + 2] = shpDoubles[i].b2;
                result[16 * i + 3] = shpDoubles[i].b3;
                result[16 * i + 4] = shpDoubles[i].b4;
                result[16 * i + 5] = shpDoubles[i].b5;
                result[16 * i + 6] = shpDoubles[i].b6;
                result[16 * i + 7] = shpDoubles[i].b7;
                result[16 * i + 8] = shpDoubles[i].b8;
                result[16 * i + 9] = shpDoubles[i].b9;
                result[16 * i + 10] = shpDoubles[i].b10;
                result[16 * i + 11] = shpDoubles[i].b11;
                result[16 * i + 12] = shpDoubles[i].b12;
                result[16 * i + 13] = shpDoubles[i].b13;
                result[16 * i + 14] = shpDoubles[i].b14;
                result[16 * i + 15] = shpDoubles[i].b15;
            }
            return result;
        }

        /// <summary>
        /// Decodes only the first 16 bytes; any further bytes are ignored.
        /// </summary>
        public static DoublesAndBytes Unpack(byte[] b)
        {

            DoublesAndBytes db = new DoublesAndBytes();
            db.b0 = b[0];
            db.b1 = b[1];
            db.b2 = b[2];
            db.b3 = b[3];
            db.b4 = b[4];
            db.b5 = b[5];
            db.b6 = b[6];
            db.b7 = b[7];
            db.b8 = b[8];
            db.b9 = b[9];
            db.b10 = b[10];
            db.b11 = b[11];
            db.b12 = b[12];
            db.b13 = b[13];
            db.b14 = b[14];
            db.b15 = b[15];

            return db;
        }
        /// <summary>
        /// Decodes a blob into one record array per part, using the same header rules as SplitShps.
        /// A plain point list gives a list with one array.
        /// </summary>
        public static List<DoublesAndBytes[]> UnpackToArrays(byte[] b)
        {
            List<DoublesAndBytes[]> result = new List<DoublesAndBytes[]>();
            DoublesAndBytes dab = Read(b, 0);
            if (dab.lon < -199)
            {
                int numberOfShps = (int)Math.Round(dab.lat,0);
                int pos = 16 * (numberOfShps + 1);
                for (int n = 0; n < numberOfShps; n++)
                {
                    dab = Read(b, 1 + n);
                    int lat = (int)Math.Round(dab.lat,0);
                    result.Add(UnpackToArray(b, pos, pos + lat));
                    pos += lat;
                }



            }
            else
            {
                result.Add(UnpackToArray(b));
            }
            return result;
        }

        /// <summary>
        /// Decodes a whole plain point list. The length is b.Length / 16 by integer division, so
        /// trailing bytes short of a full record are dropped. The bytes are written straight into
        /// the array elements.
        /// </summary>
        public static DoublesAndBytes[] UnpackToArray(byte[] b)
        {
            DoublesAndBytes[] result = new DoublesAndBytes[b.Length / 16];
            for (int i = 0; i < result.Length; i++)
            {
                result[i].b0 = b[16 * i];
                result[i].b1 =b[16 * i + 1];
                result[i].b2 = b[16 * i + 2];
                result[i].b3 = b[16 * i + 3];
                result[i].b4 = b[16 * i + 4];
                result[i].b5 = b[16 * i + 5];
                result[i].b6= b[16 * i + 6];
                result[i].b7 = b[16 * i + 7];
                result[i].b8 = b[16 * i + 8];
                result[i].b9 = b[16 * i + 9];
                result[i].b10 = b[16 * i + 10];
                result[i].b11 = b[16 * i + 11];
                result[i].b12 = b[16 * i + 12];
                result[i].b13 = b[16 * i + 13];
                result[i].b14 = b[16 * i + 14];
                result[i].b15 = b[16 * i + 15];
            }
            return result;
        }



         /// <summary>
         /// Each AddField call gives a field name, a field type, a width and a count of decimal
         /// places.
         /// </summary>
         private static void FormatLayerAnalog(TGIS_LayerVector newLayer)
        {
            newLayer.AddField("AdmStr", TGIS_FieldType.String, 3, 0);
            newLayer.AddField("Terrakey", TGIS_FieldType.Number, 8, 0);
            newLayer.AddField("AssignId", TGIS_FieldType.String, 9, 0);
            newLayer.AddField("SiteName", TGIS_FieldType.String,30, 0);
            newLayer.AddField("AssignedCh", TGIS_FieldType.String, 3, 0);
            newLayer.AddField("Channel", TGIS_FieldType.Number, 2, 0);
        }

        /// <summary>
        /// Here NoticeType is an 8-character string, while FormatLayerDigitalAssigned adds it as a
        /// 1-digit number. Code that reads this field must match the layer's schema.
        /// </summary>
        private static void FormatLayerDigital(TGIS_LayerVector newLayer)
          {
            newLayer.AddField("Terrakey", TGIS_FieldType.Number, 8, 0);
            newLayer.AddField("NoticeType", TGIS_FieldType.String, 8, 0);
          }

        private static void FormatLayerDigitalAssigned(TGIS_LayerVector newLayer)
          {
            newLayer.AddField("Terrakey", TGIS_FieldType.Number, 8, 0);
            newLayer.AddField("LinkedType", TGIS_FieldType.Number, 1, 0);
            newLayer.AddField("ChIdxAs", TGIS_FieldType.Number, 2, 0);
            newLayer.AddField("NoticeType", TGIS_FieldType.Number, 1, 0);
          }

        private static void FormatLayerOS(TGIS_LayerVector newLayer)
        {
            newLayer.AddField("Terrakey", TGIS_FieldType.Number, 8, 0);
            newLayer.AddField("freq_min", TGIS_FieldType.Float, 8, 4);
            newLayer.AddField("freq_max", TGIS_FieldType.Float, 8, 4);
            newLayer.AddField("AdmStr", TGIS_FieldType.String, 3, 0);
            newLayer.AddField("AssignId", TGIS_FieldType.String, 9, 0);
            newLayer.AddField("SiteName", TGIS_FieldType.String, 30, 0);
            newLayer.AddField("Freq", TGIS_FieldType.Float, 8, 4);

            
        }

        /// <summary>
        /// Adds the assigned digital fields, then calls FormatLayer. The Rx methods differ only in
        /// which field set comes first.
        /// </summary>
        public static void FormatLayerDigitalAssignedRx(TGIS_LayerVector newLayer)
        {
            FormatLayerDigitalAssigned(newLayer);
            FormatLayer(newLayer);
           
        }

        public static void FormatLayerDigitalRx(TGIS_LayerVector newLayer)
        {
            FormatLayerDigital(newLayer);
            FormatLayer(newLayer);
        }

        public static void FormatLayerAnalogRx(TGIS_LayerVector newLayer)
        {
            FormatLayerAnalog(newLayer);
            FormatLayer(newLayer);
        }



        /// <summary>
        /// Adds the assigned digital fields and styles the layer. Areas get a dashed outline with
        /// no fill, and points get the blue bitmap symbol loaded from the files folder under path.
        /// </summary>
        public static void FormatLayerDigitalAssignedTx(TGIS_LayerVector llTx, string path)
        {
            FormatLayerDigitalAssigned(llTx);
            TGIS_ParamsSectionVector paramsTx = llTx.Params;
            paramsTx.Area.OutlineStyle = TGIS_PenStyle.Dash;
            paramsTx.Area.OutlineWidth = OUTLINE_WIDTH;
            paramsTx.Area.OutlineColor = TGIS_Utils.GIS_RENDER_COLOR();
            paramsTx.Area.OutlinePattern = TGIS_BrushStyle.Solid;
            paramsTx.Area.Pattern = TGIS_BrushStyle.Clear;
            // The same marker size of -14 is set by all the Tx methods and by the OS Rx marker
            // styles below.
            paramsTx.Marker.Size = -14;
            TGIS_SymbolList symbolsList = new TGIS_SymbolList();
            // The symbol file is looked up relative to path, so path must be the folder that
            // contains the files directory.
            paramsTx.Marker.Symbol = symbolsList.Prepare(System.IO.Path.Combine(path, @"files\x_14_blue.bmp"));
            paramsTx.Marker.Color = Color.Black;
            paramsTx.Marker.Pattern = TGIS_BrushStyle.Solid;
        }

        /// <summary>
        /// Same styling as FormatLayerDigitalAssignedTx, but on top of the plain digital field set.
        /// </summary>
        public static void FormatLayerDigitalTx(TGIS_LayerVector llTx, string path)
        {
            FormatLayerDigital(llTx);
            TGIS_ParamsSectionVector paramsTx = llTx.Params;
            paramsTx.Area.OutlineStyle = TGIS_PenStyle.Dash;
            paramsTx.Area.OutlineWidth = OUTLINE_WIDTH;
            paramsTx.Area.OutlineColor = TGIS_Utils.GIS_RENDER_COLOR();
            paramsTx.Area.OutlinePattern = TGIS_BrushStyle.Solid;
            paramsTx.Area.Pattern = TGIS_BrushStyle.Clear;
            paramsTx.Marker.Size = -14;
            TGIS_SymbolList symbolsList = new TGIS_SymbolList();
            paramsTx.Marker.Symbol = symbolsList.Prepare(System.IO.Path.Combine(path, @"files\x_14_blue.bmp"));
            paramsTx.Marker.Color = Color.Black;
            paramsTx.Marker.Pattern = TGIS_BrushStyle.Solid;
        }

        /// <summary>
        /// Sets only a red bitmap marker for the analog field set; no area outline style is set
        /// here.
        /// </summary>
        public static void FormatLayerAnalogTx(TGIS_LayerVector llTx ,string path)
        {
            FormatLayerAnalog(llTx);
            TGIS_ParamsSectionVector paramsTx = llTx.Params;
            paramsTx.Marker.Size = -14;
            TGIS_SymbolList symbolsList = new TGIS_SymbolList();
            paramsTx.Marker.Symbol = symbolsList.Prepare(System.IO.Path.Combine(path, @"files\x_14_red.bmp"));
            paramsTx.Marker.Color = Color.Black;
            paramsTx.Marker.Pattern = TGIS_BrushStyle.Solid;
        }

        /// <summary>
        /// Draws points as red diagonal crosses with no outline, and areas with a solid black
        /// outline and no fill. No bitmap is loaded, so no path is needed.
        /// </summary>
        public static void FormatLayerOSRx(TGIS_LayerVector llRx)
        {
            FormatLayerOS(llRx);
            TGIS_ParamsSectionVector paramsRx = llRx.Params;
            paramsRx.Marker.Size = -14;
            paramsRx.Marker.Style = TGIS_MarkerStyle.DiagCross;
            paramsRx.Marker.Color = Color.Red;
            paramsRx.Marker.Pattern = TGIS_BrushStyle.Solid;
            paramsRx.Marker.OutlineStyle = TGIS_PenStyle.Clear;
            paramsRx.Marker.OutlineWidth = 0;
            paramsRx.Marker.OutlinePattern = TGIS_BrushStyle.Clear;
            paramsRx.Area.OutlineStyle = TGIS_PenStyle.Solid;
            paramsRx.Area.OutlineWidth = OUTLINE_WIDTH;
            paramsRx.Area.OutlineColor = Color.Black;
            paramsRx.Area.OutlinePattern = TGIS_BrushStyle.Solid;
            paramsRx.Area.Pattern = TGIS_BrushStyle.Clear;
        }

        /// <summary>
        /// Like the digital Tx styling, but with a black outline and the black bitmap symbol.
        /// </summary>
        public static void FormatLayerOSTx(TGIS_LayerVector llTx, string path)
        {
            FormatLayerOS(llTx);
            TGIS_ParamsSectionVector paramsTx = llTx.Params;
            paramsTx.Area.OutlineStyle = TGIS_PenStyle.Dash;
            paramsTx.Area.OutlineWidth = OUTLINE_WIDTH;
            paramsTx.Area.OutlineColor = Color.Black;
            paramsTx.Area.OutlinePattern = TGIS_BrushStyle.Solid;
            paramsTx.Area.Pattern = TGIS_BrushStyle.Clear;
            paramsTx.Marker.Size = -14;
            TGIS_SymbolList symbolsList = new TGIS_SymbolList();
            paramsTx.Marker.Symbol = symbolsList.Prepare(System.IO.Path.Combine(path, @"files\x_14_black.bmp"));
            paramsTx.Marker.Color = Color.Black;
            paramsTx.Marker.Pattern = TGIS_BrushStyle.Solid;
        }

        /// <summary>
        /// Sets only the area outline, solid and black with no fill, and leaves the marker settings
        /// untouched.
        /// </summary>
        public static void FormatLayerOSRxNotified(TGIS_LayerVector llNoticeRx)
        {
            FormatLayerOS(llNoticeRx);
            TGIS_ParamsSectionVector paramsNoticeRx = llNoticeRx.Params;
            paramsNoticeRx.Area.OutlineStyle = TGIS_PenStyle.Solid;
            paramsNoticeRx.Area.OutlineWidth = OUTLINE_WIDTH;
            paramsNoticeRx.Area.OutlineColor = Color.Black;
            paramsNoticeRx.Area.OutlinePattern = TGIS_BrushStyle.Solid;
            paramsNoticeRx.Area.Pattern = TGIS_BrushStyle.Clear;
        }

        /// <summary>
        /// Same as the notified Rx styling, except that the outline is dashed.
        /// </summary>
        public static void FormatLayerOSTxNotified(TGIS_LayerVector llNoticeTx)
        {
            FormatLayerOS(llNoticeTx);
            TGIS_ParamsSectionVector paramsNoticeTx = llNoticeTx.Params;
            paramsNoticeTx.Area.OutlineStyle = TGIS_PenStyle.Dash;
            paramsNoticeTx.Area.OutlineWidth = OUTLINE_WIDTH;
            paramsNoticeTx.Area.OutlineColor = Color.Black;
            paramsNoticeTx.Area.OutlinePattern = TGIS_BrushStyle.Solid;
            paramsNoticeTx.Area.Pattern = TGIS_BrushStyle.Clear;
        }

        /// <summary>
        /// Applies the same field set, area style and marker style as FormatLayerOSRx; only the
        /// order of the settings differs.
        /// </summary>
        public static void FormatLayerOSRxKen(TGIS_LayerVector llKenRx)
        {
            FormatLayerOS(llKenRx);
            TGIS_ParamsSectionVector paramsKenRx = llKenRx.Params;
            paramsKenRx.Area.OutlineStyle = TGIS_PenStyle.Solid;
            paramsKenRx.Area.OutlineWidth = OUTLINE_WIDTH;
            paramsKenRx.Area.OutlineColor = Color.Black;
            paramsKenRx.Area.OutlinePattern = TGIS_BrushStyle.Solid;
            paramsKenRx.Area.Pattern = TGIS_BrushStyle.Clear;
            paramsKenRx.Marker.Size = -14;
            paramsKenRx.Marker.Style = TGIS_MarkerStyle.DiagCross;
            paramsKenRx.Marker.Color = Color.Red;
            paramsKenRx.Marker.Pattern = TGIS_BrushStyle.Solid;
            paramsKenRx.Marker.OutlineStyle = TGIS_PenStyle.Clear;
            paramsKenRx.Marker.OutlineWidth = 0;
            paramsKenRx.Marker.OutlinePattern = TGIS_BrushStyle.Clear;
        }

       
    }
}
