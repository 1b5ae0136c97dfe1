/*
 * Initialize scans the PlugIns folder beside the entry assembly for DLLs and creates an instance
 * of each exported concrete class that implements ITfsConnect. It then publishes the whole list
 * under a lock. GetTfsConnect reads that list under the same lock and returns null before
 * Initialize has run. An assembly that fails to load is logged and skipped.
 */
namespace SybeNix.PlugInConnector
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Ralvenor.VoyagerLibrary.Logging;
    using SybeNix.PlugInConnector.Common;
    using SybeNix.PlugInConnector.Specific.Tfs;
    using SybeNix.Runtime.Code.AppHost;

    /// <summary>
    /// Loads the plug-in assemblies of the program's "PlugIns" folder and makes their connectors
    /// (public classes implementing a connector interface, made with the plug-in host or without
    /// arguments) available.
    /// </summary>
    public class PlugInManager
    {
        /// <summary>
        /// This is passed to plug-in constructors that take an IPlugInHost.
        /// </summary>
        private readonly IPlugInHost _host;
        private readonly object _lock = new object();
        /// <summary>
        /// Null until Initialize runs; after that it is replaced as a whole rather than changed in
        /// place.
        /// </summary>
        private List<object> _plugIns;

        public PlugInManager(IPlugInHost host)
        {
            _host = host;
        }

        /// <summary>
        /// If the entry assembly's directory is null, the path is just "PlugIns", relative to the
        /// current directory.
        /// </summary>
        public string PlugInsFolderPath => Path.Combine(Path.GetDirectoryName(Host.EntryAssemblyLocation) ?? string.Empty, "PlugIns");

        public void Initialize()
        {
            // The list is built locally, so readers never see a partly filled one. Calling
            // Initialize again replaces the earlier list.
            var plugIns = new List<object>();
            if (Directory.Exists(PlugInsFolderPath))
            {
                foreach (var file in Directory.GetFiles(PlugInsFolderPath, "*.dll"))
                {
                    try
                    {
                        // An exception thrown by a plug-in constructor here goes to the catch
                        // below, and the assembly is logged as not loaded.
                        plugIns.AddRange(Assembly.LoadFrom(file).GetExportedTypes()
                            .Where(t => t.IsClass && !t.IsAbstract && typeof(ITfsConnect).IsAssignableFrom(t))
                            .Select(create));
                        LogCentral.Current.Info("Loaded plug-in assembly '{0}'.", file);
                    }
                    catch (Exception x)
                    {
                        LogCentral.Current.Warn(x, "Could not load plug-in assembly '{0}'.", file);
                    }
                }
            }

            lock (_lock)
            {
                _plugIns = plugIns;
            }
        }

        /// <summary>
        /// The Team Foundation Server connector; null when no plug-in brings one.
        /// </summary>
        public ITfsConnect GetTfsConnect()
        {
            lock (_lock)
            {
                // When several plug-ins implement the interface, the first one in load order is
                // returned.
                return _plugIns?.OfType<ITfsConnect>().FirstOrDefault();
            }
        }

        private object create(Type type)
        {
            // A constructor taking IPlugInHost is preferred; otherwise the parameterless one is
            // used. A type with neither throws, and Initialize's catch handles it.
            return type.GetConstructor(new[] { typeof(IPlugInHost) }) != null
                ? Activator.CreateInstance(type, _host)
                : Activator.CreateInstance(type);
        }
    }
}
