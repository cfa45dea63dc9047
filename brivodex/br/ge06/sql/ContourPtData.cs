using System;
using System.Collections;
using System.Data.OleDb;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	// project 'ge06v3.DPCData.Algorithms', file 'ContourPtData.cs':

	/// <summary> 
	/// Represents the data of a single point of the contour plot.
	/// Those points will be used to plot the perimeter outside the target loss sector. 
	/// <para>This class represents a row into the <c>Contour_pt</c> table on GE06 DPC database.</para>
	/// <code>
	///Contour_pt.contourkey (type SMALLINT):
	///Allow the relationship between a Contour_pt and a Technical Characteristic of a plan record. Used to Link to Characteristic.
	///
	///Contour_pt.test_pt (type SMALLINT):
	///Position of points on loss sector perimeter. Not used in SThA software.
	///
	///Contour_pt.lat_deg, Contour_pt.lat_ns, Contour_pt.lat_min, Contour_pt.lat_sec, Contour_pt.lat_rdn (types SMALLINT, CHAR(1), SMALLINT, SMALLINT DECIMAL(10,6)):
	///Latitude in the format used to enter the data pertaining to the parameter; calculated in radians. 
	///Decimal digits not allowed in the parameters stored in minutes and seconds.
	///
	///Contour_pt.lon_deg, Contour_pt.lon_ew, Contour_pt.lon_min, Contour_pt.lon_sec, Contour_pt.lon_rdn (types SMALLINT, CHAR(1), SMALLINT, SMALLINT DECIMAL(10,6)): 
	///Longitude in the format used to enter the data pertaining to the parameter; calculated in radians. 
	///Decimal digits not allowed in the parameters stored in minutes and seconds.
	///</code>
	///</summary>
	public class ContourPtData : ISelectFlaggable
	{
	  /// <summary> Allow to check or uncheck the corresponding GridPanelRow.</summary>
	  protected  bool _sel_flag;
	  /// <summary> Warning! Don't alter this value. Identificador numérico sequencial. Preenchido automaticamente pelo sistema.</summary>
	  protected  int _id;
	  /// <summary> Indice para a tabela de ponto de contorno.
	  /// O valor deste campo pode ser repetido no 'DIGITAL_PLAN'. Campo 'Indicativo de contorno' deste último.</summary>
	  protected  int _contourkey;
	  /// <summary> Ordem do ponto de medida no contorno.
	  /// Valores na faixa de 0 a 199.</summary>
	  protected  int _test_pt;
	  /// <summary> String contendo a Longitude em notação sexadecimal</summary>
	  protected  System.String _lon_dec_noNull;
	  /// <summary> Longitude em grau decimal</summary>
	  protected  double _lon_dec;
	  /// <summary> String contendo a Latitude em notação sexadecimal</summary>
	  protected  System.String _lat_dec_noNull;
	  /// <summary> Latitude em grau decimal</summary>
	  protected  double _lat_dec;

		/// <summary>Creates a new Data instance with default values</summary>
		public ContourPtData()
		{ 
		}

	  /// <summary> 
	  /// Constructor using all the attributes, for data casting.
	  /// </summary>
		public  ContourPtData(bool __sel_flag, int __id, int __contourkey, int __test_pt, 
										double __lon_dec, System.String __lon_dec_noNull, double __lat_dec, System.String __lat_dec_noNull)
		{
			// Copies every field as given, with no range check. test_pt is not checked against the
			// documented 0..199 range.
			_sel_flag = __sel_flag; _id = __id; _contourkey = __contourkey; _test_pt = __test_pt; 
			_lon_dec = __lon_dec; _lon_dec_noNull = __lon_dec_noNull; _lat_dec = __lat_dec; _lat_dec_noNull = __lat_dec_noNull;
		}

  	  /// <summary> Sets the Comparers defined on this file to the structure</summary>
		static ContourPtData()
  	  { 
  	    // Runs once per type, before first use. It registers the sort comparers for ContourPtData
  	    // in GenericComparer.comparersByType, keyed by the full type name.
  	    Hashtable comparers4Type = new Hashtable();
  	    // Include the base type comparers
  	    GenericComparer.comparersByType["brivodex.br.ge06.sql.ContourPtData"] = comparers4Type;
  	    // The table is registered before it is filled, so a lookup during the fill sees a partial
  	    // set.
  	    ContourPtData tmp = new ContourPtData();
  	    // Inherited comparers are copied first, so the field comparers added below override any
  	    // base entry that has the same key.
  	    Hashtable baseComparers = (Hashtable)GenericComparer.comparersByType[tmp.GetType().BaseType.FullName];
  	    if (baseComparers != null) 
  	    { 
  	      IDictionaryEnumerator item = baseComparers.GetEnumerator();
  	      while (item.MoveNext())
          { 
  	        comparers4Type[item.Key] = item.Value;
  	      }
  	    }

			// For each field, a bare name and "+name" both map to ascending, and "-name" maps to
			// descending. A sort key therefore needs this exact spelling.
			comparers4Type["sel_flag"] = new ContourPtData_sel_flag_ASC_Comparer();
			comparers4Type["+sel_flag"] = new ContourPtData_sel_flag_ASC_Comparer();
			comparers4Type["-sel_flag"] = new ContourPtData_sel_flag_DESC_Comparer();
			comparers4Type["id"] = new ContourPtData_id_ASC_Comparer();
			comparers4Type["+id"] = new ContourPtData_id_ASC_Comparer();
			comparers4Type["-id"] = new ContourPtData_id_DESC_Comparer();
			comparers4Type["contourkey"] = new ContourPtData_contourkey_ASC_Comparer();
			comparers4Type["+contourkey"] = new ContourPtData_contourkey_ASC_Comparer();
			comparers4Type["-contourkey"] = new ContourPtData_contourkey_DESC_Comparer();
			comparers4Type["test_pt"] = new ContourPtData_test_pt_ASC_Comparer();
			comparers4Type["+test_pt"] = new ContourPtData_test_pt_ASC_Comparer();
			comparers4Type["-test_pt"] = new ContourPtData_test_pt_DESC_Comparer();
			comparers4Type["lon_dec"] = new ContourPtData_lon_dec_ASC_Comparer();
			comparers4Type["+lon_dec"] = new ContourPtData_lon_dec_ASC_Comparer();
			comparers4Type["-lon_dec"] = new ContourPtData_lon_dec_DESC_Comparer();
			comparers4Type["lat_dec"] = new ContourPtData_lat_dec_ASC_Comparer();
			comparers4Type["+lat_dec"] = new ContourPtData_lat_dec_ASC_Comparer();
			comparers4Type["-lat_dec"] = new ContourPtData_lat_dec_DESC_Comparer();
    }
    	/// <summary> _sel_flag allow to check or uncheck the corresponding GridPanelRow.</summary>
    	public  bool sel_flag { get { return _sel_flag;} set { _sel_flag = value; } }

    	/// <summary> _id Warning! Don't alter this value. Identificador numérico sequencial. Preenchido automaticamente pelo sistema.</summary>
    	public  int id { get { return _id;} set { _id = value; } }

    	/// <summary> _contourkey Indice para a tabela de ponto de contorno.
    	/// O valor deste campo pode ser repetido no 'DIGITAL_PLAN'. Campo 'Indicativo de contorno' deste último.</summary>
    	public  int contourkey { get { return _contourkey;} set { _contourkey = value; } }

    	/// <summary> _test_pt Ordem do ponto de medida no contorno.
    	/// Valores na faixa de 0 a 199.</summary>
    	public  int test_pt { get { return _test_pt;} set { _test_pt = value; } }

    	/// <summary> _lon_dec_noNull String contendo a Longitude em notação sexadecimal</summary>
    	public  System.String lon_dec_noNull { get { return _lon_dec_noNull;} set { _lon_dec_noNull = value; } }

    	/// <summary> _lon_dec Longitude em grau decimal</summary>
    	public  double lon_dec { get { return _lon_dec;} set { _lon_dec = value; } }

    	/// <summary> _lat_dec_noNull String contendo a Latitude em notação sexadecimal</summary>
    	public  System.String lat_dec_noNull { get { return _lat_dec_noNull;} set { _lat_dec_noNull = value; } }

    	/// <summary> _lat_dec Latitude em grau decimal</summary>
    	public  double lat_dec { get { return _lat_dec;} set { _lat_dec = value; } }
  } // end class ContourPtData
} // end namespace brivodex.br.ge06.sql
