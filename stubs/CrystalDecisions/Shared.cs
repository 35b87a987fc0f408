// Stand-in for CrystalDecisions.Shared: logon info and parameter values as the program sets them.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CrystalDecisions.Shared
{
    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public NameValuePairs2 LogonProperties { get; } = new NameValuePairs2();
    }

    public class NameValuePairs2 : List<NameValuePair2> { }

    public class NameValuePair2
    {
        public NameValuePair2(object name, object value) { Name = name; Value = value; }
        public object Name { get; set; }
        public object Value { get; set; }
    }

    public abstract class ParameterValue { }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : Collection<ParameterValue> { }
}
