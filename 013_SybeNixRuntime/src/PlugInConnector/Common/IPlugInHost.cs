namespace SybeNix.PlugInConnector.Common
{
    using System;

    /// <summary>
    /// What a plug-in reaches of the program that loaded it: its log, its objects by name or type
    /// ("host", "project", "mainform"), its methods and its state changes.
    /// </summary>
    public interface IPlugInHost
    {
        void RegisterStateChangedEventHandler(EventHandler<EventArgs> handler);

        void UnregisterStateChangedEventHandler(EventHandler<EventArgs> handler);

        void Log(string text);

        void LogWarning(string text);

        void LogError(string text);

        object GetObjectByType(string typeName);

        object GetObjectByType(Type type);

        object GetObjectByName(string name);

        object ExecuteMethod(string methodName, params object[] arguments);

        /// <summary>
        /// Throws when the user has asked to stop the running operation.
        /// </summary>
        void CheckAsynchronousStopProcessing();
    }
}
