/*
 * Publishes the errors that the Component classes catch: the label names the method, and the
 * exception follows it, through the trace listeners of the application.
 */
using System;
using System.Diagnostics;


namespace Utility
{
    public class ManageException
    {
        public ManageException()
        {
        }

        public void PublishError(string Message, Exception Ex)
        {
            Trace.TraceError("{0}: {1}", Message, Ex);
        }
    }
}
