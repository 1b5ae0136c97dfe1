// Stand-in for DevComponents.DotNetBar.WizardPage: one page of a wizard, with the states of the wizard's buttons while it is shown.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class WizardPage : Panel
    {
        private eWizardButtonState _backButtonEnabled;
        private eWizardButtonState _nextButtonEnabled;
        private eWizardButtonState _nextButtonVisible;
        private eWizardButtonState _finishButtonEnabled;

        public ElementStyle Style { get; } = new ElementStyle();
        public bool InteriorPage { get; set; } = true;
        public bool AntiAlias { get; set; }

        public eWizardButtonState BackButtonEnabled
        {
            get { return _backButtonEnabled; }
            set { _backButtonEnabled = value; (Parent?.Parent as Wizard)?.UpdateButtons(); }
        }

        public eWizardButtonState NextButtonEnabled
        {
            get { return _nextButtonEnabled; }
            set { _nextButtonEnabled = value; (Parent?.Parent as Wizard)?.UpdateButtons(); }
        }

        public eWizardButtonState NextButtonVisible
        {
            get { return _nextButtonVisible; }
            set { _nextButtonVisible = value; (Parent?.Parent as Wizard)?.UpdateButtons(); }
        }

        public eWizardButtonState FinishButtonEnabled
        {
            get { return _finishButtonEnabled; }
            set { _finishButtonEnabled = value; (Parent?.Parent as Wizard)?.UpdateButtons(); }
        }

        internal void ApplyStyle()
        {
            if (!Style.BackColor.IsEmpty)
                BackColor = Style.BackColor;
            BackgroundImage = Style.BackgroundImage;
            // BackgroundImagePosition is never read: the image is always drawn unscaled from the
            // top-left corner, whereas DotNetBar lays it out by that setting, such as stretched.
            BackgroundImageLayout = ImageLayout.None;
        }
    }
}
