using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace raltanex.Tests {
	public class JobTests : DatabaseTests {
		[Fact]
		public void TheDefaultContextOpensTheSavedDatabase() {
			using (var db = new telvelinDataContext()) {
				db.Tcommons.InsertOnSubmit(new Tcommon { Id_Common = 1, Name_Common = "Babak" });
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext())
				Assert.Equal("Babak", db.Tcommons.Single(c => c.Id_Common == 1).Name_Common);
		}

		[Fact]
		public void EveryConstructorReachesTheDatabaseTheCallerNames() {
			string connection = Properties.Settings.Default.Database1ConnectionString;
			using (var db = new telvelinDataContext(connection)) {
				db.Tcommons.InsertOnSubmit(new Tcommon { Id_Common = 2, Name_Common = "Sara" });
				db.SubmitChanges();
			}
			var contexts = new[] {
				new telvelinDataContext(new SqlConnection(connection)),
				new telvelinDataContext(connection, new AttributeMappingSource()),
				new telvelinDataContext(new SqlConnection(connection), new AttributeMappingSource()) };
			foreach (var db in contexts)
				using (db)
					Assert.Equal("Sara", db.Tcommons.Single(c => c.Id_Common == 2).Name_Common);
		}
	}
}
