using System.Windows.Forms;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// Lists what an object tells about itself, caption and value, one per row.
    /// </summary>
    public partial class GenericPropertyInformationForm : ExtendedFormBase
    {
        public GenericPropertyInformationForm()
        {
            InitializeComponent();
        }

        public void Initialize(IPropertyGridInformationProvider provider)
        {
            informationListView.Items.Clear();
            foreach (var information in provider.GetPropertyGridInformation())
            {
                informationListView.Items.Add(new ListViewItem(new[] { information.Key, information.Value }));
            }
        }
    }
}
