using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.MainView.Controls
{
    public partial class BreadCrumbControl : XtraUserControl
    {
        public BreadCrumbControl()
        {
            InitializeComponent();
            // The path stays on one line: at the designed width of 121 px a Vertical label wrapped it after the
            // first item, and the top bar showed only that.
            _labelControl.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        }

        /// <summary>
        /// Items Users and Admin give "Users &gt; Admin". An empty sequence blanks the label, and a
        /// null sequence throws.
        /// </summary>
        public void SetItems(IEnumerable<BreadCrumbItem> items)
        {
            var text = string.Join(" > ", items.Select(x => x.Text));
            _labelControl.Text = text;
        }
    }
}
