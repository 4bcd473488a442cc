/*
 * Defines a one-method logging contract, exposed to COM under a fixed GUID, and the severity
 * levels passed with each message.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace LANRINIX.Technology.Util
{
    [ComVisible(true)]
    [Guid("8331008C-BF41-44AE-8E79-A20065054073")]
    public interface ILog
    {
        void Log(String message, LogMessageType type);
    }

    public enum LogMessageType
    {
        Debug, Information, Warning, Error,
        Info = Information, Exception = Error
    };
}
