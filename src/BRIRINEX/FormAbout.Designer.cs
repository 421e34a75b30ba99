using System.Drawing;
using System.Windows.Forms;

namespace BRIRINEX
{
    public partial class FormAbout : System.Windows.Forms.Form
    {
        internal PictureBox pbLogo;
        internal Label lblProduct;
        internal Label lblVersion;
        internal Label lblCompany;
        internal Button btnOK;

        private void InitializeComponent()
        {
            this.pbLogo = new PictureBox();
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblCompany = new Label();
            this.btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)this.pbLogo).BeginInit();
            this.SuspendLayout();
            //
            // pbLogo
            //
            this.pbLogo.Location = new Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(96, 96);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            //
            // lblProduct
            //
            this.lblProduct.AutoEllipsis = true;
            this.lblProduct.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblProduct.Location = new Point(120, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(200, 24);
            this.lblProduct.TabIndex = 1;
            //
            // lblVersion
            //
            this.lblVersion.AutoEllipsis = true;
            this.lblVersion.Location = new Point(120, 44);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(200, 18);
            this.lblVersion.TabIndex = 2;
            //
            // lblCompany
            //
            this.lblCompany.AutoEllipsis = true;
            this.lblCompany.Location = new Point(120, 66);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(200, 18);
            this.lblCompany.TabIndex = 3;
            //
            // btnOK
            //
            this.btnOK.Location = new Point(245, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // FormAbout
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(332, 151);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)this.pbLogo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
