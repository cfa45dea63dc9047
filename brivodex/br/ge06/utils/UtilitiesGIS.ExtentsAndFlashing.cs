/*
 * Builds lazily filled lookup tables that map short codes to bounding boxes, and contains helpers
 * that copy a vector layer into a new layer of a viewer and flash a shape found by uid or by an
 * integer field value. The two static hashtables ctryExtents and admExtents are shared state: the
 * first GetExtentForAdm call fills both, and every later call reads them without rebuilding. Each
 * flashing path finds the shape, calls PrepareExtentForFlashing to move or resize the viewer's
 * visible extent, and only then calls Flash, so the flash happens inside the adjusted view.
 * Terrakey lookups resolve layer indices to layer objects and then hand off to
 * FlashShapeFromIntFields with the field name "Terrakey".
 */
using System;





using TatukGIS.NDK;

namespace brivodex.br.ge06.utils
{
	public partial class UtilitiesGIS
	{
		/// <summary>
		/// Fills ctryExtents with one bounding box per code. Each GisExtent call takes the minimum
		/// x and y corner first and the maximum x and y corner second, the same order later read
		/// back through XMin, YMin, XMax and YMax.
		/// </summary>
		private static void InitCtryExtents()
		{
			// A new table replaces any earlier one. Hashtable.Add throws on a repeated key, so
			// every code below must appear only once. Keys are compared case-sensitively, so "afs"
			// will not match "AFS".
			ctryExtents = new System.Collections.Hashtable();

			ctryExtents.Add("AFS", TGIS_Utils.GisExtent(16.476388931,-34.817222595,32.893054962,-22.125833511));
			ctryExtents.Add("AGL", TGIS_Utils.GisExtent(11.663611412,-18.030000687,24.080278397,-4.389722347));
			ctryExtents.Add("ALB", TGIS_Utils.GisExtent(19.282499313,39.651386261,21.051942825,42.643054962));
			ctryExtents.Add("ALG", TGIS_Utils.GisExtent(-8.667222023,18.983610153,11.986110687,37.090274811));
			ctryExtents.Add("AND", TGIS_Utils.GisExtent(1.473055482,42.444168091,1.778888822,42.665554047));
			ctryExtents.Add("AOE", TGIS_Utils.GisExtent(-17.105278015,20.765554428,-8.666388512,27.666666031));
			ctryExtents.Add("ARM", TGIS_Utils.GisExtent(43.457500458,38.843055725,46.627220154,41.277774811));
			ctryExtents.Add("ARS", TGIS_Utils.GisExtent(34.572502136,15.616944313,55.666110992,32.23638916));
			ctryExtents.Add("ASC", TGIS_Utils.GisExtent(-14.412221909,-7.983333111,-14.305555344,-7.893332958));
			ctryExtents.Add("AUT", TGIS_Utils.GisExtent(9.533611298,46.396942139,17.166389465,49.018890381));
			ctryExtents.Add("AZE", TGIS_Utils.GisExtent(44.789997101,38.393608093,50.389446259,41.898609161));
			ctryExtents.Add("AZR", TGIS_Utils.GisExtent(-31.28805542,36.934444427,-25.017221451,39.727775574));
			ctryExtents.Add("BDI", TGIS_Utils.GisExtent(28.985834122,-4.461111069,30.850000381,-2.298611164));
			ctryExtents.Add("BEL", TGIS_Utils.GisExtent(2.541666508,49.506111145,6.376111031,51.497497559));
			ctryExtents.Add("BEN", TGIS_Utils.GisExtent(0.779722214,6.219166756,3.852777719,12.395833015));
			ctryExtents.Add("BFA", TGIS_Utils.GisExtent(-5.519721985,9.393888474,2.397777796,15.083055496));
			ctryExtents.Add("BHR", TGIS_Utils.GisExtent(50.395553589,25.825555801,50.655277252,26.356388092));
			ctryExtents.Add("BIH", TGIS_Utils.GisExtent(15.683888435,42.418331146,19.614999771,45.258888245));
			ctryExtents.Add("BLR", TGIS_Utils.GisExtent(23.194442749,51.266666412,32.746112823,56.197223663));
			ctryExtents.Add("BOT", TGIS_Utils.GisExtent(19.996110916,-26.88444519,29.372220993,-17.782777786));
			ctryExtents.Add("BUL", TGIS_Utils.GisExtent(22.367776871,41.247776031,28.599721909,44.224720001));
			ctryExtents.Add("CAF", TGIS_Utils.GisExtent(14.423610687,2.220833302,27.460277557,11.000277519));
			ctryExtents.Add("CME", TGIS_Utils.GisExtent(8.504444122,1.675833344,16.207221985,13.085000038));
			ctryExtents.Add("CNR", TGIS_Utils.GisExtent(-18.16444397,27.653610229,-13.426388741,29.284723282));
			ctryExtents.Add("COD", TGIS_Utils.GisExtent(12.21583271,-13.458055496,31.302776337,5.368055344));
			ctryExtents.Add("COG", TGIS_Utils.GisExtent(11.134166718,-5.014999866,18.642498016,3.711111069));
			ctryExtents.Add("COM", TGIS_Utils.GisExtent(43.219165802,-12.3777771,44.52583313,-11.367777824));
			ctryExtents.Add("CPV", TGIS_Utils.GisExtent(-25.35194397,14.807778358,-22.66583252,17.1875));
			ctryExtents.Add("CTI", TGIS_Utils.GisExtent(-8.577222824,4.345277786,-2.48777771,10.733055115));
			ctryExtents.Add("CVA", TGIS_Utils.GisExtent(12.322221756,41.743331909,12.655278206,42.045276642));
			ctryExtents.Add("CYP", TGIS_Utils.GisExtent(32.269165039,34.5652771,34.581668854,35.67250061));
			ctryExtents.Add("CZE", TGIS_Utils.GisExtent(12.093333244,48.569721222,18.862222672,51.042221069));
			ctryExtents.Add("D", TGIS_Utils.GisExtent(5.866944313,47.280830383,15.036944389,55.055553436));
			ctryExtents.Add("DJI", TGIS_Utils.GisExtent(41.767219543,10.931944847,43.419998169,12.708333015));
			ctryExtents.Add("DNK", TGIS_Utils.GisExtent(8.087222099,54.57611084,15.14944458,57.741939545));
			ctryExtents.Add("E", TGIS_Utils.GisExtent(-9.279999733,35.266666412,4.346666336,43.776386261));
			ctryExtents.Add("EGY", TGIS_Utils.GisExtent(24.706666946,21.994720459,36.898334503,31.646944046));
			ctryExtents.Add("ERI", TGIS_Utils.GisExtent(36.443332672,12.386944771,43.121387482,17.995834351));
			ctryExtents.Add("EST", TGIS_Utils.GisExtent(21.827777863,57.562217712,28.18888855,59.664169312));
			ctryExtents.Add("ETH", TGIS_Utils.GisExtent(32.993053436,3.406666517,47.954723358,14.918333054));
			ctryExtents.Add("F", TGIS_Utils.GisExtent(-5.134722233,41.36416626,9.559165955,51.091110229));
			ctryExtents.Add("FIN", TGIS_Utils.GisExtent(19.66444397,59.778888702,31.571388245,70.086387634 ));
			ctryExtents.Add("FRO", TGIS_Utils.GisExtent(-7.651111126,61.407497406,-6.221110821,62.393054962));
			ctryExtents.Add("G", TGIS_Utils.GisExtent(-8.618610382,49.171108246,1.766111016,60.844444275));
			ctryExtents.Add("GAB", TGIS_Utils.GisExtent(8.698332787,-3.92527771,14.518610001,2.315833092));
			ctryExtents.Add("GEO", TGIS_Utils.GisExtent(39.986946106,41.051109314,46.744167328,43.609443665));
			ctryExtents.Add("GHA", TGIS_Utils.GisExtent(-3.273055553,4.726388931,1.204444408,11.161944389));
			ctryExtents.Add("GIB", TGIS_Utils.GisExtent(-5.383333206,36.115833282,-5.361944199,36.151386261));
			ctryExtents.Add("GMB", TGIS_Utils.GisExtent(-16.821666718,13.059721947,-13.798333168,13.824166298));
			ctryExtents.Add("GNB", TGIS_Utils.GisExtent(-16.720277786,10.933333397,-13.643054962,12.684165955));
			ctryExtents.Add("GNE", TGIS_Utils.GisExtent(5.615277767,-1.474722147,11.353610992,3.771666765));
			ctryExtents.Add("GRC", TGIS_Utils.GisExtent(19.377498627,34.928333282,29.641944885,41.748054504));
			ctryExtents.Add("GUI", TGIS_Utils.GisExtent(-15.080555916,7.203888416,-7.652777672,12.677222252));
			ctryExtents.Add("HNG", TGIS_Utils.GisExtent(16.110555649,45.757221222,22.896110535,48.576663971));
			ctryExtents.Add("HOL", TGIS_Utils.GisExtent(3.363888979,50.756942749,7.215833664,53.552776337));
			ctryExtents.Add("HRV", TGIS_Utils.GisExtent(13.513888359,42.371112823,19.437776566,46.549999237));
			ctryExtents.Add("I", TGIS_Utils.GisExtent(6.635277748,35.5,18.51083374,47.087776184));
			ctryExtents.Add("IRL", TGIS_Utils.GisExtent(-10.624721527,51.420276642,-6.013055325,55.368888855));
			ctryExtents.Add("IRN", TGIS_Utils.GisExtent(44.043056488,25.081110001,63.319999695,39.764163971));
			ctryExtents.Add("IRQ", TGIS_Utils.GisExtent(38.794723511,28.778608322,48.533611298,37.378330231));
			ctryExtents.Add("ISL", TGIS_Utils.GisExtent(-24.52305603,63.301940918,-13.516666412,66.5652771));
			ctryExtents.Add("ISR", TGIS_Utils.GisExtent(34.274166107,29.485834122,35.668888092,33.290275574));
			ctryExtents.Add("JOR", TGIS_Utils.GisExtent(34.959999084,29.190279007,39.301109314,33.377220154));
			ctryExtents.Add("KAZ", TGIS_Utils.GisExtent(46.456108093,40.658332825,87.305274963,55.416664124));
			ctryExtents.Add("KEN", TGIS_Utils.GisExtent(33.907218933,-4.670555592,41.913887024,5.018332958));
			ctryExtents.Add("KGZ", TGIS_Utils.GisExtent(69.273330688,39.268886566,80.285552979,43.312221527));
			ctryExtents.Add("KWT", TGIS_Utils.GisExtent(46.542221069,28.539167404,48.420276642,30.084165573));
			ctryExtents.Add("LBN", TGIS_Utils.GisExtent(35.100833893,33.062221527,36.606109619,34.690834045));
			ctryExtents.Add("LBR", TGIS_Utils.GisExtent(-11.492221832,4.346111298,-7.371944427,8.561666489));
			ctryExtents.Add("LBY", TGIS_Utils.GisExtent(9.326944351,19.500276566,25.151388168,33.170555115));
			ctryExtents.Add("LIE", TGIS_Utils.GisExtent(9.488332748,47.06388855,9.634166718,47.274723053));
			ctryExtents.Add("LSO", TGIS_Utils.GisExtent(27.01222229,-30.657499313,29.45249939,-28.578611374));
			ctryExtents.Add("LTU", TGIS_Utils.GisExtent(20.959999084,53.903053284,26.801387787,56.459720612));
			ctryExtents.Add("LUX", TGIS_Utils.GisExtent(5.741944313,49.447219849,6.521388531,50.171386719));
			ctryExtents.Add("LVA", TGIS_Utils.GisExtent(20.968610764,55.661388397,28.190832138,58.09305191));
			ctryExtents.Add("MAU", TGIS_Utils.GisExtent(56.486942291,-20.520000458,57.788883209,-10.301943779));
			ctryExtents.Add("MCO", TGIS_Utils.GisExtent(7.386388302,43.728885651,7.441388607,43.772499084));
			ctryExtents.Add("MDA", TGIS_Utils.GisExtent(26.637498856,45.483612061,30.111387253,48.468612671));
			ctryExtents.Add("MDG", TGIS_Utils.GisExtent(42.726387024,-25.594444275,50.49861145,-11.960555077));
			ctryExtents.Add("MDR", TGIS_Utils.GisExtent(-17.25138855,30.025276184,-15.855278015,33.104721069));
			ctryExtents.Add("MKD", TGIS_Utils.GisExtent(20.465278625,40.856109619,23.027500153,42.354999542));
			ctryExtents.Add("MLI", TGIS_Utils.GisExtent(-12.242499352,10.146110535,4.252500057,25.000276566));
			ctryExtents.Add("MLT", TGIS_Utils.GisExtent(14.181111336,35.803333282,14.567499161,36.074443817));
			ctryExtents.Add("MNE", TGIS_Utils.GisExtent(18.456388474,41.84916687,20.330554962,43.526943207));
			ctryExtents.Add("MOZ", TGIS_Utils.GisExtent(30.220834732,-26.860277176,40.844722748,-10.478610992));
			ctryExtents.Add("MRC", TGIS_Utils.GisExtent(-13.175555229,27.664722443,-1.028888941,35.91583252));
			ctryExtents.Add("MTN", TGIS_Utils.GisExtent(-17.071666718,14.738332748,-4.806111336,27.290277481));
			ctryExtents.Add("MWI", TGIS_Utils.GisExtent(32.6875,-17.134166718,35.924163818,-9.378610611));
			ctryExtents.Add("MYT", TGIS_Utils.GisExtent(45.041942596,-12.989443779,45.291389465,-12.67527771));
			ctryExtents.Add("NGR", TGIS_Utils.GisExtent(0.173333332,11.691944122,15.985555649,23.521110535));
			ctryExtents.Add("NIG", TGIS_Utils.GisExtent(2.694722176,4.278055668,14.668888092,13.89111042));
			ctryExtents.Add("NMB", TGIS_Utils.GisExtent(11.716388702,-28.95749855,25.266109467,-16.952775955));
			ctryExtents.Add("NOR", TGIS_Utils.GisExtent(-9.091666222,57.982501984,33.602222443,80.488334656));
			ctryExtents.Add("OMA", TGIS_Utils.GisExtent(51.904167175,16.631111145,59.847225189,26.509166718));
			ctryExtents.Add("POL", TGIS_Utils.GisExtent(14.149443626,49.002220154,24.13277626,54.83416748));
			ctryExtents.Add("POR", TGIS_Utils.GisExtent(-9.501944542,36.961666107,-6.191111088,42.134998322));
			ctryExtents.Add("QAT", TGIS_Utils.GisExtent(50.752220154,24.556110382,52.426944733,26.180831909));
			ctryExtents.Add("REU", TGIS_Utils.GisExtent(47.278053284,-21.375,55.85194397,-11.546943665));
			ctryExtents.Add("ROU", TGIS_Utils.GisExtent(20.260276794,43.623054504,29.670833588,48.263885498));
			ctryExtents.Add("RRW", TGIS_Utils.GisExtent(28.854164124,-2.826388836,30.894445419,-1.054444313));
			ctryExtents.Add("RUS", TGIS_Utils.GisExtent(19.625276566,41.209999084,169.934158325,81.848335266));
			ctryExtents.Add("S", TGIS_Utils.GisExtent(11.123055458,55.340831757,24.168611526,69.059440613));
			ctryExtents.Add("SDN", TGIS_Utils.GisExtent(21.828056335,3.493055344,38.613887787,22.22833252));
			ctryExtents.Add("SEN", TGIS_Utils.GisExtent(-17.525278091,12.30277729,-11.367499352,16.678333282));
			ctryExtents.Add("SEY", TGIS_Utils.GisExtent(46.204723358,-9.462499619,56.284168243,-4.267221928));
			ctryExtents.Add("SHN", TGIS_Utils.GisExtent(-5.789166451,-16.018333435,-5.645833492,-15.91027832));
			ctryExtents.Add("SMR", TGIS_Utils.GisExtent(12.407221794,43.903888702,12.510832787,43.987499237));
			ctryExtents.Add("SOM", TGIS_Utils.GisExtent(40.988609314,-1.671111107,51.406112671,11.97694397));
			ctryExtents.Add("SRB", TGIS_Utils.GisExtent(18.838054657,41.788608551,22.995277405,46.179718018));
			ctryExtents.Add("SRL", TGIS_Utils.GisExtent(-13.302499771,6.923610687,-10.266111374,9.996944427));
			ctryExtents.Add("STP", TGIS_Utils.GisExtent(6.46444416,0.018333333,7.440278053,1.690277815));
			ctryExtents.Add("SUI", TGIS_Utils.GisExtent(5.965833187,45.822219849,10.486110687,47.806941986));
			ctryExtents.Add("SVK", TGIS_Utils.GisExtent(16.852220535,47.739719391,22.55805397,49.593055725));
			ctryExtents.Add("SVN", TGIS_Utils.GisExtent(13.386666298,45.413330078,16.560276031,46.87638855));
			ctryExtents.Add("SWZ", TGIS_Utils.GisExtent(30.799720764,-27.315832138,32.133056641,-25.73194313));
			ctryExtents.Add("SYR", TGIS_Utils.GisExtent(35.598335266,32.315555573,42.374721527,37.300552368));
			ctryExtents.Add("TCD", TGIS_Utils.GisExtent(13.465000153,7.458611012,24.001665115,23.490278244));
			ctryExtents.Add("TGO", TGIS_Utils.GisExtent(-0.151111111,6.101944447,1.793888807,11.139165878));
			ctryExtents.Add("TJK", TGIS_Utils.GisExtent(67.300827026,36.674442291,75.175003052,41.03666687));
			ctryExtents.Add("TKM", TGIS_Utils.GisExtent(52.434997559,35.150554657,66.765830994,42.766387939));
			ctryExtents.Add("TRC", TGIS_Utils.GisExtent(-12.682222366,-37.413333893,-12.210000038,-37.056945801));
			ctryExtents.Add("TUN", TGIS_Utils.GisExtent(7.491666317,30.232500076,11.583333015,37.534999847));
			ctryExtents.Add("TUR", TGIS_Utils.GisExtent(25.671110153,35.819442749,44.821941376,42.11000061));
			ctryExtents.Add("TZA", TGIS_Utils.GisExtent(29.340833664,-11.737499237,40.437778473,-0.997222245));
			ctryExtents.Add("UAE", TGIS_Utils.GisExtent(51.11138916,22.499444962,56.381664276,26.071109772));
			ctryExtents.Add("UGA", TGIS_Utils.GisExtent(29.570833206,-1.474722147,35.024719238,4.222777367));
			ctryExtents.Add("UKR", TGIS_Utils.GisExtent(22.150276184,44.381389618,40.222221375,52.386108398));
			ctryExtents.Add("UZB", TGIS_Utils.GisExtent(55.979999542,37.185276031,73.1222229,45.551944733));
			// Together these two entries set the bounds of "PSE" in the adm table: its minimum
			// corner comes from XGZ and its maximum corner comes from XWB.
			ctryExtents.Add("XGZ", TGIS_Utils.GisExtent(34.216663361,31.200000763,34.548610687,31.586666107));
			ctryExtents.Add("XWB", TGIS_Utils.GisExtent(34.891941071,31.349720001,35.57472229,32.545555115));
			ctryExtents.Add("YEM", TGIS_Utils.GisExtent(42.568332672,12.133055687,54.4972229,18.999444962));
			ctryExtents.Add("ZMB", TGIS_Utils.GisExtent(21.996665955,-18.075555801,33.696666718,-8.190834045));
			ctryExtents.Add("ZWE", TGIS_Utils.GisExtent(25.237499237,-22.415554047,33.0625,-15.616110802));
		}

