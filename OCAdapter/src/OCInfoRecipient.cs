/*
 * Wraps a push-message client as a recipient. Its ID is the client's GUID as a string, its display
 * name is the client's name, and GetOcularisNetClient returns the wrapped client.
 */
using OcularisNet.Messages.Push;
using Veldezo;

namespace OCAdapter
{
    class OCInfoRecipient : IRecipient
    {
        public OcularisNet.Messages.Push.Client GetOcularisNetClient()
        {
            return _peer;
        }

        private OcularisNet.Messages.Push.Client _peer;
        public OCInfoRecipient(OcularisNet.Messages.Push.Client peer)
        {
            _peer = peer;
        }

        public string GetID()
        {
            return _peer.ClientGuid.ToString();
        }

        public string GetDisplayName()
        {
            return _peer.Name;
        }
    }
}
