// Stand-in for Microsoft Excel ("Excel.Application"): keeps the cell values and SaveAs writes them as an HTML table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;

namespace ExcelStandIn
{
    // Mono has no COM: Microsoft.VisualBasic's CreateObject finds this class by its ProgId in an assembly beside the program.
    [ComVisible(true), ProgId("Excel.Application")]
    public class Application
    {
        public Workbooks Workbooks = new Workbooks();
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        /// <summary>
        /// Quit does nothing in this stub, unlike Excel, which shuts the application down.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        /// <summary>
        /// The template argument is ignored here; Excel would base the new workbook on it.
        /// </summary>
        public Workbook Add(object template) { return new Workbook(); }
    }

    public class Workbook
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Cells = new SortedDictionary<int, SortedDictionary<int, object>>();

        // The program's own interop interfaces (Microsoft.Office.Interop.Excel in FenleTro) are served by a proxy:
        // the C# compiler does not let another assembly implement [TypeIdentifier] types.
        public object ActiveSheet { get { return SheetObject.Create(Type.GetType("Microsoft.Office.Interop.Excel._Worksheet, FenleTro", true), this, 1, 1); } }

        /// <summary>
        /// FileFormat is ignored: the cells are always written as a UTF-8 HTML table, whereas Excel
        /// writes the workbook in the format asked for.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">\r\n");
            int columns = 0;
            foreach (SortedDictionary<int, object> row in Cells.Values) foreach (int c in row.Keys) columns = Math.Max(columns, c);
            foreach (SortedDictionary<int, object> row in Cells.Values)
            {
                html.Append("<tr>");
                for (int c = 1; c <= columns; c++)
                {
                    object value;
                    row.TryGetValue(c, out value);
                    html.Append("<td>").Append(WebUtility.HtmlEncode(Convert.ToString(value))).Append("</td>");
                }
                html.Append("</tr>\r\n");
            }
            html.Append("</table></body></html>\r\n");
            File.WriteAllText(Convert.ToString(Filename), html.ToString(), new UTF8Encoding(true));
        }

        /// <summary>
        /// This does nothing and ignores SaveChanges, unlike Excel, which closes the workbook and
        /// saves it first when SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges) { }
    }

    // One object per sheet, range, font, border ... : cell values are kept, formatting is accepted and ignored.
    internal class SheetObject : RealProxy, IRemotingTypeInfo
    {
        private readonly Workbook workbook;
        private readonly int row, column;

        private SheetObject(Type type, Workbook workbook, int row, int column) : base(type)
        {
            this.workbook = workbook;
            this.row = row;
            this.column = column;
        }

        internal static object Create(Type type, Workbook workbook, int row, int column)
        {
            return new SheetObject(type, workbook, row, column).GetTransparentProxy();
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o) { return fromType.Namespace == "Microsoft.Office.Interop.Excel"; }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
            object result = null;
            int r = row, c = column;
            // range[row, column] (the default member) and sheet.Range[cell1, cell2] address cells relative to this object.
            if (call.MethodName.EndsWith("_Default") && call.InArgCount >= 2 && call.GetInArg(0) is int && call.GetInArg(1) is int)
            {
                r = row + (int)call.GetInArg(0) - 1;
                c = column + (int)call.GetInArg(1) - 1;
            }
            else if (call.MethodName == "get_Range" && RemotingServices.IsTransparentProxy(call.GetInArg(0)))
            {
                SheetObject first = (SheetObject)RemotingServices.GetRealProxy(call.GetInArg(0));
                r = first.row;
                c = first.column;
            }

            if (call.MethodName == "set__Default")
            {
                SortedDictionary<int, object> cells;
                if (!workbook.Cells.TryGetValue(r, out cells)) workbook.Cells[r] = cells = new SortedDictionary<int, object>();
                cells[c] = call.GetInArg(call.InArgCount - 1);
            }
            else if (call.MethodName == "get__Default" && returnType == typeof(object))
            {
                result = Create(call.MethodBase.DeclaringType, workbook, r, c);
            }
            else if (returnType.IsInterface)
            {
                result = Create(returnType, workbook, r, c);
            }
            else if (returnType.IsValueType && returnType != typeof(void))
            {
                result = Activator.CreateInstance(returnType);
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
