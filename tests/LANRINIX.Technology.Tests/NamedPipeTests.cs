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
    }
}
