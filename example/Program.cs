using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using Norvelia.Core.Shared.Models;
using Norvelia.Core.Shared.Models.Client;
using Norvelia.Core.Shared.Utilities;

namespace Norvelia.Core.Shared.Example
{
    /// <summary>
    /// The library's start: routes the logging hub to the console through Trace, then logs a
    /// session's JSON, one weighted pick and one pooled list.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Trace.Listeners.Add(new ConsoleTraceListener());
            TraceLogging.Init();

            User user = new User { Id = "user-1", SessionToken = "token-1", Bindings = new List<int> { (int)AuthenticationMethods.Email, (int)AuthenticationMethods.Steam } };
            SessionModel session = new SessionModel(user, (int)AuthenticationMethods.Email, true);
            SystemLogger.Log(JsonConvert.SerializeObject(session), "Session");

            string pick = WeightedRandomization.Choose(new Dictionary<string, int> { { "common", 3 }, { "rare", 1 } });
            SystemLogger.Log(pick, "Weighted pick");

            PooledList<int> pooled = new[] { 1, 2, 3 }.ToPooledList();
            SystemLogger.Log(string.Join(", ", pooled), "Pooled list");
            pooled.Release();
        }
    }
}
