using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace raltanex.Tests {
	public class DataContextTests : DatabaseTests {
		[Fact]
		public void TheDefaultContextOpensTheSavedDatabase() {
			using (var db = new telvelinDataContext()) {
				db.Tcommons.InsertOnSubmit(new Tcommon { Id_Common = 1, Name_Common = "Babak" });
				db.SubmitChanges();
			}
			// The second context starts with nothing loaded, so finding the row proves that the
			// first context's submit reached the database.
			using (var db = new telvelinDataContext())
				Assert.Equal("Babak", db.Tcommons.Single(c => c.Id_Common == 1).Name_Common);
		}

		[Fact]
		public void EveryConstructorReachesTheDatabaseTheCallerNames() {
			// The row is written through the connection-string constructor, then each other
			// constructor must find it; since all are built from the same saved setting, all must
			// reach one database.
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

		[Fact]
		public void CustomersAreAddedSearchedEditedAndDeleted() {
			using (var db = new telvelinDataContext()) {
				db.Tcommons.InsertAllOnSubmit(new[] {
					new Tcommon { Id_Common = 10, Name_Common = "Ali", Family_Common = "Karimi", Phone_Common = "021-1", Postal_Code = "1234", Address_Common = "Tehran" },
					new Tcommon { Id_Common = 11, Name_Common = "Sara", Family_Common = "Ahmadi" },
					new Tcommon { Id_Common = 12, Name_Common = "Reza", Family_Common = "Karimi" } });
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext()) {
				// Of the three rows only 10 and 12 have family Karimi; sorted by name descending,
				// Reza comes before Ali, which gives 12 then 10.
				Assert.Equal(new[] { 12, 10 }, db.Tcommons.Where(c => c.Family_Common == "Karimi").OrderByDescending(c => c.Name_Common).Select(c => c.Id_Common));
				Assert.Equal(3, db.Tcommons.Count(c => c.Id_Common >= 10 && c.Id_Common < 20));
				Assert.Null(db.Tcommons.FirstOrDefault(c => c.Name_Common == "Nobody"));
				var ali = db.Tcommons.First(c => c.Name_Common.StartsWith("Al"));
				Assert.Equal("Tehran", ali.Address_Common);
				// The edit to a fetched row and the delete below are both tracked, and the single
				// SubmitChanges sends them.
				ali.Phone_Common = "021-2";
				db.Tcommons.DeleteOnSubmit(db.Tcommons.Single(c => c.Id_Common == 11));
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext()) {
				Assert.Equal("021-2", db.Tcommons.Single(c => c.Id_Common == 10).Phone_Common);
				Assert.False(db.Tcommons.Any(c => c.Id_Common == 11));
			}
		}

		[Fact]
		public void DriversAreAddedSearchedEditedAndDeleted() {
			// Every driver property goes into one array, so Assert.Equal compares them element by
			// element and shows any column that fails to round-trip.
			Func<Tdriver, object[]> columns = d => new object[] { d.Id_Driver, d.Name_Driver, d.Family_Driver, d.Age_Driver, d.History_Driver, d.Taahhol_Driver,
				d.Codem_Driver, d.Mobile_Driver, d.Phone_Driver, d.Address_Driver, d.Model_Drive, d.Fuel_Driver };
			var reza = new Tdriver { Id_Driver = 20, Name_Driver = "Reza", Family_Driver = "Moradi", Age_Driver = "40", History_Driver = "12", Taahhol_Driver = "Married",
				Codem_Driver = "0012345678", Mobile_Driver = "0912", Phone_Driver = "021-3", Address_Driver = "Karaj", Model_Drive = "Samand", Fuel_Driver = "CNG" };
			using (var db = new telvelinDataContext()) {
				db.Tdrivers.InsertAllOnSubmit(new[] { reza, new Tdriver { Id_Driver = 21, Name_Driver = "Nima" }, new Tdriver { Id_Driver = 22, Name_Driver = "Omid" } });
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext()) {
				Assert.Equal(columns(reza), columns(db.Tdrivers.Single(d => d.Model_Drive == "Samand")));
				// Nima and Omid were inserted with only a name; sorting by name puts the three in
				// the order Nima, Omid, Reza.
				Assert.Equal(new[] { "Nima", "Omid", "Reza" }, db.Tdrivers.Where(d => d.Id_Driver >= 20 && d.Id_Driver < 30).OrderBy(d => d.Name_Driver).Select(d => d.Name_Driver));
				db.Tdrivers.First(d => d.Name_Driver == "Nima").Fuel_Driver = "Petrol";
				db.Tdrivers.DeleteOnSubmit(db.Tdrivers.Single(d => d.Id_Driver == 22));
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext()) {
				Assert.Equal("Petrol", db.Tdrivers.Single(d => d.Id_Driver == 21).Fuel_Driver);
				Assert.Null(db.Tdrivers.FirstOrDefault(d => d.Id_Driver == 22));
			}
		}

		[Fact]
		public void ServicesJoinACustomerAndADriver() {
			using (var db = new telvelinDataContext()) {
				var customer = new Tcommon { Id_Common = 30, Name_Common = "Kaveh" };
				var driver = new Tdriver { Id_Driver = 30, Name_Driver = "Farhad" };
				var service = new Tservice { Id_Service = 30, Tcommon = customer, Tdriver = driver, Rent_Service = "450000" };
				// Setting Tcommon and Tdriver fills the id properties at once, before any submit.
				Assert.Equal(30, service.Id_Common);
				Assert.Equal(30, service.Id_Driver);
				// Once the reference object is set, assigning its id directly throws, so the id
				// and the reference cannot disagree.
				Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => service.Id_Common = 11);
				Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => service.Id_Driver = 21);
				db.Tcommons.InsertOnSubmit(customer);
				db.Tdrivers.InsertOnSubmit(driver);
				db.Tservices.InsertOnSubmit(service);
				// Adding to the customer's Tservices gives service 31 its customer, and the submit
				// inserts it without an InsertOnSubmit call; it has no driver.
				customer.Tservices.Add(new Tservice { Id_Service = 31, Rent_Service = "200000" });
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext()) {
				Assert.Equal(new[] { 30, 31 }, db.Tcommons.Single(c => c.Id_Common == 30).Tservices.Select(s => s.Id_Service).OrderBy(id => id));
				// Only 30 appears here, since 31 was given no driver.
				Assert.Equal(new[] { 30 }, db.Tdrivers.Single(d => d.Id_Driver == 30).Tservices.Select(s => s.Id_Service));
				var service = db.Tservices.Single(s => s.Id_Service == 30);
				Assert.Equal("Kaveh", service.Tcommon.Name_Common);
				Assert.Equal("Farhad", service.Tdriver.Name_Driver);
				// Clearing the reference clears Id_Common too, and the following submit writes
				// null to that column.
				service.Tcommon = null;
				Assert.Null(service.Id_Common);
				db.Tservices.DeleteOnSubmit(db.Tservices.Single(s => s.Id_Service == 31));
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext()) {
				Assert.Null(db.Tservices.Single(s => s.Id_Service == 30).Id_Common);
				Assert.False(db.Tservices.Any(s => s.Id_Service == 31));
			}
		}

		[Fact]
		public void UsersSignInByUseAndPass() {
			using (var db = new telvelinDataContext()) {
				db.Tusers.InsertAllOnSubmit(new[] {
					new Tuser { Id_User = 40, User_Name = "Maryam", User_Family = "Hosseini", Use = "maryam", Pass = "secret" },
					new Tuser { Id_User = 41, User_Name = "Omid", Use = "omid", Pass = "1234" } });
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext()) {
				// The right Use with another user's Pass finds no one.
				Assert.Null(db.Tusers.FirstOrDefault(u => u.Use == "maryam" && u.Pass == "1234"));
				var maryam = db.Tusers.FirstOrDefault(u => u.Use == "maryam" && u.Pass == "secret");
				Assert.Equal("Hosseini", maryam.User_Family);
				maryam.Pass = "changed";
				db.Tusers.DeleteOnSubmit(db.Tusers.Single(u => u.Use == "omid"));
				db.SubmitChanges();
			}
			using (var db = new telvelinDataContext()) {
				Assert.Equal(40, db.Tusers.Single(u => u.Use == "maryam" && u.Pass == "changed").Id_User);
				Assert.False(db.Tusers.Any(u => u.Use == "omid"));
			}
		}
	}
}
