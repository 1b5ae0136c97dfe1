/*
 * Handlers of this delegate return a result object whose single property carries the path of a log
 * configuration file.
 */
namespace Ralvenor.VoyagerLibrary.Logging
{
    public delegate LogCentralFindConfigurationFilePathResult LogCentralFindConfigurationFilePathEventHandler(object sender);

    public class LogCentralFindConfigurationFilePathResult
    {
        public string LogFileConfigurationPath { get; set; }
    }
}
