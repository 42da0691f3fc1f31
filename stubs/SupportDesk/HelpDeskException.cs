// Stand-in for the help desk server: a refused request and the HTTP status it answers with.
using System;

namespace SupportDesk
{
    internal sealed class HelpDeskException : Exception
    {
        internal HelpDeskException(int status, string message) : base(message)
        {
            Status = status;
        }

        internal int Status { get; }
    }
}
