// Stand-in for the mail server that the contact e-mail is sent to: a small SMTP receiver on this machine
// (127.0.0.1) that greets, answers EHLO, upgrades the connection with STARTTLS using the certificate it
// is given, takes MAIL FROM, RCPT TO and DATA, and keeps each message it is sent. It asks for no login.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Stubs {
	public sealed class SmtpServer : IDisposable {
		public sealed class Message {
			public string From;
			public List<string> To = new List<string>();
			public string Data; // headers and body as sent, dot-stuffing undone
			public bool OverTls;

			// The text after the headers without the line ends that close it, its quoted-printable or
			// base64 transfer encoding undone (UTF-8).
			public string Body {
				get {
					int split = Data.IndexOf("\r\n\r\n", StringComparison.Ordinal);
					string head = Data.Substring(0, split).ToLowerInvariant(), body = Data.Substring(split + 4);
					body = body.TrimEnd('\r', '\n');
					if (head.Contains("content-transfer-encoding: base64")) return Encoding.UTF8.GetString(Convert.FromBase64String(body));
					if (!head.Contains("content-transfer-encoding: quoted-printable")) return body;
					body = body.Replace("=\r\n", "");
					MemoryStream bytes = new MemoryStream();
					for (int i = 0; i < body.Length; i++) {
						if (body[i] == '=' && i + 2 < body.Length) {
							bytes.WriteByte(Convert.ToByte(body.Substring(i + 1, 2), 16));
							i += 2;
						} else {
							bytes.WriteByte((byte)body[i]);
						}
					}
					return Encoding.UTF8.GetString(bytes.ToArray());
				}
			}
		}

		readonly TcpListener listener;
		readonly X509Certificate2 certificate;
		readonly Thread loop;
		readonly List<Message> messages = new List<Message>();

		// Every message received so far, in order (a copy).
		public List<Message> Messages {
			get { lock (messages) { return new List<Message>(messages); } }
		}

		public SmtpServer(int port, X509Certificate2 certificate) {
			this.certificate = certificate;
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			loop = new Thread(Serve) { IsBackground = true, Name = "SmtpServer" };
			loop.Start();
		}

		void Serve() {
			while (true) {
				TcpClient client;
				try {
					client = listener.AcceptTcpClient();
				} catch (Exception) {
					return; // stopped
				}
				ThreadPool.QueueUserWorkItem(_ => Talk(client));
			}
		}

		void Talk(TcpClient client) {
			using (client) {
				try {
					Stream stream = client.GetStream();
					stream.ReadTimeout = 30000;
					bool tls = false;
					Message current = null;
					Write(stream, "220 localhost ESMTP ready");
					while (true) {
						string line = ReadLine(stream);
						if (line == null) return;
						string verb = line.Split(' ')[0].ToUpperInvariant();
						if (verb == "EHLO") {
							Write(stream, tls ? "250 localhost" : "250-localhost\r\n250 STARTTLS");
						} else if (verb == "HELO" || verb == "NOOP") {
							Write(stream, "250 OK");
						} else if (verb == "STARTTLS" && !tls) {
							Write(stream, "220 Ready to start TLS");
							SslStream ssl = new SslStream(stream, false);
							ssl.AuthenticateAsServer(certificate, false, false);
							stream = ssl;
							tls = true;
							current = null;
						} else if (verb == "MAIL") {
							current = new Message { From = Address(line), OverTls = tls };
							Write(stream, "250 OK");
						} else if (verb == "RCPT" && current != null) {
							current.To.Add(Address(line));
							Write(stream, "250 OK");
						} else if (verb == "DATA" && current != null && current.To.Count > 0) {
							Write(stream, "354 End data with <CR><LF>.<CR><LF>");
							StringBuilder data = new StringBuilder();
							for (string l = ReadLine(stream); l != "."; l = ReadLine(stream)) {
								if (l == null) return;
								data.Append(l.StartsWith(".") ? l.Substring(1) : l).Append("\r\n");
							}
							current.Data = data.ToString();
							lock (messages) { messages.Add(current); }
							current = null;
							Write(stream, "250 OK: queued");
						} else if (verb == "RSET") {
							current = null;
							Write(stream, "250 OK");
						} else if (verb == "QUIT") {
							Write(stream, "221 Bye");
							return;
						} else {
							Write(stream, "502 Command not implemented");
						}
					}
				} catch (Exception) {
					// the client went away or the TLS handshake failed: nothing is kept
				}
			}
		}

		static string Address(string line) {
			int open = line.IndexOf('<'), close = line.IndexOf('>');
			return open >= 0 && close > open ? line.Substring(open + 1, close - open - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
		}

		static void Write(Stream stream, string reply) {
			byte[] bytes = Encoding.ASCII.GetBytes(reply + "\r\n");
			stream.Write(bytes, 0, bytes.Length);
			stream.Flush();
		}

		// One line, without its CRLF; null when the connection closes. Byte by byte, so that nothing
		// past the line is taken from the stream before a STARTTLS handshake.
		static string ReadLine(Stream stream) {
			MemoryStream line = new MemoryStream();
			while (true) {
				int b = stream.ReadByte();
				if (b < 0) return null;
				if (b == '\n') break;
				line.WriteByte((byte)b);
			}
			byte[] bytes = line.ToArray();
			int length = bytes.Length > 0 && bytes[bytes.Length - 1] == '\r' ? bytes.Length - 1 : bytes.Length;
			return Encoding.UTF8.GetString(bytes, 0, length);
		}

		public void Dispose() {
			listener.Stop();
			loop.Join(1000);
		}
	}
}
