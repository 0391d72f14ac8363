/*
 * Serves fixed byte arrays through HttpListener on a port chosen by FreePort. Each request is
 * handled on a callback that first re-arms listening, then logs the path and writes the body.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace ValviTo.Tests
{
	// The tests' own HTTP server on 127.0.0.1: serves the given files by path and keeps the paths asked for.
	internal sealed class TestServer : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();

		/// <summary>
		/// Held by reference, so tests can add files after construction, once Url is known.
		/// </summary>
		private readonly Dictionary<string, byte[]> files;

		public readonly List<string> Requested = new List<string>();

		public readonly string Url = "http://127.0.0.1:" + TestServer.FreePort() + "/";

		// false: answers with no Content-Length, as chunked.
		public bool SendLength = true;

		public TestServer(Dictionary<string, byte[]> files)
		{
			this.files = files;
			this.listener.Prefixes.Add(this.Url);
			this.listener.Start();
			this.listener.BeginGetContext(this.OnRequest, null);
		}

		public static int FreePort()
		{
			// Port 0 makes the system pick a free loopback port, which is released again before
			// the method returns.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		private void OnRequest(IAsyncResult result)
		{
			HttpListenerContext context;
			try
			{
				context = this.listener.EndGetContext(result);
			}
			catch (Exception)
			{
				// Close makes the pending EndGetContext throw, which ends the callback chain.
				return;
			}
			this.listener.BeginGetContext(this.OnRequest, null);
			string path = context.Request.Url.AbsolutePath;
			// Callbacks run on pool threads, so appends to the list are serialized.
			lock (this.Requested)
			{
				this.Requested.Add(path);
			}
			// Keys include the leading slash, as in /ver.txt.
			byte[] body = this.files[path];
			if (this.SendLength)
			{
				context.Response.ContentLength64 = body.Length;
			}
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		public void Dispose()
		{
			this.listener.Close();
		}
	}
}
