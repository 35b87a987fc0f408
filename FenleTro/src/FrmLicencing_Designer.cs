/*
 * Builds the licensing dialog: a read-only machine ID box and two masked code boxes sit above a
 * bottom button panel, and the OK button starts disabled. Both code boxes share one TextChanged
 * handler, and Enter maps to OK while Esc maps to Cancel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenleTro.Properties;

namespace FenleTro
{
    partial class FrmLicencing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = default(IContainer);
        private StatusStrip statusStrip1;
        private Panel panel1;
        private Label lblLisansKodu;
        private TextBox txtMakineID;
        private Label lblMakineID;
        private Panel panel2;
        private Button btnIptal;
        private Button btnTamam;
        /// <summary>
        /// The mask is eight groups of four characters joined by hyphens, 39 characters in all,
        /// which is the length the TextChanged check requires.
        /// </summary>
        private MaskedTextBox txtLisansKodu;
        private MaskedTextBox txtLisansKodu2;
        private Label lblLisansKodu2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLicencing));
            this.statusStrip1 = new StatusStrip();
            this.panel1 = new Panel();
            this.txtLisansKodu2 = new MaskedTextBox();
            this.lblLisansKodu2 = new Label();
            this.txtLisansKodu = new MaskedTextBox();
            this.lblLisansKodu = new Label();
            this.txtMakineID = new TextBox();
            this.lblMakineID = new Label();
            this.panel2 = new Panel();
            this.btnIptal = new Button();
            this.btnTamam = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new Point(0, 136);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(390, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtLisansKodu2);
            this.panel1.Controls.Add(this.lblLisansKodu2);
            this.panel1.Controls.Add(this.txtLisansKodu);
            this.panel1.Controls.Add(this.lblLisansKodu);
            this.panel1.Controls.Add(this.txtMakineID);
            this.panel1.Controls.Add(this.lblMakineID);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(390, 98);
            this.panel1.TabIndex = 0;
            // 
            // txtLisansKodu2
            // 
            this.txtLisansKodu2.Location = new Point(107, 68);
            this.txtLisansKodu2.Mask = "AAAA-AAAA-AAAA-AAAA-AAAA-AAAA-AAAA-AAAA";
            this.txtLisansKodu2.Name = "txtLisansKodu2";
            this.txtLisansKodu2.Size = new Size(271, 22);
            this.txtLisansKodu2.TabIndex = 5;
            this.txtLisansKodu2.TextChanged += new System.EventHandler(this.txtLisansKodu_TextChanged);
            // 
            // lblLisansKodu2
            // 
            this.lblLisansKodu2.AutoSize = true;
            this.lblLisansKodu2.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblLisansKodu2.Location = new Point(12, 71);
            this.lblLisansKodu2.Name = "lblLisansKodu2";
            this.lblLisansKodu2.Size = new Size(92, 14);
            this.lblLisansKodu2.TabIndex = 4;
            this.lblLisansKodu2.Text = "Lisans Kodu 2";
            // 
            // txtLisansKodu
            // 
            this.txtLisansKodu.Location = new Point(107, 40);
            this.txtLisansKodu.Mask = "AAAA-AAAA-AAAA-AAAA-AAAA-AAAA-AAAA-AAAA";
            this.txtLisansKodu.Name = "txtLisansKodu";
            this.txtLisansKodu.Size = new Size(271, 22);
            this.txtLisansKodu.TabIndex = 3;
            this.txtLisansKodu.TextChanged += new System.EventHandler(this.txtLisansKodu_TextChanged);
            // 
            // lblLisansKodu
            // 
            this.lblLisansKodu.AutoSize = true;
            this.lblLisansKodu.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblLisansKodu.Location = new Point(12, 43);
            this.lblLisansKodu.Name = "lblLisansKodu";
            this.lblLisansKodu.Size = new Size(80, 14);
            this.lblLisansKodu.TabIndex = 2;
            this.lblLisansKodu.Text = "Lisans Kodu";
            // 
            // txtMakineID
            // 
            this.txtMakineID.Location = new Point(107, 12);
            this.txtMakineID.Name = "txtMakineID";
            this.txtMakineID.ReadOnly = true;
            this.txtMakineID.Size = new Size(271, 22);
            this.txtMakineID.TabIndex = 1;
            // 
            // lblMakineID
            // 
            this.lblMakineID.AutoSize = true;
            this.lblMakineID.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblMakineID.Location = new Point(12, 15);
            this.lblMakineID.Name = "lblMakineID";
            this.lblMakineID.Size = new Size(80, 14);
            this.lblMakineID.TabIndex = 0;
            this.lblMakineID.Text = "Makine ID\'si";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnIptal);
            this.panel2.Controls.Add(this.btnTamam);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 98);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(390, 38);
            this.panel2.TabIndex = 1;
            // 
            // btnIptal
            // 
            this.btnIptal.DialogResult = DialogResult.Cancel;
            this.btnIptal.FlatStyle = FlatStyle.Flat;
            this.btnIptal.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnIptal.Image = Resources.delete_icon;
            this.btnIptal.Location = new Point(298, 6);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new Size(80, 25);
            this.btnIptal.TabIndex = 1;
            this.btnIptal.Text = "İptal";
            this.btnIptal.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnIptal.UseVisualStyleBackColor = true;
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // btnTamam
            // 
            this.btnTamam.Enabled = false;
            this.btnTamam.FlatStyle = FlatStyle.Flat;
            this.btnTamam.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnTamam.Image = Resources.ok_icon;
            this.btnTamam.Location = new Point(212, 6);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new Size(80, 25);
            this.btnTamam.TabIndex = 0;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnTamam.UseVisualStyleBackColor = true;
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // FrmLicencing
            // 
            this.AcceptButton = this.btnTamam;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnIptal;
            this.ClientSize = new Size(390, 158);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLicencing";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FenleTro :: Lisanslama";
            this.Shown += new System.EventHandler(this.FrmLicencing_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
