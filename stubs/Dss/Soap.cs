// Stand-in for the DSS runtime's W3C.Soap library: the Fault message that services answer with on failure.
using System;

namespace W3C.Soap
{
    public class Fault
    {
        public string Reason;
        public string Detail;

        public Fault() { }

        public static Fault FromException(Exception exception)
        {
            Fault fault = new Fault();
            fault.Reason = exception.GetType().Name + ": " + exception.Message;
            fault.Detail = exception.ToString();
            return fault;
        }

        public override string ToString()
        {
            return "Fault: " + (Reason ?? "(no reason)");
        }
    }
}
