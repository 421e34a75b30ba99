/*
 * Fills the About dialog at construction: once InitializeComponent has created the controls, it
 * wires OK to close the form and sets the icon, logo, caption and labels from embedded resources
 * and the application's product info. InitializeComponent must run first, because the controls are
 * null until then.
 */
using System;

namespace BRIRINEX
{
    /// <summary>
    /// Modeless About box. Closing it disposes it, and BRIRINEXManager.ShowAbout then makes a new
    /// one.
    /// </summary>
    public partial class FormAbout
    {
        public FormAbout()
        {
            this.InitializeComponent();
            this.btnOK.Click += btnOK_Click;

            this.Icon = My.Resources.Resources.ico_renronor;
            this.pbLogo.Image = My.Resources.Resources.company_renronor;
            this.Text = "About " + My.MyProject.Application.Info.ProductName;
            this.lblProduct.Text = My.MyProject.Application.Info.ProductName;
            this.lblVersion.Text = "Version " + GenericFunctions.GetApplicationRevision();
            this.lblCompany.Text = My.MyProject.Application.Info.CompanyName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
