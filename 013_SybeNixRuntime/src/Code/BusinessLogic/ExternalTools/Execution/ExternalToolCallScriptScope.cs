namespace SybeNix.Runtime.Code.BusinessLogic.ExternalTools.Execution
{
    /// <summary>
    /// What a script sees; a compiled script derives from it and runs its code in Run.
    /// </summary>
    public abstract class ExternalToolCallScriptScope
    {
        public ExternalToolCallScriptExecutorInformation Context { get; internal set; }

        public DefaultExternalToolCallScriptExecutionEnvironment Environment { get; internal set; }

        protected abstract void Run();

        internal void Execute()
        {
            Run();
        }
    }
}
