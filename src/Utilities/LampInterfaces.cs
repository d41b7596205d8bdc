/*
 * Gathers shared utility declarations: connection endpoints for web and TCP per environment, a
 * pooling contract, callback delegate types with fixed parameter lists, and logger severity
 * levels.
 */
using System;

namespace Norvelia.Core.Shared.Utilities
{
    /// <summary>
    /// These are const, so their values are copied into calling assemblies at compile time;
    /// changing one means rebuilding those callers.
    /// </summary>
    public static class ServerHosts
    {
        public const string Web_Local = "http://127.0.0.1:80/api/web/C2S";
        public const string Web_Test = "https://api-test.platform.example/api/web/C2S";
        public const string Web_QA = "https://api-qa.platform.example/api/web/C2S";
        public const string Web_Live = "https://api-live.platform.example/api/web/C2S";
        public const string Web_IPv6_Live = "https://ipv6.studio.example:15000/api/web/C2S";

        public const string TCP_Local = "localhost:11500";
        public const string TCP_Test = "tcp-test.platform.example:11500";
        public const string TCP_QA = "tcp-qa.platform.example:11500";
        public const string TCP_Live = "tcp-live.platform.example:11500";
        public const string TCP_IPv6_Live = "ipv6.studio.example:11500";
    }

    /// <summary>
    /// The isPooled flag plus push and pop hooks let an implementing object be marked while it sits
    /// in a pool and prepare or reset itself as it moves in and out.
    /// </summary>
    public interface IPooledObject
    {
        bool isPooled { get; set; }
        void OnPoppedFromPool();
        void OnPushedToPool();
    }

    /// <summary>
    /// To have us compatability, this file uses native .NET API calls
    /// Due to Unity's support for .NET 2.0, we can only use delegates, 
    /// for supporting something like Action are Func. 
    /// </summary>
    public delegate void iAction();

    public delegate void iAction_String(string msg);

    public delegate void iAction_Exception(Exception ex);

    /// <summary>
    /// Carries a byte array along with a start position and a size rather than a trimmed copy.
    /// </summary>
    public delegate void iAction_DataReceived(byte[] buffer, int startPos, int size);

    public delegate void iAction_Object(System.Object obj);

    /// <summary>
    /// Levels rise with severity from Trace 0 to Critical 5, and None, at 6, sits above them all.
    /// </summary>
    public enum SystemLoggerLevel
    {
        Trace = 0,
        Debug = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Critical = 5,
        None = 6
    }
}
