namespace Ralvenor.VoyagerLibrary.WinForms.Common
{
    /// <summary>
    /// A control whose value can be read and set without knowing its kind.
    /// </summary>
    public interface IGetSetValue
    {
        object ControlValue { get; set; }
    }
}
