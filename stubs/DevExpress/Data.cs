// Stand-in for DevExpress.Data: summary types, sort order and the custom-summary event the grid raises.
namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    /// <summary>Raised by the grid with Start, then Calculate once per row, then Finalize, one summary item at a time.</summary>
    public class CustomSummaryEventArgs : System.EventArgs
    {
        public bool IsTotalSummary { get; internal set; }
        public bool IsGroupSummary { get { return !IsTotalSummary; } }
        public object Item { get; internal set; }
        public CustomSummaryProcess SummaryProcess { get; internal set; }
        public int RowHandle { get; internal set; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
    }
}
