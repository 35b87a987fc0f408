// Stand-in for DevExpress.XtraWaitForm, DevExpress.LookAndFeel and DevExpress.Skins (FrmAnaForm.YetkiVeSubeStokDugmeleri.cs imports them and uses nothing from them).
namespace DevExpress.XtraWaitForm
{
    /// <summary>A plain wait form; nothing in FenleTro shows one.</summary>
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skins are not drawn: the skin name is only kept.</summary>
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel varsayilan = new UserLookAndFeel();
        public static UserLookAndFeel Default { get { return varsayilan; } }
        public string SkinName { get; set; }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}