		/// <summary>
		/// Returns the bounding box for a code. The country table is checked first and the adm
		/// table second. If neither table holds the code, the method returns GisNoWorld. adm must
		/// not be null, because Trim is called on it. Surrounding whitespace is ignored, so " D "
		/// finds the entry stored under "D".
		/// </summary>
		public static TGIS_Extent GetExtentForAdm( string adm )
		{
			if (ctryExtents == null)
			{
				InitCtryExtents(); // This happens only once...
			}

			if (admExtents == null)
			{
				InitAdmExtents(); // This happens only once...
			}


			// Because the country table is searched first, a code stored in both tables would
			// always resolve to its country entry.
			if (ctryExtents.ContainsKey(adm.Trim()))
			{
				return (TGIS_Extent) ctryExtents[adm.Trim()];
			}
			
			// An unknown code is in neither table and yields an empty extent.
			if (!admExtents.ContainsKey(adm.Trim()))
			{
				return TGIS_Utils.GisNoWorld();
			}
			return (TGIS_Extent) admExtents[adm.Trim()];
		}


		/// <summary>
		/// Fills admExtents with extents that are built from, or equal to, entries of the country
		/// table.
		/// </summary>
		private static void InitAdmExtents() 
		{

			admExtents = new System.Collections.Hashtable();

			// Union of XGZ and XWB. xmin 34.2167 and ymin 31.2000 come from XGZ, and xmax 35.5747
			// and ymax 32.5456 come from XWB.
			admExtents.Add("PSE", TGIS_Utils.GisExtent(34.216663361,31.200000763,35.57472229,32.545555115));
			// Same four values as the XWB entry in the country table.
			admExtents.Add("XYZ", TGIS_Utils.GisExtent(34.891941071,31.349720001,35.57472229,32.545555115));

		}

