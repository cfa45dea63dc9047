/*
 * Contract that exposes rows, column headers, column widths, a file name and a has-data flag so an
 * object's data can be written to a file.
 */
namespace brivodex.br.ge06
{
	using System.Collections;

	public interface IExportableToFile
	{
		ArrayList Data {get;}
		string[] ColHeadersForExport{get;}
		StringInt[] ColWidthsForExport{get;}
		string FileNameForExport{get;}
		bool HasDataToExport{get;}
	}
}
