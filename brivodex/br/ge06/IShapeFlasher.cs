/*
 * Contract to flash a shape given by a terrakey and an integer type.
 */
namespace brivodex.br.ge06
{
	public interface IShapeFlasher
	{
		void FlashShape(int terrakey,int type);
	}
}