		/// <summary>
		/// Copies the shapes of _ll that match scope into a new vector layer named newName, adds
		/// that layer to gis, and returns its index.
		/// </summary>
		static public int CopyLayerToMemory(TGIS_Viewer gis, TGIS_LayerVector _ll, string scope, string newName)
		{
			TGIS_LayerVector ll = new TGIS_LayerVector();
			ll.Name = newName;

			// Imports across the whole extent of the source layer, so only scope limits which
			// shapes are copied. TGIS_ShapeType.Unknown sets no shape-type filter.
			ll.ImportLayer(_ll, _ll.Extent, TGIS_ShapeType.Unknown, scope, false);
			gis.Add(ll);

			// The result is the index of the last item in the viewer after the add. With 4 layers
			// before the call, Count becomes 5 and the method returns 4.
			return gis.Items.Count - 1;
		}

		/// <summary>
		/// Looks up a shape by uid in the layer at the given viewer index. If the shape is found,
		/// the method adjusts the view and then flashes the shape. If the shape is missing, nothing
		/// happens.
		/// </summary>
		public static void FlashShapeFromUid(TGIS_Viewer gis, int layer, int uid)
		{
			// The item at this index must be a vector layer, because the explicit cast throws for
			// any other layer type.
			TGIS_LayerVector ll = (TGIS_LayerVector) gis.Items[layer];
			
			if (ll == null) return;

			TGIS_Shape shp = ll.GetShape(uid);

			if (shp != null)
			{
				// The view is adjusted before Flash so that the flashing shape lies inside the
				// visible extent.
				PrepareExtentForFlashing(gis, shp);
				shp.Flash(FLASH_COUNT,FLASH_DURATION_MS);
			}
		}

