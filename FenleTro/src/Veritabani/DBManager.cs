/*
 * Wraps one ADO.NET connection for the provider picked by DataProvider, along with an optional
 * open transaction and a pending array of named parameter values. A caller opens the connection
 * and may begin a transaction. It then fills the array through CreateParameters and AddParameters
 * and runs an Execute method. Every Execute call goes through KomutHazirla, which builds the
 * command from the shared connection, the current transaction and whatever the array holds at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using FenleTro.Classes;

namespace FenleTro.Veritabani
{
    /// <summary>
    /// Bir veritabanı bağlantısı, açık işlemi (transaction) ve son CreateParameters ile hazırlanan
    /// parametre listesi. Parametre listesi bir sonraki CreateParameters çağrısına kadar her komuta eklenir.
    /// </summary>
    public class DBManager
    {
        /// <summary>
        /// Chosen once in the constructor; it creates both the connection and, in ExecuteDataSet,
        /// the data adapter, so the two always belong to the same provider.
        /// </summary>
        private readonly DbProviderFactory fabrika;
        private readonly string connectionString;
        private readonly IDbConnection connection;
        private IDbTransaction transaction;
        /// <summary>
        /// Starts as an empty array, so commands built before any CreateParameters call carry no
        /// parameters.
        /// </summary>
        private KeyValuePair<string, object>[] parametreler = new KeyValuePair<string, object>[0];

        public DBManager(DataProvider providerType, string connectionString)
        {
            switch (providerType)
            {
                case DataProvider.SqlServer: fabrika = SqlClientFactory.Instance; break;
                case DataProvider.Oracle: fabrika = OracleClientFactory.Instance; break;
                case DataProvider.OleDb: fabrika = OleDbFactory.Instance; break;
                case DataProvider.Odbc: fabrika = OdbcFactory.Instance; break;
                default: throw new NotSupportedException(providerType.ToString());
            }
            this.connectionString = connectionString;
            connection = fabrika.CreateConnection();
            connection.ConnectionString = connectionString;
        }

        public IDbConnection Connection { get { return connection; } }

        /// <summary>Verilen bağlantı metni (şifresiyle birlikte).</summary>
        public string ConnectionString { get { return connectionString; } }

        public void Open()
        {
            if (connection.State != ConnectionState.Open)
            {
                // A connection in any state other than Open or Closed, such as Broken, is closed
                // first so that Open can succeed.
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                connection.Open();
            }
        }

        public void Close()
        {
            // An uncommitted transaction is disposed rather than committed, and the field is
            // cleared so later commands no longer carry it.
            if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            if (connection.State != ConnectionState.Closed)
                connection.Close();
        }

        public void BeginTransaction()
        {
            // The connection must already be open; the transaction is then attached to every
            // command built until Commit, RollBack or Close clears the field.
            transaction = connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            // Needs a prior BeginTransaction; with no transaction the field is null and this call
            // throws.
            transaction.Commit();
            transaction = null;
        }

        public void RollBackTransaction()
        {
            transaction.Rollback();
            transaction = null;
        }

        public void CreateParameters(int count)
        {
            // Every later AddParameters index must lie between 0 and count-1; count 0 drops all
            // parameters for the following commands.
            parametreler = new KeyValuePair<string, object>[count];
        }

        public void AddParameters(int index, string name, object value)
        {
            // A null value becomes DBNull.Value so the provider sends SQL NULL; reusing an index
            // overwrites the earlier entry.
            parametreler[index] = new KeyValuePair<string, object>(name, value ?? DBNull.Value);
        }

        private IDbCommand KomutHazirla(CommandType commandType, string commandText)
        {
            IDbCommand command = connection.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            // Timeout in seconds for every command this class runs.
            command.CommandTimeout = 600;
            command.Transaction = transaction;
            foreach (KeyValuePair<string, object> p in parametreler)
            {
                // Slots that AddParameters never filled hold a null key; for example,
                // CreateParameters(3) with only indexes 0 and 2 set gives the command two
                // parameters.
                if (p.Key == null)
                    continue;
                IDbDataParameter parametre = command.CreateParameter();
                parametre.ParameterName = p.Key;
                parametre.Value = p.Value;
                command.Parameters.Add(parametre);
            }
            return command;
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            using (IDbCommand command = KomutHazirla(commandType, commandText))
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar(CommandType commandType, string commandText)
        {
            using (IDbCommand command = KomutHazirla(commandType, commandText))
                return command.ExecuteScalar();
        }

        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            // The command is left undisposed; the caller owns the returned reader and must close
            // it.
            return KomutHazirla(commandType, commandText).ExecuteReader();
        }

        public DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            using (IDbCommand command = KomutHazirla(commandType, commandText))
            {
                DbDataAdapter adapter = fabrika.CreateDataAdapter();
                // The cast holds for all four factories, whose commands derive from DbCommand;
                // Fill opens a closed connection itself and closes it again afterwards.
                adapter.SelectCommand = (DbCommand)command;
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }
    }
}
