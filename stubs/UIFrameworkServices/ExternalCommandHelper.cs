// Stand-in for UIFrameworkServices' ExternalCommandHelper: runs an add-in command by its id (the host registers them).
using System;
using System.Collections.Generic;

namespace UIFrameworkServices
{
    public static class ExternalCommandHelper
    {
        private static readonly Dictionary<string, Action> commands = new Dictionary<string, Action>();

        /// <summary>The host's part: an add-in command it loaded, under the id its ribbon button carries.</summary>
        public static void Register(string cmdId, Action run) => commands[cmdId] = run;

        public static bool CanExecute(string cmdId) => cmdId != null && commands.ContainsKey(cmdId);

        public static void executeExternalCommand(string cmdId) => commands[cmdId]();
    }
}