		/// <summary>
		/// Does the same as the index-based overload, but the caller passes the layer object
		/// directly. A null layer returns without touching the view.
		/// </summary>
		public static void FlashShapeFromUid(TGIS_ViewerWnd GIS1, TGIS_LayerVector ll, int uid)
		{
			if (ll == null) return;

			TGIS_Shape shp = ll.GetShape(uid);

			if (shp != null)
			{
				PrepareExtentForFlashing(GIS1, shp);
				shp.Flash(FLASH_COUNT,FLASH_DURATION_MS); 
			}
		}

		/// <summary>
		/// Searches a single layer by index. Passing the same index twice makes
		/// FlashShapeFromIntField leave the second layer null. For example, layer 3 becomes (3, 3),
		/// which resolves to item 3 and null.
		/// </summary>
		public static bool FlashShapeFromTerrakey(TGIS_Viewer GIS1, TGIS_Extent fullExtent, int layer, int terrakey)
		{
			return FlashShapeFromTerrakey(GIS1, fullExtent, layer, layer, terrakey);
		}
		/// <summary>
		/// Searches a single layer object, passing null as the second layer.
		/// </summary>
		public static bool FlashShapeFromTerrakey(TGIS_Viewer GIS1, TGIS_Extent fullExtent, TGIS_LayerVector layer, int terrakey)
		{
			return FlashShapeFromTerrakey(GIS1, fullExtent, layer, null, terrakey);
		}

