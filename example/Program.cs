namespace SOSSData.Example
{
	using System;
	using System.Data.Linq;
	using System.IO;
	using System.Linq;
	using SqlServerStandIn;

	public static class Program
	{
		public static void Main()
		{
			// The in-memory database lives only while this connection is open, so the schema, the
			// writes and the reads all stay inside this using block on the one connection.
			using (var connection = new StandInConnection("Data Source=:memory:"))
			{
				connection.Open();
				var db = new DataContext(connection);
				db.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));

				var entry = new DateTime(2026, 3, 14, 8, 30, 0);
				var header = new TransactionHeader { TransactionId = "TX-0001", SiteId = "A1", EntryTime = entry, PackageSize = 2 };
				db.GetTable<TransactionHeader>().InsertOnSubmit(header);
				// Submitting here fills in header.Id from the database, and the raw rows below
				// need it as their HeaderId.
				db.SubmitChanges();

				var checkIn = new TransactionRaw { HeaderId = header.Id, LocalId = 1, StationId = 1, EntryDate = entry, TagId = "TAG-77", LicenseNumber = "4ABC123", StateCode = "CA", FullLicense = "CA 4ABC123", Flag = 1, LocalReferenceId = 0, CarType = 1, ImagePath = "in/4ABC123.jpg" };
				var checkOut = new TransactionRaw { HeaderId = header.Id, LocalId = 2, StationId = 4, EntryDate = entry.AddMinutes(95), TagId = "TAG-77", LicenseNumber = "4ABC123", StateCode = "CA", FullLicense = "CA 4ABC123", Flag = 2, LocalReferenceId = 1, CarType = 1, ImagePath = "out/4ABC123.jpg" };
				db.GetTable<TransactionRaw>().InsertAllOnSubmit(new[] { checkIn, checkOut });
				db.SubmitChanges();

				// TimeUsageSec is the gap between the two EntryDate values: 95 minutes gives 5700
				// seconds.
				db.GetTable<TransactionSummary>().InsertOnSubmit(new TransactionSummary { SiteId = "A1", CheckInId = checkIn.Id, CheckOutId = checkOut.Id, RelationItype = 1, StationIn = checkIn.StationId, StationOut = checkOut.StationId, TimeUsageSec = (int)(checkOut.EntryDate - checkIn.EntryDate).TotalSeconds, RuleId = 1 });
				db.GetTable<UserMap>().InsertOnSubmit(new UserMap { User_Id = 1001, Site_Code = "A1", C_Date = entry });
				// db still tracks the header, so this change is written as an update by the same
				// SubmitChanges that inserts the summary and user rows.
				header.IsCompleted = 1;
				db.SubmitChanges();

				// A second context on the same connection has nothing cached, so what it prints
				// comes from the database and not from the objects built above.
				var read = new DataContext(connection);
				foreach (var h in read.GetTable<TransactionHeader>())
				{
					Console.WriteLine("Header {0}: {1} site {2} at {3:s}, IsCompleted {4}", h.Id, h.TransactionId, h.SiteId, h.EntryTime, h.IsCompleted);
				}
				foreach (var r in read.GetTable<TransactionRaw>().OrderBy(r => r.Id))
				{
					Console.WriteLine("Raw {0}: header {1} station {2} at {3:s} {4} {5} image {6}", r.Id, r.HeaderId, r.StationId, r.EntryDate, r.TagId, r.FullLicense, r.ImagePath);
				}
				foreach (var car in read.GetTable<TransactionRaw>().Select(r => new CarInfo { LicenseNumber = r.LicenseNumber, FullLicense = r.FullLicense }))
				{
					Console.WriteLine("Car: {0} ({1})", car.LicenseNumber, car.FullLicense);
				}
				foreach (var s in read.GetTable<TransactionSummary>())
				{
					Console.WriteLine("Summary {0}: site {1} check-in {2} check-out {3}, {4} s used", s.Id, s.SiteId, s.CheckInId, s.CheckOutId, s.TimeUsageSec);
				}
				foreach (var u in read.GetTable<UserMap>())
				{
					Console.WriteLine("User {0} mapped to site {1} on {2:s}", u.User_Id, u.Site_Code, u.C_Date);
				}
			}
		}
	}
}
