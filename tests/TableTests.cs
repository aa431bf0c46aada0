/*
 * Checks that the entity classes fit the tables of schema.sql by writing through DataContext and
 * reading back through a fresh one. xUnit builds a new TableTests for each test, so each test gets
 * its own in-memory SQLite database, created in the constructor and dropped in Dispose. Every
 * context from Context() shares that one open connection and sees the same data, while a new
 * context per read keeps values from coming out of another context's cache.
 */
namespace SOSSData.Tests
{
	using System;
	using System.Data.Common;
	using System.Data.Linq;
	using System.IO;
	using System.Linq;
	using SqlServerStandIn;
	using Xunit;

	public class TableTests : IDisposable
	{
		/// <summary>
		/// Every header takes this EntryTime and every raw row an offset from it, so the asserts
		/// can compare exact DateTime values, seconds included.
		/// </summary>
		private static readonly DateTime Noon = new DateTime(2026, 3, 14, 12, 0, 5);

		private readonly StandInConnection connection = new StandInConnection("Data Source=:memory:");

		public TableTests()
		{
			this.connection.Open();
			// The in-memory database starts with no tables, so the schema must be created before
			// any test body runs.
			this.Context().ExecuteCommand(File.ReadAllText("schema.sql"));
		}

		public void Dispose()
		{
			this.connection.Dispose();
		}

		private DataContext Context()
		{
			return new DataContext(this.connection);
		}

		private static TransactionHeader Header(string transactionId, string siteId)
		{
			return new TransactionHeader { TransactionId = transactionId, SiteId = siteId, EntryTime = Noon, PackageSize = 2, EndId = "E-00000001" };
		}

		private static TransactionRaw Raw(int headerId, int stationId, string licenseNumber)
		{
			// Fields derive from stationId so rows can be told apart: station 2 gives an EntryDate
			// of Noon plus 2 minutes and a TagId of "TAG2". CardSN and the four image paths stay
			// null.
			return new TransactionRaw { HeaderId = headerId, LocalId = 7, StationId = stationId, EntryDate = Noon.AddMinutes(stationId), TagId = "TAG" + stationId, LicenseNumber = licenseNumber, StateCode = "CA", FullLicense = "CA-" + licenseNumber, Flag = 1, LocalReferenceId = 9, CarType = 3 };
		}

		/// <summary>
		/// Inserts with a throwaway context and returns the object, whose Id SubmitChanges has
		/// filled in for use as a HeaderId.
		/// </summary>
		private TransactionHeader StoredHeader(string transactionId)
		{
			var db = this.Context();
			var header = Header(transactionId, "A1");
			db.GetTable<TransactionHeader>().InsertOnSubmit(header);
			db.SubmitChanges();
			return header;
		}

		[Fact]
		public void HeadersTakeTheirIdFromTheIdentityAndReadBackAsStored()
		{
			var db = this.Context();
			var first = Header("T-1", "A1");
			var second = Header("T-2", "B2");
			second.StartId = 41;
			db.GetTable<TransactionHeader>().InsertAllOnSubmit(new[] { first, second });
			db.SubmitChanges();
			// In a fresh database the identity starts at 1, and SubmitChanges writes each
			// generated Id back into its object.
			Assert.Equal(new[] { 1, 2 }, new[] { first.Id, second.Id });

			var read = this.Context().GetTable<TransactionHeader>().First(h => h.SiteId == "B2");
			// IsCompleted was never set yet reads back as 0. The first header, which got no
			// StartId, reads back null below.
			Assert.Equal(new object[] { 2, "T-2", "B2", Noon, 2, 41, "E-00000001", 0 }, new object[] { read.Id, read.TransactionId, read.SiteId, read.EntryTime, read.PackageSize, read.StartId, read.EndId, read.IsCompleted });
			Assert.Null(this.Context().GetTable<TransactionHeader>().First(h => h.SiteId == "A1").StartId);
		}

		[Fact]
		public void RawRowsUnderAHeaderReadBackWithTheirCars()
		{
			var header = this.StoredHeader("T-1");
			var db = this.Context();
			var bare = Raw(header.Id, 1, "4ABC123");
			var full = Raw(header.Id, 2, "5XYZ789");
			full.CardSN = "C-1";
			full.ImagePath = "in/1.jpg";
			full.ImagePath2 = "in/2.jpg";
			full.ImagePath3 = "in/3.jpg";
			full.ImagePath4 = "in/4.jpg";
			// The third row sits under another header Id, so the HeaderId filter below has a row
			// to leave out.
			db.GetTable<TransactionRaw>().InsertAllOnSubmit(new[] { bare, full, Raw(header.Id + 1, 3, "6OTHER0") });
			db.SubmitChanges();

			var rows = this.Context().GetTable<TransactionRaw>().Where(r => r.HeaderId == header.Id).OrderBy(r => r.Id).ToList();
			Assert.Equal(new[] { bare.Id, full.Id }, rows.Select(r => r.Id));
			var b = rows[0];
			Assert.Equal(new object[] { header.Id, 7, 1, Noon.AddMinutes(1), "TAG1", "4ABC123", "CA", "CA-4ABC123", 1, 9, 3 }, new object[] { b.HeaderId, b.LocalId, b.StationId, b.EntryDate, b.TagId, b.LicenseNumber, b.StateCode, b.FullLicense, b.Flag, b.LocalReferenceId, b.CarType });
			// The bare row set none of these columns, so all five read back null.
			Assert.Equal(new string[5], new[] { b.CardSN, b.ImagePath, b.ImagePath2, b.ImagePath3, b.ImagePath4 });
			var f = rows[1];
			Assert.Equal(new[] { "C-1", "in/1.jpg", "in/2.jpg", "in/3.jpg", "in/4.jpg" }, new[] { f.CardSN, f.ImagePath, f.ImagePath2, f.ImagePath3, f.ImagePath4 });

			var cars = this.Context().GetTable<TransactionRaw>().Where(r => r.HeaderId == header.Id).OrderBy(r => r.Id)
				.Select(r => new CarInfo { LicenseNumber = r.LicenseNumber, FullLicense = r.FullLicense }).ToList();
			Assert.Equal(new[] { "4ABC123:CA-4ABC123", "5XYZ789:CA-5XYZ789" }, cars.Select(c => c.LicenseNumber + ":" + c.FullLicense));
		}

