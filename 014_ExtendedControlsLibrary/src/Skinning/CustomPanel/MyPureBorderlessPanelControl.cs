namespace ExtendedControlsLibrary.Skinning.CustomPanel
{
    /// <summary>
    /// A panel without a border.
    /// </summary>
    public class MyPureBorderlessPanelControl : MyPanelControl
    {
        public MyPureBorderlessPanelControl()
        {
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }
    }
}
