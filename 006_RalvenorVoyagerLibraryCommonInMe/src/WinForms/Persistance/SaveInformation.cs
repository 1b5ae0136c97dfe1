namespace Ralvenor.VoyagerLibrary.WinForms.Persistance
{
    public class SaveInformation
    {
        /// <summary>Put before the keys, so one control can keep several states.</summary>
        public string AdditionalPrefix { get; set; }
    }
}
