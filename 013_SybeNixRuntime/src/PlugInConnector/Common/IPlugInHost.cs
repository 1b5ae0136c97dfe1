namespace SybeNix.PlugInConnector.Common
{
    using System;

    /// <summary>
    /// What a plug-in reaches of the program that loaded it: logging, its objects by type or
    /// name, and its state changes.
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

        /// <summary>
        /// Throws when the program wants a plug-in's long work to stop.
        /// </summary>
        void CheckAsynchronousStopProcessing();
    }
}
