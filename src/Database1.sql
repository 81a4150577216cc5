CREATE TABLE [dbo].[Tcommon] (
	[Id Common]      INT            NOT NULL PRIMARY KEY,
	[Name Common]    NVARCHAR (50)  NULL,
	[Family Common]  NVARCHAR (50)  NULL,
	[Phone Common]   NVARCHAR (50)  NULL,
	[Postal Code]    NVARCHAR (50)  NULL,
	[Address Common] NVARCHAR (200) NULL
);

CREATE TABLE [dbo].[Tdriver] (
	[Id Driver]      INT           NOT NULL PRIMARY KEY,
	[Name Driver]    NVARCHAR (50) NULL,
	[Family Driver]  NVARCHAR (50) NULL,
	[Age Driver]     NVARCHAR (50) NULL,
	[History Driver] NVARCHAR (50) NULL,
	[Taahhol Driver] NVARCHAR (50) NULL,
	[Codem Driver]   NVARCHAR (50) NULL,
	[Mobile Driver]  NVARCHAR (50) NULL,
	[Phone Driver]   NVARCHAR (50) NULL,
	[Address Driver] NVARCHAR (50) NULL,
	[Model Drive]    NVARCHAR (50) NULL,
	[Fuel Driver]    NVARCHAR (50) NULL
);

CREATE TABLE [dbo].[Tservice] (
	[Id Service]      INT            NOT NULL PRIMARY KEY,
	[Id Driver]       INT            NULL REFERENCES [Tdriver] ([Id Driver]),
	[Time Start]      NVARCHAR (50)  NULL,
	[Date Start]      NVARCHAR (50)  NULL,
	[Rent Service]    NVARCHAR (50)  NULL,
	[Time End]        NVARCHAR (50)  NULL,
	[Date End]        NVARCHAR (50)  NULL,
	[Id Common]       INT            NULL REFERENCES [Tcommon] ([Id Common]),
	[Address Service] NVARCHAR (200) NULL
);

CREATE TABLE [dbo].[Tuser] (
	[Id User]     INT           NOT NULL PRIMARY KEY,
	[User Name]   NVARCHAR (50) NULL,
	[User Family] NVARCHAR (50) NULL,
	[Use]         NVARCHAR (50) NULL,
	[Pass]        NVARCHAR (50) NULL
);
