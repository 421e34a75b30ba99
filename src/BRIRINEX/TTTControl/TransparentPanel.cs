/*
 * A Panel that ORs extended window style 32 into its creation parameters and leaves background
 * painting empty.
 */
using System.Windows.Forms;

namespace BRIRINEX.TTTControl
{
    public class TransparentPanel : Panel
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle = createParams.ExStyle | 32;
                return createParams;
            }
        }

        /// <summary>
        /// Not calling the base method means no background fill is drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
