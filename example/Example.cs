#:project ../src/UnityClient.csproj
// Plays the Unity engine's part: a loopback server sends each argument as a line, the client's
// network thread queues one event per line, and update logs them on the main thread.
using System.Net;
using System.Net.Sockets;
using taurus.client;
using taurus.unity;

TaurusUnity.init();
var server = new TcpListener(IPAddress.Loopback, 0);
server.Start();
var client = new TcpClient();
client.Connect(IPAddress.Loopback, ((IPEndPoint)server.LocalEndpoint).Port);
NetManager.addConnection(client);
new Thread(() =>
{
    try
    {
        var reader = new StreamReader(client.GetStream());
        while (reader.ReadLine() is string line) NetManager.addEvent(() => Debugger.Log("received {0}", line));
    }
    catch (Exception) { } // closed by destroy
}).Start();
using (var writer = new StreamWriter(server.AcceptTcpClient().GetStream()))
{
    foreach (string arg in args) writer.WriteLine(arg);
}
const int frames = 20;
for (int i = 0; i < frames; i++)
{
    TaurusUnity.update();
    Thread.Sleep(20);
}
Debugger.LogWarning("quitting after {0} frames", frames);
TaurusUnity.destroy();
Debugger.LogError("connected after destroy: {0}", client.Connected);
server.Stop();
