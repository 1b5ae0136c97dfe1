namespace SybeNix.Main.CommandRouting
{
    /// <summary>
    /// User-level command class.  _Very_ important that overrides are not defined for hashing and equals,
    /// comparison is done via basic type (reference).
    /// </summary>
    public class UICommand
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="UICommand"/> class.
		/// </summary>
		public UICommand()
        {
            // GetType returns the runtime type, so a subclass gets its own class name here.
            Name = this.GetType().Name;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="UICommand"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		public UICommand(string name)
        {
            Name = name;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="UICommand"/> class.
		/// </summary>
		/// <param name="state">The state.</param>
		public UICommand(object state)
        {
            // A bool or string argument picks its overload by type; passing a string calls
            // UICommand(string) and sets Name, not State.
            Name = this.GetType().Name;
            State = state;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="UICommand"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="state">The state.</param>
		public UICommand(string name,object state)
        {
            Name = name;
            State = state;
        }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>
		/// The state.
		/// </value>
		public object State { get; set; }
    }
}
