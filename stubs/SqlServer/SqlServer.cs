// A stand-in for SQL Server, for raltanex's tests and example on a machine without one. It is not SQL Server:
// it listens on loopback, speaks just the part of the TDS protocol that Mono's SqlClient sends for LINQ to SQL
// (no encryption, any login is taken) and runs each statement on SQLite, in a data file attached as schema dbo.
// T-SQL that SQLite doesn't know is not translated, but for SELECT TOP (n), which becomes LIMIT n.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace Stubs {
	public class SqlServer {
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		static readonly Dictionary<string, ushort> CommandCodes = new Dictionary<string, ushort> { { "INSERT", 0xC3 }, { "DELETE", 0xC4 }, { "UPDATE", 0xC5 } };
		readonly string dataFile;
		readonly TcpListener listener;

		// Creates the database from Database1.sql (beside this program) when the data file is new.
		public SqlServer(string dataFile, int port = 1433) {
			this.dataFile = Path.GetFullPath(dataFile);
			bool isNew = !File.Exists(this.dataFile);
			using (var db = Open())
				if (isNew)
					new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database1.sql")), db).ExecuteNonQuery();
			listener = new TcpListener(IPAddress.Loopback, port);
		}

		public static void Main(string[] args) {
			var server = new SqlServer(args[0]);
			server.Start();
			Console.WriteLine("SQL Server stand-in on localhost:1433, data in " + server.dataFile);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start() {
			listener.Start();
			new Thread(() => {
				while (true) {
					var client = listener.AcceptTcpClient();
					new Thread(() => new Session(this, client).Run()) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		SqliteConnection Open() {
			var db = new SqliteConnection("Data Source=:memory:");
			db.Open();
			var attach = new SqliteCommand("ATTACH DATABASE @file AS dbo; PRAGMA foreign_keys=ON", db);
			attach.Parameters.Add(new SqliteParameter("@file", dataFile));
			attach.ExecuteNonQuery();
			return db;
		}

		// One client connection, with its own SQLite connection.
		class Session {
			readonly TcpClient client;
			readonly Stream stream;
			readonly SqliteConnection db;
			int packetSize = 4096;
			long transaction;

			public Session(SqlServer server, TcpClient client) {
				this.client = client;
				stream = client.GetStream();
				db = server.Open();
			}

			public void Run() {
				using (client)
				using (db) {
					byte type;
					byte[] message;
					while ((message = Read(out type)) != null) {
						var reply = new BinaryWriter(new MemoryStream());
						int headers = type == 0x01 || type == 0x03 || type == 0x0E ? BitConverter.ToInt32(message, 0) : 0;
						if (type == 0x12)
							reply.Write(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF, 10, 0, 0x07, 0xE4, 0, 0, 2, 0, 0 });
						else if (type == 0x10)
							Login(reply, message);
						else if (type == 0x01)
							Execute(reply, Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<SqliteParameter>(), false);
						else if (type == 0x03)
							Call(reply, message, headers + 6);
						else if (type == 0x0E)
							Transact(reply, BitConverter.ToUInt16(message, headers));
						else
							return;
						Send((MemoryStream)reply.BaseStream);
					}
				}
			}

			byte[] Read(out byte type) {
				var message = new MemoryStream();
				byte[] header;
				do {
					header = ReadExactly(8);
					if (header == null) {
						type = 0;
						return null;
					}
					var body = ReadExactly((header[2] << 8 | header[3]) - 8);
					message.Write(body, 0, body.Length);
				} while ((header[1] & 0x01) == 0);
				type = header[0];
				return message.ToArray();
			}

			byte[] ReadExactly(int count) {
				var buffer = new byte[count];
				for (int done = 0, n; done < count; done += n)
					if ((n = stream.Read(buffer, done, count - done)) == 0)
						return null;
				return buffer;
			}

			void Send(MemoryStream reply) {
				var data = reply.ToArray();
				byte packetId = 1;
				int at = 0;
				do {
					int length = Math.Min(packetSize - 8, data.Length - at);
					bool last = at + length == data.Length;
					stream.Write(new byte[] { 0x04, (byte)(last ? 0x01 : 0x00), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 }, 0, 8);
					stream.Write(data, at, length);
					at += length;
				} while (at < data.Length);
			}

			/// <summary>
			/// Whatever database the login names is reported as the current one, whereas SQL Server
			/// refuses a login whose database it cannot open.
			/// </summary>
			void Login(BinaryWriter reply, byte[] message) {
				packetSize = BitConverter.ToInt32(message, 8);
				string database = Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, 68), 2 * BitConverter.ToUInt16(message, 70));
				EnvChange(reply, 1, database, "master");
				EnvChange(reply, 7, Collation, new byte[0]);
				EnvChange(reply, 4, packetSize.ToString(), "4096");
				Token(reply, 0xAD, token => {
					token.Write((byte)1);
					token.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
					Text(token, "SQL Server stand-in");
					token.Write(new byte[] { 10, 0, 0x07, 0xE4 });
				});
				Done(reply, 0xFD, 0, 0, 0);
			}

			// An RPC to sp_executesql: the statement, its declarations, then the values by name.
			void Call(BinaryWriter reply, byte[] message, int at) {
				var values = new List<SqliteParameter>();
				while (at < message.Length) {
					string name = Encoding.Unicode.GetString(message, at + 1, 2 * message[at]);
					at += 1 + 2 * message[at] + 1;
					byte type = message[at++];
					object value = DBNull.Value;
					if (type == 0x26) {
						int length = message[at + 1];
						if (length > 0)
							value = BitConverter.ToInt32(message, at + 2);
						at += 2 + length;
					}
					else if (type == 0xE7) {
						int length = BitConverter.ToUInt16(message, at + 7);
						at += 9;
						if (length != 0xFFFF) {
							value = Encoding.Unicode.GetString(message, at, length);
							at += length;
						}
					}
					else
						throw new NotSupportedException("TDS type " + type);
					values.Add(new SqliteParameter(name, value));
				}
				Execute(reply, (string)values[0].Value, values.GetRange(2, values.Count - 2), true);
			}

			void Execute(BinaryWriter reply, string sql, List<SqliteParameter> values, bool rpc) {
				sql = Regex.Replace(sql, @"^(\s*SELECT\s+)TOP\s*\((.+?)\)(.*)$", "$1$3 LIMIT $2", RegexOptions.Singleline);
				var command = new SqliteCommand(sql, db);
				command.Parameters.AddRange(values.ToArray());
				long count = 0;
				ushort code = 0xC1;
				try {
					using (var reader = command.ExecuteReader()) {
						if (reader.FieldCount > 0) {
							var isInt = new bool[reader.FieldCount];
							reply.Write((byte)0x81);
							reply.Write((ushort)reader.FieldCount);
							for (int i = 0; i < reader.FieldCount; i++) {
								string declared = reader.GetDataTypeName(i).ToUpperInvariant();
								// Each column is reported as int when its SQLite declared type is
								// empty or contains INT, and as nvarchar otherwise, whereas SQL
								// Server reports each column's own type, such as datetime or
								// decimal.
								isInt[i] = declared == "" || declared.Contains("INT");
								reply.Write(0);
								reply.Write((ushort)0x0001);
								if (isInt[i])
									reply.Write(new byte[] { 0x26, 4 });
								else {
									reply.Write((byte)0xE7);
									reply.Write((ushort)8000);
									reply.Write(Collation);
								}
								Text(reply, reader.GetName(i));
							}
							for (; reader.Read(); count++) {
								reply.Write((byte)0xD1);
								for (int i = 0; i < reader.FieldCount; i++) {
									var value = reader.GetValue(i);
									var bytes = value is DBNull ? null : isInt[i] ? BitConverter.GetBytes(Convert.ToInt32(value)) : Encoding.Unicode.GetBytes(Convert.ToString(value));
									if (isInt[i])
										reply.Write((byte)(bytes == null ? 0 : 4));
									else
										reply.Write((ushort)(bytes == null ? 0xFFFF : bytes.Length));
									if (bytes != null)
										reply.Write(bytes);
								}
							}
						}
						else {
							CommandCodes.TryGetValue(sql.TrimStart().Split(' ', '\r', '\n', '\t')[0].ToUpperInvariant(), out code);
							count = Math.Max(reader.RecordsAffected, 0);
						}
					}
				}
				catch (SqliteException e) {
					Token(reply, 0xAA, token => {
						// Only SQLite errors that name a foreign key or a unique constraint get
						// SQL Server's numbers, 547 and 2627. Any other failure is sent as 50000
						// with SQLite's message and severity 16, whereas SQL Server gives the
						// number of the actual error.
						token.Write(e.Message.Contains("FOREIGN KEY") ? 547 : e.Message.Contains("UNIQUE") ? 2627 : 50000);
						token.Write((byte)1);
						token.Write((byte)16);
						token.Write((ushort)e.Message.Length);
						token.Write(Encoding.Unicode.GetBytes(e.Message));
						Text(token, "SQL Server stand-in");
						Text(token, "");
						token.Write(1);
					});
					Done(reply, (byte)(rpc ? 0xFE : 0xFD), 0x02, 0, 0);
					return;
				}
				Done(reply, (byte)(rpc ? 0xFF : 0xFD), (ushort)(rpc ? 0x11 : 0x10), code, count);
				if (rpc) {
					reply.Write((byte)0x79);
					reply.Write(0);
					Done(reply, 0xFE, 0, 0, 0);
				}
			}

			// A transaction manager request: 5 begin, 7 commit, 8 rollback.
			void Transact(BinaryWriter reply, ushort request) {
				var descriptor = BitConverter.GetBytes(request == 5 ? ++transaction : transaction);
				// Any request other than 5 or 7 is run as a rollback, whereas SQL Server also
				// takes other transaction requests, such as saving a savepoint.
				new SqliteCommand(request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : "ROLLBACK", db).ExecuteNonQuery();
				if (request == 5)
					EnvChange(reply, 8, descriptor, new byte[0]);
				else
					EnvChange(reply, (byte)(request == 7 ? 9 : 10), new byte[0], descriptor);
				Done(reply, 0xFD, 0, 0, 0);
			}

			static void Token(BinaryWriter reply, byte type, Action<BinaryWriter> write) {
				var body = new MemoryStream();
				write(new BinaryWriter(body));
				reply.Write(type);
				reply.Write((ushort)body.Length);
				reply.Write(body.ToArray());
			}

			static void EnvChange(BinaryWriter reply, byte type, object newValue, object oldValue) {
				Token(reply, 0xE3, token => {
					token.Write(type);
					foreach (var value in new[] { newValue, oldValue }) {
						var text = value as string;
						var bytes = text == null ? (byte[])value : Encoding.Unicode.GetBytes(text);
						token.Write((byte)(text == null ? bytes.Length : text.Length));
						token.Write(bytes);
					}
				});
			}

			static void Text(BinaryWriter reply, string text) {
				reply.Write((byte)text.Length);
				reply.Write(Encoding.Unicode.GetBytes(text));
			}

			static void Done(BinaryWriter reply, byte token, ushort status, ushort command, long count) {
				reply.Write(token);
				reply.Write(status);
				reply.Write(command);
				reply.Write(count);
			}
		}
	}
}
