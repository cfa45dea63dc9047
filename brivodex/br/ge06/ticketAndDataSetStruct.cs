/*
 * Pairs a ticket string with a DataSet; because DataSet is a class, copies of the struct share the
 * same DataSet.
 */
using System.Data;

namespace brivodex.br.ge06
{
    public struct ticketAndDataSetStruct
    {
        public string ticket;
        public DataSet ds;
    }
}
