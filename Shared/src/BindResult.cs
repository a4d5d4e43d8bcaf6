/*
 * Carries two read-only flags, Error and AddrInUse, set once by the constructor; the private
 * setters keep them fixed afterward.
 */
using System.Net.Sockets;

namespace Shared
{
    public class BindResult
    {
        public BindResult(bool error, bool addrInUse)
        {
            Error = error;
            AddrInUse = addrInUse;
        }

        public bool Error
        {
            get;
            private set;
        }

        public bool AddrInUse
        {
            get;
            private set;
        }
    };
}
