using System;

namespace SybeNix.Main.CommandRouting
{
    /// <summary>
    /// Event arguments for command event, simple storage to reduce coding.
    /// </summary>
    public class UICommandEventArgs:EventArgs
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="UICommandEventArgs"/> class.
		/// </summary>
        public UICommandEventArgs()
        {            
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="UICommandEventArgs"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		public UICommandEventArgs(object data)
        {
            // Data can only be set here; the property has no setter.
            Data = data;           
        }

		/// <summary>
		/// Gets the data.
		/// </summary>
		/// <value>
		/// The data.
		/// </value>
		public object Data { get; }

		/// <summary>
		/// Represents command without arguments (new instance).
		/// </summary>
		public static readonly new UICommandEventArgs Empty = new UICommandEventArgs();
    }
}
