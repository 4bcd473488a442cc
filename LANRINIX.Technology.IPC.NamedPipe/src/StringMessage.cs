/*
 * Wraps one public string field so plain text can serve as an XML-serialized message type.
 */
namespace LANRINIX.Technology.IPC.NamedPipe
{
    public class StringMessage
    {
        public string message;
    }
}
