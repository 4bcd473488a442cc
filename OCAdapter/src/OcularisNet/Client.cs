using System;

namespace OcularisNet.Messages.Push
{
    /// <summary>
    /// Another client that video can be pushed to, known by its client GUID and name.
    /// </summary>
    public class Client
    {
        public Guid ClientGuid { get; set; }
        public string Name { get; set; }
    }
}
