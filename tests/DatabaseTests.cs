using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace raltanex.Tests {
	// Starts the SQL Server stand-in once for the whole run, at the saved setting's address (localhost), on a fresh data file.
	public abstract class DatabaseTests {
		static DatabaseTests() {
			new Stubs.SqlServer(Path.Combine(Path.GetTempPath(), "raltanex-" + Guid.NewGuid() + ".db")).Start();
		}
	}
}
