/*
 * Exception carrying what a handler needs to show a message box: owner window, text and icon, with
 * OK as the only buttons.
 */
using System;
using System.Windows.Forms;

namespace SybeNix.Main.ErrorHandling
{
	public class MessageBoxException : Exception
	{
		private readonly MessageBoxIcon _icon;
		private readonly string _message;
		private readonly IWin32Window _parent;
		
		public MessageBoxException(IWin32Window parent, string message, MessageBoxIcon icon)
		{
			_parent = parent;
			_message = message;
			_icon = icon;
		}

		public IWin32Window Parent
		{
			get
			{
				return _parent;
			}
		}
		
		/// <summary>
		/// Returns the constructor's text, not the base exception message.
		/// </summary>
		public override string Message
		{
			get
			{
				return _message;
			}
		}
		
		public MessageBoxIcon Icon
		{
			get
			{
				return _icon;
			}
		}
		
		public MessageBoxButtons Buttons
		{
			get
			{
				return MessageBoxButtons.OK;
			}
		}
	}
}
