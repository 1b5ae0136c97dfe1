/*
 * Acts on IPC messages whose "Message" value is "UriScheme". It requires a loaded current project
 * and a URL whose project folder equals that project's base folder. The URL is then parsed with
 * the "tree" argument and the parsed result is queued on the project's URI scheme queue, with
 * Message=Result and Result=OK written into the reply. In every other case sendValues is left
 * unchanged.
 */
using System.Collections.Generic;

using ZetaLongPaths;

using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing;

namespace SybeNix.Main.UriSchemeHandling {
    internal static class IpcMessageHelper {
        public static void CheckHandleMessage(RuntimeAppBaseHost host, Dictionary<string, string> receivedValues, Dictionary<string, string> sendValues) {
            // The Dictionary indexer throws KeyNotFoundException when the "Message" key, or later
            // "Url", is absent.
            if (receivedValues["Message"] != "UriScheme") {
                return;
            }

            var project = SybeNix.Main.AppHost.MainHost.Current.CurrentProject;

            if (!project.IsLoaded) {
                return;
            }

            var uriString = receivedValues["Url"];

            var projectFolderPath = UrlSchemeParser.GetProjectFolderPath(host, uriString);

            // The comparison ignores case and trailing backslashes. Example: "C:\Proj\" and
            // "c:\proj" count as the same folder.
            if (projectFolderPath == null || !projectFolderPath.FullName.TrimEnd('\\').EqualsNoCase(project.BaseFolderPathFlat.TrimEnd('\\'))) {
                return;
            }

            var uriSchemaActionObjectInfo = UrlSchemeParserRaw.Parse(uriString, "tree");

            if (uriSchemaActionObjectInfo == null) {
                return;
            }

            // The parsed URI info travels in Tag. The queue's consumer is what finally acts on it.
            var inMemoryQueueItem = new InMemoryQueueItem { Tag = uriSchemaActionObjectInfo };
            project.InMemoryQueueManager.Enqueue(InMemoryQueueType.UriSchemeQueue, inMemoryQueueItem);

            sendValues["Message"] = "Result";
            sendValues["Result"] = "OK";
        }
    }
}
