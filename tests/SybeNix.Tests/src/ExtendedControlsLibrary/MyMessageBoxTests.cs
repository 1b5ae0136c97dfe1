using System;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Xunit;

namespace SybeNix.Tests.ExtendedControlsLibrary
{
    /// <summary>
    /// The first test shows a real message box that closes itself after a 300 ms countdown and
    /// returns the result of its default button. The second checks that a default button beyond the
    /// last button falls back to the first one.
    /// </summary>
    public class MyMessageBoxTests
    {
        [Fact]
        public void CountDown_closes_the_box_with_its_default_button()
        {
            var information = new MyMessageBoxInformation
            {
                Text = "Delete the selected query?",
                Caption = "SybeNix Management",
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2,
                CloseCountDown = TimeSpan.FromMilliseconds(300),
                VisualCloseCountDown = true
            }.SetButtonText(DialogResult.Yes, "Delete").SetButtonText(DialogResult.No, "Cancel");

            // Show blocks until the countdown closes the box. Button2 of YesNo is No, and the
            // changed button texts leave the results as they are.
            Assert.Equal(DialogResult.No, MyMessageBox.Show(information));
        }

        [Fact]
        public void DefaultButton_past_the_last_button_falls_back_to_the_first()
        {
            var information = new MyMessageBoxInformation
            {
                Buttons = MessageBoxButtons.OKCancel,
                DefaultButton = MessageBoxDefaultButton.Button3
            };

            // OKCancel has only two buttons, so Button3 resolves to the first button, OK.
            Assert.Equal(DialogResult.OK, information.DefaultResult);
        }
    }
}
