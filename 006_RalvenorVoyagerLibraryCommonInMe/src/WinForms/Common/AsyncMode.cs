/*
 * A two-value enum naming the Synchronous and Asynchronous modes.
 */
namespace Ralvenor.VoyagerLibrary.WinForms.Common
{
    public enum AsyncMode
    {
        Synchronous,
        Asynchronous
    }
}
