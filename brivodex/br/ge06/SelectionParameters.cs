/*
 * Carries one public filter string, which is null in a default-constructed struct.
 */
namespace brivodex.br.ge06
{
    public struct SelectionParameters
    {
        public string filter;
    }
}
