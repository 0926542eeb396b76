// Stand-in for UIFrameworkServices' CommandHandlerService: runs a built-in command by its id (the host registers them).
using System;
using System.Collections.Generic;

namespace UIFrameworkServices
{
    public static class CommandHandlerService
    {
        private static readonly Dictionary<string, Action> handlers = new Dictionary<string, Action>();

        /// <summary>The host's part: a built-in command's handler, under its id.</summary>
        public static void Register(string cmdId, Action handler) => handlers[cmdId] = handler;

        public static bool canExecute(string cmdId) => cmdId != null && handlers.ContainsKey(cmdId);

        public static void invokeCommandHandler(string cmdId) => handlers[cmdId]();
    }
}
