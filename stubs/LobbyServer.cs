using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// Stands in for the battle-server lobby, a game's server elsewhere: a small local server on the
/// address of the client's setting (Module1.BattleServerAddress). It accepts up to four clients,
/// reads their requests in the wire format of Module1.BattleServerManager_SendRoomRequest/BattleServerManager_SendCode and keeps them in Requests. It
/// answers a create (1101) with 0 when the room name is free (1 when taken) and a join (1102)
/// with 0 when the room exists with that password (1 otherwise); keep-alives are not answered.
/// A client that stays silent for ten seconds is dropped, and Dispose stops it all.
/// </summary>
internal sealed class LobbyServer : IDisposable
{
	internal sealed class Request
	{
		internal int Code;

		internal string[] Texts;
	}

	internal readonly List<Request> Requests = new List<Request>();

	private readonly Dictionary<string, string> rooms = new Dictionary<string, string>();

	private readonly List<TcpClient> clients = new List<TcpClient>();

	private readonly TcpListener listener;

	internal LobbyServer(ushort port)
	{
		listener = new TcpListener(IPAddress.Parse(Module1.BattleServerAddress), port);
		listener.Start();
		new Thread(Accept) { IsBackground = true }.Start();
	}

	internal ushort Port => (ushort)((IPEndPoint)listener.LocalEndpoint).Port;

	private void Accept()
	{
		try
		{
			for (int i = 0; i < 4; i++)
			{
				TcpClient client = listener.AcceptTcpClient();
				client.ReceiveTimeout = 10000;
				lock (Requests)
				{
					clients.Add(client);
				}
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}
		catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
		{
		}
	}

	private void Serve(TcpClient client)
	{
		try
		{
			BinaryReader reader = new BinaryReader(client.GetStream());
			while (true)
			{
				int code = reader.ReadInt32();
				string[] texts = new string[code == 1101 || code == 1102 ? 4 : 0];
				for (int i = 0; i < texts.Length; i++)
				{
					texts[i] = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
				}
				int result = 0;
				lock (Requests)
				{
					if (code == 1101)
					{
						result = rooms.ContainsKey(texts[0]) ? 1 : 0;
						rooms[texts[0]] = result == 0 ? texts[1] : rooms[texts[0]];
					}
					else if (code == 1102)
					{
						result = rooms.TryGetValue(texts[0], out string password) && password == texts[1] ? 0 : 1;
					}
					Requests.Add(new Request { Code = code, Texts = texts });
				}
				if (texts.Length != 0)
				{
					client.GetStream().Write(BitConverter.GetBytes(code), 0, 4);
					client.GetStream().Write(BitConverter.GetBytes(result), 0, 4);
				}
			}
		}
		catch (Exception e) when (e is IOException || e is ObjectDisposedException)
		{
		}
		finally
		{
			client.Close();
		}
	}

	public void Dispose()
	{
		listener.Stop();
		lock (Requests)
		{
			clients.ForEach(client => client.Close());
		}
	}
}
