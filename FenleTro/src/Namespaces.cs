// FrmAnaForm.YetkiVeSubeStokDugmeleri.cs names these namespaces in its using lines; none of their types is used by the program.
namespace FenleTro.Arcsoft { }
namespace FenleTro.Islemler { }
