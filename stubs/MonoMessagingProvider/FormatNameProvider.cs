// Stand-in for the MSMQ transport under Mono: a Mono.Messaging provider that accepts MSMQ's
// "FormatName:DIRECT=TCP:host\PRIVATE$\queue" paths. Mono's RabbitMQ provider takes the whole
// "FormatName:DIRECT=TCP:host" as a host name and fails; this one strips the prefix from the host
// and hands every call on to Mono's RabbitMQ provider (the queue is a rabbitmq-server queue).
// Mono's MessagingProviderLocator only ever creates its RabbitMQ provider (no setting names another),
// so Install() puts this one in its place in the calling AppDomain (see ServiceHost.cs for a service).
using System.Reflection;
using Mono.Messaging;
using Mono.Messaging.RabbitMQ;

namespace MonoMessagingProvider
{
    public class FormatNameProvider : IMessagingProvider
    {
        private readonly IMessagingProvider inner = new RabbitMQMessagingProvider();

        public static void Install()
        {
            FieldInfo field = typeof(MessagingProviderLocator).GetField("provider", BindingFlags.NonPublic | BindingFlags.Instance);
            if (!(field.GetValue(MessagingProviderLocator.Instance) is FormatNameProvider))
                field.SetValue(MessagingProviderLocator.Instance, new FormatNameProvider());
        }

        // "FormatName:DIRECT=TCP:host" or "FormatName:DIRECT=OS:host" -> "host"
        public static QueueReference Strip(QueueReference qRef)
        {
            string host = qRef.Host;
            int direct = host.ToUpperInvariant().IndexOf("FORMATNAME:DIRECT=");
            if (direct < 0) return qRef;
            string rest = host.Substring(direct + "FORMATNAME:DIRECT=".Length);
            return qRef.SetHost(rest.Substring(rest.IndexOf(':') + 1));
        }

        public bool Exists(QueueReference qRef) { return inner.Exists(Strip(qRef)); }

        public IMessageQueue CreateMessageQueue(QueueReference qRef, bool transactional)
        {
            return inner.CreateMessageQueue(Strip(qRef), transactional);
        }

        public IMessageQueue GetMessageQueue(QueueReference qRef) { return inner.GetMessageQueue(Strip(qRef)); }

        public IMessage CreateMessage() { return inner.CreateMessage(); }

        public IMessageQueueTransaction CreateMessageQueueTransaction() { return inner.CreateMessageQueueTransaction(); }

        public void DeleteQueue(QueueReference qRef) { inner.DeleteQueue(Strip(qRef)); }

        public IMessageQueue[] GetPublicQueues() { return inner.GetPublicQueues(); }
    }
}
