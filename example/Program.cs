// The library's example: run it after starting the SQL Server stand-in as the README says.
using System;
using System.Linq;
using raltanex;

class Program {
	static void Main() {
		using (var db = new telvelinDataContext()) {
			var ali = new Tcommon { Id_Common = 1, Name_Common = "Ali", Family_Common = "Karimi", Phone_Common = "021-5550101" };
			var sara = new Tcommon { Id_Common = 2, Name_Common = "Sara", Family_Common = "Ahmadi", Phone_Common = "021-5550102" };
			var reza = new Tdriver { Id_Driver = 1, Name_Driver = "Reza", Family_Driver = "Moradi", Model_Drive = "Peugeot 405" };
			var nima = new Tdriver { Id_Driver = 2, Name_Driver = "Nima", Family_Driver = "Rahimi", Model_Drive = "Samand" };
			db.Tcommons.InsertAllOnSubmit(new[] { ali, sara });
			db.Tdrivers.InsertAllOnSubmit(new[] { reza, nima });
			// The service names its customer and driver as objects rather than ids; the tests show
			// this fills Id_Common and Id_Driver, and one SubmitChanges inserts every row.
			db.Tservices.InsertOnSubmit(new Tservice { Id_Service = 1, Tcommon = ali, Tdriver = reza, Date_Start = "1405/09/22", Time_Start = "08:30", Rent_Service = "450000" });
			db.Tusers.InsertOnSubmit(new Tuser { Id_User = 1, User_Name = "Maryam", User_Family = "Hosseini", Use = "maryam", Pass = "secret" });
			// The ids are fixed here, so if an earlier run left these rows behind, this insert
			// fails with a duplicate key.
			db.SubmitChanges();
		}
		// A new context reads the rows back from the database, not from the objects the first
		// context still holds.
		using (var db = new telvelinDataContext()) {
			foreach (var service in db.Tservices.OrderBy(s => s.Id_Service))
				Console.WriteLine("Service {0} on {1} at {2}: customer {3} {4}, driver {5} {6}", service.Id_Service, service.Date_Start, service.Time_Start,
					service.Tcommon.Name_Common, service.Tcommon.Family_Common, service.Tdriver.Name_Driver, service.Tdriver.Family_Driver);
			foreach (var pass in new[] { "secret", "wrong" }) {
				// Use and Pass are both matched in the query, so with "wrong" no row is found and
				// FirstOrDefault gives null.
				var user = db.Tusers.FirstOrDefault(u => u.Use == "maryam" && u.Pass == pass);
				Console.WriteLine("Sign in as maryam with '{0}': {1}", pass, user == null ? "no such user" : "welcome " + user.User_Name + " " + user.User_Family);
			}
			// Leave the database as it was, so that the example can run again.
			db.Tservices.DeleteAllOnSubmit(db.Tservices.Where(s => s.Id_Service == 1));
			// The condition <= 2 catches both ids inserted above. The service row is deleted in
			// the same submit, since foreign keys refuse to delete a customer that a service still
			// names.
			db.Tcommons.DeleteAllOnSubmit(db.Tcommons.Where(c => c.Id_Common <= 2));
			db.Tdrivers.DeleteAllOnSubmit(db.Tdrivers.Where(d => d.Id_Driver <= 2));
			db.Tusers.DeleteAllOnSubmit(db.Tusers.Where(u => u.Id_User == 1));
			db.SubmitChanges();
		}
	}
}
