/*
 * A command that carries a name and optional state, plus event arguments that carry optional data.
 */
namespace SybeNix.Main.Code.CommandRouting
{
  using System;

  public class UICommand
  {
    public UICommand()
    {
      // When no name is given, the runtime type name is used, so a subclass instance gets its
      // subclass's name.
      Name = this.GetType().Name;
    }

    public UICommand(string name)
    {
      Name = name;
    }

    public UICommand(object state)
    {
      Name = this.GetType().Name;
      State = state;
    }

    public UICommand(string name, object state)
    {
      Name = name;
      State = state;
    }

    public string Name { get; set; }
    public object State { get; set; }
  }

  public class UICommandEventArgs : EventArgs
  {
    /// <summary>
    /// Shared instance whose Data stays null.
    /// </summary>
    public static readonly UICommandEventArgs Empty =
      new UICommandEventArgs();

    public UICommandEventArgs()
    {
    }

    public UICommandEventArgs(object data)
    {
      Data = data;
    }

    public object Data { get; private set; }
  }
}
