namespace ExtendedControlsLibrary.General.UIUpdating
{
    /// <summary>
    /// Runs a form's or control's DoUpdateUI, never re-entered: an update that asks for another
    /// update while it runs (a child control updating its form, which updates the child) is
    /// dropped, so updates chain without looping.
    /// </summary>
    internal sealed class UIUpdateGuard
    {
        private bool _updating;

        public void Perform(System.Action<UpdateUIInformation> doUpdateUI, UpdateUIInformation information)
        {
            if (_updating) return;

            _updating = true;
            try
            {
                doUpdateUI(information ?? new UpdateUIInformation());
            }
            finally
            {
                _updating = false;
            }
        }
    }
}
