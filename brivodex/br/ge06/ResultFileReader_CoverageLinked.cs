/*
 * Builds one coverage row per linked group of assignments and stores the rows through the base
 * class's Txt2db. GetAreas reads per-terrakey shapes from the source files and looks up each
 * terrakey's geographic data through m_ConnectionIn. It merges several shapes of one terrakey into
 * one, then groups terrakeys by linkedIdx. CopyToDataTable turns each group into a row with area,
 * extent, packed transmitter points and receiver shapes. A hidden ResultFileReaderForm and the
 * vector layer ll are the workspace for area and merge calculations, and ll is replaced after each
 * merge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using brivodex.br.ge06.utils;
using TatukGIS.NDK;
using brivodex.br.ge06.forms;

namespace brivodex.br.ge06
{
	public class ResultFileReader_CoverageLinked : ResultFileReader_Coverage
	{
		/// <summary>
		/// Requests by terrakey, passed unchanged to GetAreas; every terrakey read from the source
		/// files must be present, or the indexer there throws.
		/// </summary>
		private Dictionary<int, DigitalReq> lookup;

        //TatukGIS stuff
        private brivodex.br.ge06.forms.ResultFileReaderForm frm;
        private TatukGIS.NDK.TGIS_LayerVector ll;

        /// <summary>
        /// Sets columns, key and layer names before any public method runs; SQL Server gets float
        /// columns and a NOT NULL key, while OLE DB gets double columns.
        /// </summary>
        public ResultFileReader_CoverageLinked(String dbName, bool _isMSDE, bool _isUHF, IDbConnection _ConnectionIn, Dictionary<int, DigitalReq> _lookup) : base(dbName, _isMSDE, _isUHF, _ConnectionIn) {
			lookup = _lookup;
			SHP_OBJ_CREATE_QUERY_2 = _isMSDE
				? " (idx int NOT NULL, area float, tx_pts_obj image, rx_shps_obj image, long_min_rdn float, long_max_rdn float, lat_min_rdn float, lat_max_rdn float) "
				: " (idx int, area double, tx_pts_obj image, rx_shps_obj image, long_min_rdn double, long_max_rdn double, lat_min_rdn double, lat_max_rdn double) ";
			SHP_OBJ_SELECT_QUERY_1 = "SELECT idx, area, tx_pts_obj, rx_shps_obj, long_min_rdn, long_max_rdn, lat_min_rdn, lat_max_rdn FROM  ";
			LAYER = new string[]{ "rrc_result_cov_linked_v", "rrc_result_cov_linked_u"};
			PK = "idx";
            
            //TatukGIS stuff
            frm = new ResultFileReaderForm(null, new ArrayList(), "", "", null, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            // The layer is named after the item count when it is added; for example, an empty form
            // names it "0".
            ll = new TatukGIS.NDK.TGIS_LayerVector();
            ll.Name = frm.GISDigital.Items.Count.ToString();
            frm.GISDigital.Add(ll);

		}

		/// <summary>
		/// Rows are only added to dt, and the base Txt2db saves them. A throw for an unhandled type
		/// happens before that area's row is added, and Txt2db then skips Update.
		/// </summary>
		protected void CopyToDataTable(DataTable dt, List<LinkedServiceArea> areas) {
			foreach(LinkedServiceArea areaData in areas) {
				DataRow row = dt.NewRow();
				row["idx"] = areaData.linked_idx;
				// A group without a receiver member has no receiving area, so no area and no extent.
				if(areaData.rx_shps != null) {
                row["area"] = UtilitiesGIS.CalculateAreaSize(areaData.rx_shps, ll);
				LocationExtent extent = UtilitiesGIS.GetLocationExtent(areaData.rx_shps);
				row["long_min_rdn"] = extent.longMin_rdn;
				row["long_max_rdn"] = extent.longMax_rdn;
				row["lat_min_rdn"] = extent.latMin_rdn;
				row["lat_max_rdn"] = extent.latMax_rdn;
				}
				// Pair and group types store both blobs, while a lone receiver stores only its
				// shape.
				switch(areaData.linked_type) {
					case RadiolinkAssignments.TERRESTRIAL_TRANSMITTER_RECEIVER_CG: //terrestrial_transmitter_receiver
					case RadiolinkAssignments.TERRESTRIAL_TRANSMITTER_RECEIVER_BC: //terrestrial_transmitter_receiver
					case RadiolinkAssignments.BASE_MOBILE_CG:
					case RadiolinkAssignments.BASE_MOBILE_BC:
						row["tx_pts_obj"] = areaData.tx_pts;
						row["rx_shps_obj"] = areaData.rx_shps;
						break;
					case RadiolinkAssignments.TERRESTRIAL_RECEIVER:
						row["rx_shps_obj"] = areaData.rx_shps;
						break;
					default:
						throw new Exception("unhandled notice type");
				}
				dt.Rows.Add(row);
			}
		}

		/// <summary>
		/// Returns areas keyed by linkedIdx: one entry per request for
		/// TERRESTRIAL_TRANSMITTER_RECEIVER_BC and TERRESTRIAL_RECEIVER, and one merged entry per
		/// linkedIdx for the other types.
		/// </summary>
		protected List<LinkedServiceArea> GetAreas(string[] sourceFiles, Dictionary<int, DigitalReq> digLookup) {
			List<DigitalServiceArea> candidatesFromFile = ResultFileReader_CoverageRRCD_dig.GetServiceAreas(sourceFiles, digLookup, isUHF);
			Dictionary<int, DigitalGeo> geoInfoByTerrakey = ResultFileReader_CoverageDigital.GetGeoInfo(m_ConnectionIn, isMSDE, digLookup);

			// A terrakey can appear more than once in the files, and grouping lets its shapes be
			// merged. For example, three candidates for terrakey 7 give one list of three.
			Dictionary<int, List<DigitalServiceArea>> candidatesByTerrakey = new Dictionary<int, List<DigitalServiceArea>>();
			foreach(DigitalServiceArea area in candidatesFromFile) {
				if(!candidatesByTerrakey.ContainsKey(area.terrakey)) {
					candidatesByTerrakey.Add(area.terrakey, new List<DigitalServiceArea>(new DigitalServiceArea[]{area}));
				} else {
					candidatesByTerrakey[area.terrakey].Add(area);
				}
			}

			Dictionary<int, DigitalGeo> geoInfoWithShps = new Dictionary<int, DigitalGeo>();
			foreach(int terrakey in candidatesByTerrakey.Keys) {
				// geoInfoByTerrakey must hold every terrakey read from the files, or this throws
				// KeyNotFoundException. The shape is written into the shared DigitalGeo object,
				// and the second pass reads it back through geoInfoByTerrakey.
				DigitalGeo info = geoInfoByTerrakey[terrakey];
				geoInfoWithShps.Add(terrakey, info);
				if(!candidatesByTerrakey.ContainsKey(terrakey)) {
					throw new Exception("wtf");
				} else if(candidatesByTerrakey[terrakey].Count == 1) {
					info.shpFromFile = UtilitiesGIS.Pack(candidatesByTerrakey[terrakey][0].shp_coords); 
				} else {
					ArrayList shpsForEpts = new ArrayList();
					foreach(DigitalServiceArea candidate in candidatesByTerrakey[terrakey]) {
						shpsForEpts.Add(UtilitiesGIS.Pack(candidate.shp_coords));
					}
					// CombineShps draws on ll, so the layer is deleted by name and an empty one is
					// added before the next merge.
					info.shpFromFile = UtilitiesGIS.CombineShps(shpsForEpts, ll);
                    string name = ll.Name;
                    frm.GISDigital.Delete(name);
                    ll = new TGIS_LayerVector();
                    ll.Name = frm.GISDigital.Items.Count.ToString();
                    frm.GISDigital.Add(ll);
				}
			}

			Dictionary<int, LinkedServiceArea> areaByLinkedIdx = new Dictionary<int, LinkedServiceArea>();
			Dictionary<int, List<DigitalGeo>> areasArrayByLinkedIdx = new Dictionary<int, List<DigitalGeo>>();
			foreach(int terrakey in candidatesByTerrakey.Keys) {
				DigitalReq req = digLookup[terrakey];
				DigitalGeo info = geoInfoByTerrakey[terrakey];
				LinkedServiceArea area = null;
				// Second pass: each of the two single types becomes its own area at once, and Add
				// throws if two such requests share a linkedIdx.
				switch(req.linkedType) {
					case RadiolinkAssignments.TERRESTRIAL_TRANSMITTER_RECEIVER_BC:
					case RadiolinkAssignments.TERRESTRIAL_RECEIVER:
						area = new LinkedServiceArea();
						area.reqs = 1;
						area.linked_idx = req.linkedIdx;
						area.linked_type = req.linkedType;
						area.isDAB = req.notice_typ_code == ReqUtil.NOTICE_TYPE_DS1 || req.notice_typ_code == ReqUtil.NOTICE_TYPE_DS2;
						area.rx_shps = info.shpFromFile;
						if(req.linkedType == RadiolinkAssignments.TERRESTRIAL_TRANSMITTER_RECEIVER_BC) {
							// Only the BC transmitter-receiver gets a point, taken from its own
							// coordinates; a lone receiver keeps tx_pts null.
							area.tx_pts = UtilitiesGIS.Pack(info.LongDec, info.LatDec);
						}
						areaByLinkedIdx.Add(req.linkedIdx, area);
						break;
					default:
						// The first member of a group creates the area and its member list; later
						// members only join the list.
						if(areaByLinkedIdx.ContainsKey(req.linkedIdx)) {
							areasArrayByLinkedIdx[req.linkedIdx].Add(info);
						} else {
							area = new LinkedServiceArea();
							area.linked_idx = req.linkedIdx;
							area.linked_type = req.linkedType;
							area.isDAB = req.notice_typ_code == ReqUtil.NOTICE_TYPE_DS1 || req.notice_typ_code == ReqUtil.NOTICE_TYPE_DS2;
							areaByLinkedIdx.Add(req.linkedIdx, area);
							areasArrayByLinkedIdx.Add(req.linkedIdx, new List<DigitalGeo>(new DigitalGeo[]{info}));
						}
						break;
				}
			}

            // The form and layer are replaced so that the group merges below start from an empty
            // workspace.
            frm = new ResultFileReaderForm(null, new ArrayList(), "", "", null, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            ll = new TGIS_LayerVector();
            ll.Name = frm.GISDigital.Items.Count.ToString();
            frm.GISDigital.Add(ll);

			foreach(int linkedIdx in areasArrayByLinkedIdx.Keys) {
				LinkedServiceArea linkedArea = areaByLinkedIdx[linkedIdx];
				// reqs becomes the group size; single areas keep the 1 set earlier.
				linkedArea.reqs = areasArrayByLinkedIdx[linkedIdx].Count;
				DoublesAndBytes[] tx_pts = null;
				int i = 0;
				// Only three group types have a case here; any other grouped type keeps null
				// blobs, and CopyToDataTable throws for it.
				switch(linkedArea.linked_type) {
					// A DS1 or DT1 member counts as the transmitter, and with several of them the
					// last one's point is kept; likewise the last other member supplies the shape.
					case RadiolinkAssignments.BASE_MOBILE_CG: //base_mobile_compatibility_group
						foreach(DigitalGeo geo in areasArrayByLinkedIdx[linkedIdx]) {
							if(geo.notice_type == ReqUtil.NOTICE_TYPE_DS1 || geo.notice_type == ReqUtil.NOTICE_TYPE_DT1) {
								linkedArea.tx_pts = UtilitiesGIS.Pack(geo.LongDec, geo.LatDec);
							} else {
								linkedArea.rx_shps = geo.shpFromFile;
							}
						}
						break;
					case RadiolinkAssignments.BASE_MOBILE_BC: //base_mobile_broadcasting
						// Every member adds both its shape and its position; for example, a group
						// of three gives one merged shape and three packed points.
						ArrayList rx_shps = new ArrayList();
						tx_pts = new DoublesAndBytes[areasArrayByLinkedIdx[linkedIdx].Count];
						i = 0;
						foreach(DigitalGeo geo in areasArrayByLinkedIdx[linkedIdx]) {
							rx_shps.Add(geo.shpFromFile);
							tx_pts[i] = new DoublesAndBytes();
							tx_pts[i].lon = geo.LongDec;
							tx_pts[i].lat = geo.LatDec;
							i++;
						}
						linkedArea.rx_shps = UtilitiesGIS.CombineShps(rx_shps, ll);
                        string layerName = ll.Name;
                        frm.GISDigital.Delete(layerName);
                        ll = new TGIS_LayerVector();
                        ll.Name = frm.GISDigital.Items.Count.ToString();
                        frm.GISDigital.Add(ll);
						linkedArea.tx_pts = UtilitiesGIS.Pack(tx_pts);
						break;
					case RadiolinkAssignments.TERRESTRIAL_TRANSMITTER_RECEIVER_CG: //terrestrial_transmitter_receiver_compatibility_group
						// The array has room for exactly the transmitter members.
						int txCount = 0;
						foreach(DigitalGeo geo in areasArrayByLinkedIdx[linkedIdx]) {
							if(geo.notice_type == ReqUtil.NOTICE_TYPE_DS1 || geo.notice_type == ReqUtil.NOTICE_TYPE_DT1) {
								txCount++;
							}
						}
						// Example: members of types DS1, DT1 and one other give txCount 2, two
						// packed points and the other member's shape.
						tx_pts = new DoublesAndBytes[txCount];
						i = 0;
						foreach(DigitalGeo geo in areasArrayByLinkedIdx[linkedIdx]) {
							if(geo.notice_type == ReqUtil.NOTICE_TYPE_DS1 || geo.notice_type == ReqUtil.NOTICE_TYPE_DT1) {
								tx_pts[i] = new DoublesAndBytes();
								tx_pts[i].lon = geo.LongDec;
								tx_pts[i].lat = geo.LatDec;
								i++;
							} else {
								linkedArea.rx_shps = geo.shpFromFile;
							}
						}
						linkedArea.tx_pts = UtilitiesGIS.Pack(tx_pts);
						break;
						
				}
			}

			// The list holds both single and grouped areas, since both kinds were added to
			// areaByLinkedIdx.
			return GenericUtils.GetGenericList<int, LinkedServiceArea>(areaByLinkedIdx.Values);
		}

		protected override void GetAreasAndCopyToDataTable(string[] sourceFiles, DataTable dt) {
			List<LinkedServiceArea> areas = GetAreas(sourceFiles, lookup);
			CopyToDataTable(dt, areas);
		}
	}

	/// <summary>
	/// One output row: linked_idx becomes the key, reqs counts the merged requests, and tx_pts and
	/// rx_shps hold the packed blobs that CopyToDataTable writes.
	/// </summary>
	public class LinkedServiceArea {
		public int linked_idx, linked_type;
		public bool isDAB;
		public int reqs;
		public double area;
		public string chStr;
		public byte[] tx_shps, tx_pts, rx_shps;
	}
}
