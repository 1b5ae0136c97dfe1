/*
 * Runs an IPC server on its own port and records that port in the shared used-port storage,
 * together with the loaded project's short unique id or null when no project is loaded. Each
 * request is JSON holding a string dictionary and becomes a MessageReceived event. Handlers fill
 * SendValues, which is serialized to indented JSON and returned as the response. Disposing, or
 * finalization, clears the stored port and stops the server.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using ZetaIpc.Runtime.Heap;
using ZetaIpc.Runtime.Server;

using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.UriSchemeHandling {
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public sealed class IpcCommunicationController : IDisposable {
        private readonly IpcServer _server;
        private readonly int _myServerPort;

        public IpcCommunicationController() {
            // Start our own server
            this._server = new IpcServer();
            this._server.Start();
            // The port is read only after Start. It is stored at once without a project id until
            // NotifyProjectLoaded is called.
            this._myServerPort = this._server.Port;

            // Store our used port.
            SybeNixUriSchemeHandler.Shared.UsedPortStorage.StoreUsedPort(this._myServerPort, null);

            this._server.ReceivedRequest +=
                (sender, e) => {
                    // A request that deserializes to null still yields usable arguments, because
                    // MsgReceivedEventArgs replaces a null dictionary with an empty one.
                    var msgReceivedEventArgs = new MsgReceivedEventArgs(JsonConvert.DeserializeObject<Dictionary<string, string>>(e.Request));

                    // With no subscribers, or none that add values, SendValues stays empty and the
                    // response is "{}".
                    this.MessageReceived?.Invoke(this, msgReceivedEventArgs);

                    var serializedObject = JsonConvert.SerializeObject(msgReceivedEventArgs.SendValues, Formatting.Indented);

                    e.Response = serializedObject;
                    // The request is marked handled whatever the subscribers did.
                    e.Handled = true;
                };
        }

        public void NotifyProjectLoaded(Project project) {
            SybeNixUriSchemeHandler.Shared.UsedPortStorage.StoreUsedPort(this._myServerPort, project.GetUniqueIDShort());
        }

        public void NotifyProjectUnloaded() {
            SybeNixUriSchemeHandler.Shared.UsedPortStorage.StoreUsedPort(this._myServerPort, null);
        }

        public event EventHandler<MsgReceivedEventArgs> MessageReceived;

        #region Implementation of IDisposable

        ~IpcCommunicationController() {
            this.doDispose();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implemented explicitly, so callers must go through IDisposable, for example with a using
        /// statement.
        /// </summary>
        void IDisposable.Dispose() {
            this.doDispose();

            GC.SuppressFinalize(this);
        }

        private void doDispose() {
            SybeNixUriSchemeHandler.Shared.UsedPortStorage.ClearUsedPort(this._myServerPort);

            this._server.Stop();
        }

        #endregion
    }
}
