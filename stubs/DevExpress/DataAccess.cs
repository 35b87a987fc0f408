// Stand-in for DevExpress.DataAccess (+ .ConnectionParameters, .Sql): data connections, the connection event of the dashboard viewer and the SQL data provider.
using System;

namespace DevExpress.DataAccess
{
    public abstract class DataConnectionBase
    {
        public string Name { get; set; }
    }

    /// <summary>ParametersSerializable is not read: the viewer asks the form for the connection through ConfigureDataConnection.</summary>
    public class DataConnection : DataConnectionBase
    {
        public string ParametersSerializable { get; set; }
        public string ProviderKey { get; set; }
    }

    public abstract class DataProviderBase
    {
        /// <summary>The T-SQL the dashboard viewer runs; dashboard parameters are bound as @Name.</summary>
        public string SqlQuery { get; set; }
    }

    public delegate void ConfigureDataConnectionEventHandler(object sender, ConfigureDataConnectionEventArgs e);
    public class ConfigureDataConnectionEventArgs : EventArgs
    {
        public ConfigureDataConnectionEventArgs(string connectionName, ConnectionParameters.DataConnectionParametersBase connectionParameters)
        { ConnectionName = connectionName; ConnectionParameters = connectionParameters; }
        public string ConnectionName { get; }
        public ConnectionParameters.DataConnectionParametersBase ConnectionParameters { get; set; }
    }
}

namespace DevExpress.DataAccess.ConnectionParameters
{
    public abstract class DataConnectionParametersBase { }
    public enum MsSqlAuthorizationType { Windows, SqlServer }

    public class MsSqlConnectionParameters : DataConnectionParametersBase
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public MsSqlAuthorizationType AuthorizationType { get; set; }

        internal string ConnectionString()
        {
            var b = new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = ServerName ?? "", InitialCatalog = DatabaseName ?? "" };
            if (AuthorizationType == MsSqlAuthorizationType.Windows) b.IntegratedSecurity = true;
            else { b.UserID = UserName ?? ""; b.Password = Password ?? ""; }
            return b.ConnectionString;
        }
    }
}

namespace DevExpress.DataAccess.Sql
{
    /// <summary>The SQL provider of a dashboard data source (DataSource.SqlDataProvider).</summary>
    public class SqlDataProvider : DataProviderBase { }
}