		[Fact]
		public void SummaryPairsACheckInWithACheckOut()
		{
			var header = this.StoredHeader("T-1");
			var db = this.Context();
			var checkIn = Raw(header.Id, 1, "4ABC123");
			var checkOut = Raw(header.Id, 4, "4ABC123");
			db.GetTable<TransactionRaw>().InsertAllOnSubmit(new[] { checkIn, checkOut });
			db.SubmitChanges();
			// A TimeUsageSec of 180 matches the raw rows: station 1 enters at Noon plus 1 minute
			// and station 4 at Noon plus 4, three minutes apart, which the last assert checks.
			db.GetTable<TransactionSummary>().InsertOnSubmit(new TransactionSummary { SiteId = "A1", CheckInId = checkIn.Id, CheckOutId = checkOut.Id, RelationItype = 1, StationIn = 1, StationOut = 4, TimeUsageSec = 180, RuleId = 5 });
			db.SubmitChanges();

			var read = this.Context();
			var raws = read.GetTable<TransactionRaw>();
			// Joins the summary to the raw table twice, once per id, to fetch both entry times in
			// one query.
			var paired = (from s in read.GetTable<TransactionSummary>()
						  where s.SiteId == "A1"
						  join i in raws on s.CheckInId equals i.Id
						  join o in raws on s.CheckOutId equals o.Id
						  select new { s, In = i.EntryDate, Out = o.EntryDate }).Single();
			var summary = paired.s;
			Assert.Equal(new object[] { 1, "A1", checkIn.Id, checkOut.Id, 1, 1, 4, 180, 5 }, new object[] { summary.Id, summary.SiteId, summary.CheckInId, summary.CheckOutId, summary.RelationItype, summary.StationIn, summary.StationOut, summary.TimeUsageSec, summary.RuleId });
			Assert.Equal(summary.TimeUsageSec, (int)(paired.Out - paired.In).TotalSeconds);
		}

		[Fact]
		public void UserIsMappedOncePerSite()
		{
			var db = this.Context();
			var users = db.GetTable<UserMap>();
			users.InsertAllOnSubmit(new[] { new UserMap { User_Id = 8, Site_Code = "A1", C_Date = Noon }, new UserMap { User_Id = 8, Site_Code = "B2", C_Date = Noon } });
			db.SubmitChanges();

			users.InsertOnSubmit(new UserMap { User_Id = 8, Site_Code = "A1", C_Date = Noon.AddDays(1) });
			// The same context still tracks the A1 row for user 8, so the repeated key fails at
			// SubmitChanges. The read below shows the stored A1 row kept its first C_Date.
			Assert.Throws<DuplicateKeyException>(() => db.SubmitChanges());
			Assert.Equal(new[] { "A1:" + Noon, "B2:" + Noon }, this.Context().GetTable<UserMap>().Where(u => u.User_Id == 8).OrderBy(u => u.Site_Code).ToList().Select(u => u.Site_Code + ":" + u.C_Date));
		}

		[Fact]
		public void ChangedRowIsWrittenAndDeletedRowIsGone()
		{
			var kept = this.StoredHeader("T-1");
			this.StoredHeader("T-2");
			var db = this.Context();
			// Loaded through db so that the context tracks it. SubmitChanges then writes only the
			// two changed columns, and TransactionId stays as stored.
			var header = db.GetTable<TransactionHeader>().Single(h => h.Id == kept.Id);
			header.IsCompleted = 1;
			header.EndId = "E-00000009";
			db.SubmitChanges();
			var read = this.Context().GetTable<TransactionHeader>().Single(h => h.Id == kept.Id);
			Assert.Equal(new object[] { 1, "E-00000009", "T-1" }, new object[] { read.IsCompleted, read.EndId, read.TransactionId });

			db = this.Context();
			var headers = db.GetTable<TransactionHeader>();
			headers.DeleteOnSubmit(headers.Single(h => h.TransactionId == "T-2"));
			db.SubmitChanges();
			Assert.Equal(new[] { "T-1" }, this.Context().GetTable<TransactionHeader>().Select(h => h.TransactionId));
		}

		[Fact]
		public void RequiredColumnLeftEmptyStoresNothing()
		{
			var db = this.Context();
			db.GetTable<TransactionRaw>().InsertOnSubmit(Raw(1, 1, "4ABC123"));
			db.GetTable<TransactionHeader>().InsertOnSubmit(Header(null, "A1"));
			// Submitting a batch in which the header has no TransactionId throws. SubmitChanges
			// puts both inserts in one transaction, here a SQLite one through StandInTransaction,
			// so a total of zero shows neither row was kept.
			Assert.ThrowsAny<DbException>(() => db.SubmitChanges());
			Assert.Equal(0, this.Context().GetTable<TransactionRaw>().Count() + this.Context().GetTable<TransactionHeader>().Count());
		}
	}
}
