using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SybeNix.ClientSetup
{
	/// <summary>
	/// A text box that shows a grey hint (the cue) while it is empty and has no focus.
	/// </summary>
	public class CueTextBox : TextBox
	{
		private const int WmPaint = 0x000F;
		private string _cue;

		[Localizable(true)]
		[DefaultValue(null)]
		public string Cue
		{
			get { return _cue; }
			set
			{
				_cue = value;
				Invalidate();
			}
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == WmPaint && TextLength == 0 && !Focused && !string.IsNullOrEmpty(_cue))
			{
				using (var graphics = CreateGraphics())
				{
					TextRenderer.DrawText(graphics, _cue, Font, ClientRectangle, SystemColors.GrayText, BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
				}
			}
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(System.EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
	}
}
