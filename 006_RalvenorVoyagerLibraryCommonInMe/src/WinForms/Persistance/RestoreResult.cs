namespace Ralvenor.VoyagerLibrary.WinForms.Persistance
{
    public class RestoreResult
    {
        /// <summary>A stored placement has positioned the form.</summary>
        public bool DidMoveForm { get; set; }
    }
}
