namespace BRIRINEX
{
    public partial class ucPhoneBook
    {
        internal System.Windows.Forms.Panel pnlSuggest;
        internal System.Windows.Forms.ListView lvSuggest;
        internal System.Windows.Forms.ColumnHeader colName;
        internal System.Windows.Forms.ColumnHeader colCompany;
        internal System.Windows.Forms.ColumnHeader colNumber;
        internal System.Windows.Forms.ColumnHeader colNrCount;
        internal System.Windows.Forms.ImageList ilSuggestImages;

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlSuggest = new System.Windows.Forms.Panel();
            this.lvSuggest = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCompany = new System.Windows.Forms.ColumnHeader();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colNrCount = new System.Windows.Forms.ColumnHeader();
            this.ilSuggestImages = new System.Windows.Forms.ImageList(this.components);
            this.pnlSuggest.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlSuggest
            //
            this.pnlSuggest.BackColor = System.Drawing.Color.Black;
            this.pnlSuggest.Controls.Add(this.lvSuggest);
            this.pnlSuggest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSuggest.Location = new System.Drawing.Point(0, 0);
            this.pnlSuggest.Name = "pnlSuggest";
            this.pnlSuggest.Size = new System.Drawing.Size(425, 35);
            this.pnlSuggest.TabIndex = 5;
            //
            // lvSuggest
            //
            this.lvSuggest.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvSuggest.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colCompany, this.colNumber, this.colNrCount });
            this.lvSuggest.FullRowSelect = true;
            this.lvSuggest.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvSuggest.HideSelection = false;
            this.lvSuggest.Location = new System.Drawing.Point(0, 6);
            this.lvSuggest.Margin = new System.Windows.Forms.Padding(0);
            this.lvSuggest.MultiSelect = false;
            this.lvSuggest.Name = "lvSuggest";
            this.lvSuggest.ShowGroups = false;
            this.lvSuggest.Size = new System.Drawing.Size(425, 23);
            this.lvSuggest.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvSuggest.TabIndex = 3;
            this.lvSuggest.UseCompatibleStateImageBehavior = false;
            this.lvSuggest.View = System.Windows.Forms.View.Details;
            //
            // colName
            //
            this.colName.Text = "Name";
            this.colName.Width = 174;
            //
            // colCompany
            //
            this.colCompany.Text = "Company";
            this.colCompany.Width = 110;
            //
            // colNumber
            //
            this.colNumber.Text = "Number";
            this.colNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colNumber.Width = 100;
            //
            // colNrCount
            //
            this.colNrCount.Width = 18;
            //
            // ucPhoneBook
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSuggest);
            this.MinimumSize = new System.Drawing.Size(425, 35);
            this.Name = "cfsPhoneBook";
            this.Size = new System.Drawing.Size(425, 35);
            this.pnlSuggest.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
