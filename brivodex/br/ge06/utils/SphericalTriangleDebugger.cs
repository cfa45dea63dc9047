/*
 * Callback hook that receives a SphericalTriangle to display.
 */
namespace brivodex.br.ge06.utils
{
	public interface SphericalTriangleDebugger
	{
		void Display(SphericalTriangle t);
	}
}
