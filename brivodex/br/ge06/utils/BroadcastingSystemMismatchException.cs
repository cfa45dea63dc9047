/*
 * An exception type for a broadcasting system mismatch, with an optional message passed on to
 * Exception.
 */
using System;

namespace brivodex.br.ge06.utils
{
    public class BroadcastingSystemMismatchException : Exception
    {
        public BroadcastingSystemMismatchException() : base(){ }
        public BroadcastingSystemMismatchException(String what) : base(what){}
    }
}
