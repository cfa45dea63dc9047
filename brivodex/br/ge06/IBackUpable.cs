/*
 * Contract for any type exposing a readable and writable integer pub_no.
 */
namespace brivodex.br.ge06
{
	public interface IBackUpable { int pub_no{get;set;} }
}
