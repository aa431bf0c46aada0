CREATE TABLE [dbo].[TransactionHeader] (
	[Id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TransactionId] VARCHAR(128) NOT NULL,
	[SiteId] VARCHAR(2) NOT NULL,
	[EntryTime] DATETIME NOT NULL,
	[PackageSize] INT NOT NULL,
	[StartId] INT NULL,
	[EndId] NCHAR(10) NULL,
	[IsCompleted] INT NOT NULL
);

CREATE TABLE [dbo].[TransactionRaw] (
	[Id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[HeaderId] INT NOT NULL,
	[LocalId] INT NOT NULL,
	[StationId] INT NOT NULL,
	[EntryDate] DATETIME NOT NULL,
	[CardSN] VARCHAR(10) NULL,
	[TagId] VARCHAR(10) NOT NULL,
	[LicenseNumber] VARCHAR(10) NOT NULL,
	[StateCode] VARCHAR(2) NOT NULL,
	[FullLicense] NVARCHAR(16) NOT NULL,
	[Flag] INT NOT NULL,
	[LocalReferenceId] INT NOT NULL,
	[CarType] INT NOT NULL,
	[ImagePath] VARCHAR(512) NULL,
	[ImagePath2] VARCHAR(512) NULL,
	[ImagePath3] VARCHAR(512) NULL,
	[ImagePath4] VARCHAR(512) NULL
);

CREATE TABLE [dbo].[TransactionSummary] (
	[Id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[SiteId] VARCHAR(2) NOT NULL,
	[CheckInId] INT NOT NULL,
	[CheckOutId] INT NOT NULL,
	[RelationItype] INT NOT NULL,
	[StationIn] INT NOT NULL,
	[StationOut] INT NOT NULL,
	[TimeUsageSec] INT NOT NULL,
	[RuleId] INT NOT NULL
);

CREATE TABLE [dbo].[UserMap] (
	[User_Id] INT NOT NULL,
	[Site_Code] VARCHAR(2) NOT NULL,
	[C_Date] DATETIME NOT NULL,
	PRIMARY KEY ([User_Id], [Site_Code])
);
