// Stand-in for CrystalDecisions.CrystalReports.Engine (ReportDocument, ReportClass, Database.Tables, ParameterFields): a report runs the query its definition names and yields the rows.
//
// Report definition (plain XML, UTF-8). A ReportClass subclass reads the file named by ResourceName (default:
// "<ClassName>.rpt") beside the program (Application.StartupPath), else an embedded resource of the subclass's
// assembly whose name ends with that name:
//   <Report Title="REPORT TITLE">
//     <Procedure>dbo.StoredProcedureName</Procedure>          (a stored procedure; every '@' parameter is passed)
//     or <Query>SELECT ... WHERE x = @Name</Query>              (T-SQL; the '@' parameters the text names are passed)
//     <Field Name="column" Caption="Header" Format="n2" />     (zero or more; none = every column of the result)
//   </Report>
// Parameters are set by name through ParameterFields[name].CurrentValues (the last value added counts). Names starting
// with '@' are SQL parameters; the others (e.g. SirketIsmi, Kriterler) are shown as header lines above the rows.
// The connection is the logon info applied to the first table: ServerName, DatabaseName, UserID, Password.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private Database database;
        public Database Database { get { return database ?? (database = new Database(GetType().Name)); } }
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();

        internal virtual string TanimAdi { get { return GetType().Name + ".rpt"; } }

        internal XElement Tanim()
        {
            var yol = Path.Combine(Application.StartupPath, TanimAdi);
            if (File.Exists(yol)) return XDocument.Load(yol).Root;
            var asm = GetType().Assembly;
            var kaynak = asm.GetManifestResourceNames().FirstOrDefault(n => n == TanimAdi || n.EndsWith("." + TanimAdi, StringComparison.OrdinalIgnoreCase));
            if (kaynak == null) throw new FileNotFoundException("Rapor tanımı bulunamadı: " + TanimAdi, yol);
            using (var s = asm.GetManifestResourceStream(kaynak)) return XDocument.Load(s).Root;
        }

        /// <summary>Runs the definition's procedure or query; gives the title, the header lines and the fields (name, caption, format) to show.</summary>
        internal DataTable Calistir(out string baslik, out List<string> ustBilgi, out List<string[]> alanlar)
        {
            var tanim = Tanim();
            baslik = (string)tanim.Attribute("Title") ?? "";
            alanlar = tanim.Elements("Field").Select(f => new[] { (string)f.Attribute("Name"), (string)f.Attribute("Caption") ?? (string)f.Attribute("Name"), (string)f.Attribute("Format") ?? "" }).ToList();
            ustBilgi = ParameterFields.Where(p => !p.Name.StartsWith("@")).Select(p => Convert.ToString(p.Deger)).ToList();
            var prosedur = (string)tanim.Element("Procedure");
            var sorgu = prosedur ?? (string)tanim.Element("Query") ?? throw new InvalidDataException(TanimAdi + ": Procedure ya da Query yok.");
            var oturum = Database.Tables.Cast<Table>().Select(t => t.Uygulanan).FirstOrDefault(u => u != null) ?? throw new InvalidOperationException("Rapora oturum bilgisi uygulanmadı.");
            var b = new SqlConnectionStringBuilder { DataSource = oturum.ServerName ?? "", InitialCatalog = oturum.DatabaseName ?? "" };
            if (string.IsNullOrEmpty(oturum.UserID)) b.IntegratedSecurity = true; else { b.UserID = oturum.UserID; b.Password = oturum.Password ?? ""; }
            var tablo = new DataTable();
            using (var cn = new SqlConnection(b.ConnectionString))
            using (var cmd = new SqlCommand(sorgu, cn) { CommandType = prosedur != null ? CommandType.StoredProcedure : CommandType.Text })
            {
                foreach (var p in ParameterFields.Where(p => p.Name.StartsWith("@") && (prosedur != null || sorgu.IndexOf(p.Name, StringComparison.OrdinalIgnoreCase) >= 0)))
                    cmd.Parameters.AddWithValue(p.Name, p.Deger ?? DBNull.Value);
                new SqlDataAdapter(cmd).Fill(tablo);
            }
            return tablo;
        }
    }

    /// <summary>Base of the program's report classes; ResourceName names the definition file.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        internal override string TanimAdi { get { return string.IsNullOrEmpty(ResourceName) ? base.TanimAdi : ResourceName; } }
    }

    public class Database
    {
        internal Database(string tabloAdi) { Tables = new Tables(); Tables.Liste.Add(new Table { Name = tabloAdi }); }
        public Tables Tables { get; }
    }

    public class Tables : IEnumerable
    {
        internal readonly List<Table> Liste = new List<Table>();
        public int Count { get { return Liste.Count; } }
        public Table this[int index] { get { return Liste[index]; } }
        public IEnumerator GetEnumerator() { return Liste.GetEnumerator(); }
    }

    public class Table
    {
        internal ConnectionInfo Uygulanan;
        public string Name { get; internal set; }
        public TableLogOnInfo LogOnInfo { get; } = new TableLogOnInfo();
        public void ApplyLogOnInfo(TableLogOnInfo logonInfo)
        {
            var c = logonInfo.ConnectionInfo;
            Uygulanan = new ConnectionInfo { ServerName = c.ServerName, DatabaseName = c.DatabaseName, UserID = c.UserID, Password = c.Password };
        }
    }

    /// <summary>Parameter fields by name; a name not seen before is added.</summary>
    public class ParameterFieldDefinitions : IEnumerable<ParameterFieldDefinition>
    {
        private readonly List<ParameterFieldDefinition> liste = new List<ParameterFieldDefinition>();
        public ParameterFieldDefinition this[string name]
        {
            get
            {
                var p = liste.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (p == null) liste.Add(p = new ParameterFieldDefinition(name));
                return p;
            }
        }
        public int Count { get { return liste.Count; } }
        public IEnumerator<ParameterFieldDefinition> GetEnumerator() { return liste.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return liste.GetEnumerator(); }
    }

    public class ParameterFieldDefinition
    {
        internal ParameterFieldDefinition(string name) { Name = name; }
        public string Name { get; }
        public ParameterValues CurrentValues { get; } = new ParameterValues();
        internal object Deger { get { return (CurrentValues.LastOrDefault() as ParameterDiscreteValue)?.Value; } }
    }
}
