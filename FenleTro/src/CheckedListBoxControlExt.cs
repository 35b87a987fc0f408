/*
 * Extends the DevExpress checked list box with an extra entry that checks or unchecks every item.
 * The constructor creates the entry. Outside design mode it also appends the entry and subscribes
 * to ItemCheck. The handler reacts only when the entry itself changes, and Dispose unsubscribes.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace FenleTro
{
    public class CheckedListBoxControlExt : CheckedListBoxControl
    {
        readonly SelectAllCheckedListBoxItem checkAllItem;

        public CheckedListBoxControlExt()
        {
            checkAllItem = new SelectAllCheckedListBoxItem();
            AddCheckAllItem();
        }

        void AddCheckAllItem()
        {
            // At design time neither the entry nor the handler is added, so the designer shows no
            // extra row.
            if (DesignTimeTools.IsDesignMode)
                return;
            
            Items.Add(checkAllItem, false);
            ItemCheck += List_ItemCheck;
        }

        void List_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            var item = Items[e.Index];
            if (!IsSelectAllItemChecked(item))
                return;

            RefreshListItemsCheckState(e.State == CheckState.Checked);
        }

        bool IsSelectAllItemChecked(CheckedListBoxItem item)
        {
            // This is a reference comparison with the stored entry object, because Items.Add keeps
            // that object as the item's Value.
            return checkAllItem == item.Value;
        }

        void RefreshListItemsCheckState(bool checkAll)
        {
            if (checkAll)
                CheckAll();
            else
                UnCheckAll();
        }

        protected override void Dispose(bool disposing)
        {
            ItemCheck -= List_ItemCheck;
            base.Dispose(disposing);
        }
    }

    internal class SelectAllCheckedListBoxItem : CheckedListBoxItem
    {
        public SelectAllCheckedListBoxItem()
        {
        }
       
        public override string ToString()
        {
            return "Tümünü Seç";
        }
    }
}