		/// <summary>
		/// Changes GIS1.VisibleExtent so that shp can be seen. Points and polygons only widen the
		/// view when they lie outside it. Arcs that are very small relative to the view are zoomed
		/// to instead.
		/// </summary>
		private static void PrepareExtentForFlashing(TGIS_Viewer GIS1, TGIS_Shape shp)
		{
			// Factor passed to StretchExtent when the view jumps to a small arc's own extent.
			double zoom = 100; // De quantas em quantas vezes o extent 'flasheado' tem de ser maior que o extent anterior, quando estiver outside.
			// Area-ratio threshold. With a 100 x 100 view (area 10000), an arc extent of 1 x 1
			// gives a ratio of 1e-4, which is at or below 1.5e-4 and triggers the zoom. An arc
			// extent of 2 x 2 gives 4e-4, which does not.
			double zoom_inside = 1.5E-4; // De quantas em quantas vezes a area tem de ser MENOR a do VisibleExtent para ativar o 'zoom' das otras linhas.

			double xCenter, yCenter;
			double xoffset, yoffset;
			TGIS_Extent newExtent;

			// A shape already in view leaves the extent unchanged, except for an arc small enough
			// to need zooming.
			if (shp.IsInsideExtent(GIS1.VisibleExtent, TGIS_InsideType.Skeleton))
			{
				if (shp.ShapeType == TGIS_ShapeType.Arc)
				{
					// A horizontal or vertical arc has a zero-area extent, so its ratio is 0 and
					// it always triggers the zoom.
					double areaRatio = TGIS_Utils.GisExtentArea(shp.Extent) / TGIS_Utils.GisExtentArea(GIS1.VisibleExtent);

					if (areaRatio <= zoom_inside) 
					{
						GIS1.VisibleExtent = StretchExtent(shp.Extent, zoom);
					}
				}
				return;
			}

			// calculates the center of extent
			xCenter = GIS1.VisibleExtent.XMin + (GIS1.VisibleExtent.XMax - GIS1.VisibleExtent.XMin) / 2;
			// The new extent keeps the current view's center, so the view grows outward instead of
			// panning.
			yCenter = GIS1.VisibleExtent.YMin + (GIS1.VisibleExtent.YMax - GIS1.VisibleExtent.YMin) / 2;

			// calculates the center offset
			xoffset = Math.Max(Math.Max(shp.Extent.XMax - xCenter, GIS1.VisibleExtent.XMax - xCenter), xCenter - shp.Extent.XMin);
			// Takes the larger of the current half-size and the shape's farthest distance from the
			// center on each side. For example, with a view from 0 to 10 (center 5) and a shape
			// from 12 to 14, the candidates are 9, 5 and -7, so xoffset is 9 and the new x range
			// runs from -4 to 14, covering both the old view and the shape.
			yoffset = Math.Max(Math.Max(shp.Extent.YMax - yCenter, GIS1.VisibleExtent.YMax - yCenter), yCenter - shp.Extent.YMin);

			// create new extent
			newExtent = TGIS_Utils.GisExtent(xCenter - xoffset, yCenter - yoffset, xCenter + xoffset, yCenter + yoffset);
			
			// no arcs delas eh que estamos falando ;-)
			if (shp.ShapeType == TGIS_ShapeType.Arc)
			{
				// The ratio is measured against the widened extent, because that is the view the
				// arc would otherwise be shown in.
				double areaRatio = TGIS_Utils.GisExtentArea(shp.Extent) / TGIS_Utils.GisExtentArea(newExtent);

				if (areaRatio <= zoom_inside) 
				{
					GIS1.VisibleExtent = StretchExtent(shp.Extent, zoom);
				}
				else
				{
					// The arc is large enough to see in the widened view, so the view is just
					// expanded around the old center.
					GIS1.VisibleExtent = newExtent;
				}
			}
			else // se for ponto ou poligono, eh so mudar pra esta faust.
			{
				// Points and polygons always use the widened, center-preserving extent.
				GIS1.VisibleExtent = newExtent;
			}

			return;
		}

