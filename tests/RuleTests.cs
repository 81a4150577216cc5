/*
 * Checks rules that go beyond plain reads and writes: change events and updates only for a real
 * change, refused duplicate keys, conflicting edits from two contexts, and foreign keys. Insert
 * adds each entity to the table of its runtime type and submits them together in a fresh context,
 * so a refused row throws out of Insert.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace raltanex.Tests {
	public class RuleTests : DatabaseTests {
		static void Insert(params object[] entities) {
			using (var db = new telvelinDataContext()) {
				foreach (var entity in entities)
					db.GetTable(entity.GetType()).InsertOnSubmit(entity);
				db.SubmitChanges();
			}
		}

		[Fact]
		public void AnEditRaisesItsEventsAndOnlyAChangedValueIsWrittenBack() {
			Insert(new Tdriver { Id_Driver = 50, Name_Driver = "Hamid" });
			using (var db = new telvelinDataContext()) {
				var driver = db.Tdrivers.Single(d => d.Id_Driver == 50);
				var events = new List<string>();
				driver.PropertyChanging += (sender, e) => events.Add("changing");
				driver.PropertyChanged += (sender, e) => events.Add(e.PropertyName);
				// Assigning the value the driver already has raises no events and leaves nothing
				// to update.
				driver.Name_Driver = "Hamid";
				Assert.Empty(events);
				Assert.Empty(db.GetChangeSet().Updates);
				driver.Name_Driver = "Javad";
				Assert.Equal(new[] { "changing", "Name_Driver" }, events);
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext())
				Assert.Equal("Javad", db.Tdrivers.Single(d => d.Id_Driver == 50).Name_Driver);
		}

		[Fact]
		public void ASecondInsertWithAKeyInUseFails() {
			Insert(new Tuser { Id_User = 51, Use = "first" });
			// The duplicate key reaches the test as a SqlException, and the row inserted first
			// keeps its values.
			Assert.Throws<SqlException>(() => Insert(new Tuser { Id_User = 51, Use = "second" }));
			using (var db = new telvelinDataContext())
				Assert.Equal("first", db.Tusers.Single(u => u.Id_User == 51).Use);
		}

		[Fact]
		public void AnEditToARowThatAnotherContextChangedFirstFails() {
			Insert(new Tcommon { Id_Common = 52, Phone_Common = "1" });
			using (var mine = new telvelinDataContext())
			using (var theirs = new telvelinDataContext()) {
				var customer = mine.Tcommons.Single(c => c.Id_Common == 52);
				theirs.Tcommons.Single(c => c.Id_Common == 52).Phone_Common = "2";
				theirs.SubmitChanges();
				customer.Phone_Common = "3";
				// Mine read Phone_Common as 1 before theirs wrote 2, so mine's update finds the
				// row changed and SubmitChanges throws.
				Assert.Throws<ChangeConflictException>(() => mine.SubmitChanges());
			}
		}

		[Fact]
		public void ForeignKeysRefuseMissingPartiesAndDeletingACustomerWithServices() {
			Insert(new Tcommon { Id_Common = 53 }, new Tservice { Id_Service = 53, Id_Common = 53 });
			Assert.Throws<SqlException>(() => Insert(new Tservice { Id_Service = 54, Id_Common = 999 }));
			Assert.Throws<SqlException>(() => Insert(new Tservice { Id_Service = 55, Id_Driver = 999 }));
			using (var db = new telvelinDataContext()) {
				db.Tcommons.DeleteOnSubmit(db.Tcommons.Single(c => c.Id_Common == 53));
				// Service 53 still names customer 53, so the delete is refused and the customer
				// remains.
				Assert.Throws<SqlException>(() => db.SubmitChanges());
			}
			using (var db = new telvelinDataContext())
				Assert.True(db.Tcommons.Any(c => c.Id_Common == 53));
		}
	}
}
