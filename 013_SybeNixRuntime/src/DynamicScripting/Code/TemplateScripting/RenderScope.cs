namespace SybeNix.DynamicScripting.Code.TemplateScripting
{
    using System;
    using System.Text;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Code.Helper;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// What templates see while they are rendered; a compiled template derives from it and
    /// writes its text in Render.
    /// </summary>
    public partial class RenderScope
    {
        private readonly StringBuilder _output = new StringBuilder();

        public Project Project { get; internal set; }

        public Host Host { get; internal set; }

        public IRenderScopeContextProvider Context { get; internal set; }

        public DBObjectBaseCollection SelectedObjects => Context?.SelectedObjects ?? new DBObjectBaseCollection();

        protected virtual void Render()
        {
        }

        protected void Write(object value)
        {
            _output.Append(value);
        }

        internal string RenderToString()
        {
            _output.Clear();
            Render();
            return _output.ToString();
        }

        /// <summary>
        /// The date with its time, or a placeholder where there is no date.
        /// </summary>
        public static string StaticGetDateStringOrEmptyPlaceholder(DateTime? date)
        {
            return SybeNixDateTimeHelper.IsDateValid(date) ? date.Value.ToString("g") : Resources.RenderScope_EmptyDatePlaceholder;
        }
    }
}
