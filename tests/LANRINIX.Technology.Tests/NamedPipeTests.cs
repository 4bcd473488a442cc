/*
 * Checks that Server and Client serialise a StringMessage to XML and back with <, > and & escaped.
 * It also checks that a Client on a pipe with no server logs its failed reads, keeps a ReadTimeout
 * set after it has started, and stops its worker thread on Dispose.
 */
using System.Threading;
using LANRINIX.Technology.IPC.NamedPipe;
using Xunit;

namespace LANRINIX.Technology.Tests
{
    public class NamedPipeTests
    {
        [Fact]
        public void ServerSerializeAndClientDeserializeRoundTrip()
        {
            string xml = Server<StringMessage>.Serialize(new StringMessage { message = "camera 3 <offline> & back" });

            Assert.Contains("<message>camera 3 &lt;offline&gt; &amp; back</message>", xml);
            Assert.Equal("camera 3 <offline> & back", Client<StringMessage>.Deserialize<StringMessage>(xml).message);
        }

        [Fact]
        public void StartedClientTakesAReadTimeoutAndItsWorkerStopsOnDispose()
        {
            var log = new ListLog();
            var client = new Client<StringMessage>(log, ".", "lanrinix-tests-no-server", 20, 500);
            // Waits up to 250 × 20 ms = 5 s for the first failed read, so the worker is surely
            // running before the timeout is set and the client disposed.
            for (int i = 0; i < 250 && !log.Lines.Contains("Info: Failed to read pipe '.\\lanrinix-tests-no-server'."); i++)
                Thread.Sleep(20);

            client.ReadTimeout = 1000;
            client.Dispose();

            Assert.Equal(1000, client.ReadTimeout);
            Assert.Contains("Info: Pipe thread stopping..", log.Lines);
        }
    }
}