		/// <summary>
		/// Searches by the "Terrakey" field, giving layers by viewer index. A negative index leaves
		/// that layer out.
		/// </summary>
		public static bool FlashShapeFromTerrakey(TGIS_Viewer GIS1, TGIS_Extent fullExtent, int layer1, int layer2, int terrakey)
		{
			return FlashShapeFromIntField("Terrakey", GIS1, fullExtent, layer1, layer2, terrakey);
		}

		/// <summary>
		/// Searches by the "Terrakey" field in up to two layer objects. The call passes a null
		/// second field name and 0 as its value.
		/// </summary>
		public static bool FlashShapeFromTerrakey(TGIS_Viewer GIS1, TGIS_Extent fullExtent, TGIS_LayerVector layer1, TGIS_LayerVector layer2, int terrakey)
		{
			return FlashShapeFromIntFields("Terrakey", null, GIS1, fullExtent, layer1, layer2, terrakey, 0);
		}

		/// <summary>
		/// Turns viewer indices into vector layers before delegating to FlashShapeFromIntFields.
		/// For example, (-1, 2) gives null and item 2, and (3, 3) gives item 3 and null.
		/// </summary>
		private static bool FlashShapeFromIntField(string field, TGIS_Viewer GIS1, TGIS_Extent fullExtent, int layer1, int layer2, int terrakey) 
		{
			TGIS_LayerVector ll1 = null, ll2 = null;

			// A negative index means no layer, so ll1 stays null.
			if (layer1 >= 0) ll1 = (TGIS_LayerVector) GIS1.Items[layer1];
			// An index equal to layer1 is skipped, so the same layer is never passed as both
			// arguments.
			if (layer2 != layer1 && layer2 >= 0) ll2 = (TGIS_LayerVector) GIS1.Items[layer2];

			return FlashShapeFromIntFields(field, null, GIS1, fullExtent, ll1, ll2, terrakey, 0);
		}

		/// <summary>
		/// Searches a single layer object by the named integer field. The second layer is null, and
		/// the extra field arguments are null and 0.
		/// </summary>
		public static bool FlashShapeFromIntField(string field, TGIS_Viewer GIS1, TGIS_Extent fullExtent, TGIS_LayerVector ll, int terrakey)
		{
			return FlashShapeFromIntFields(field, null, GIS1, fullExtent, ll, null, terrakey, 0);
		}
	}
}
