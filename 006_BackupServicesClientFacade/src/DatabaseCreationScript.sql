-- Backup metadata store: one row per backed-up object (the payload XML plus the columns of
-- Setup/DatabaseSchemaDescription.xml) and the schema version. Runs at every start: creates only what is missing.
if object_id(N'dbo.Metadata', N'U') is null
begin
    create table dbo.Metadata
    (
        MetadataId int identity(1, 1) not null primary key,
        RawXml nvarchar(max) not null,
        StoreObjectID uniqueidentifier null,
        TimeSent datetime null,
        Subject nvarchar(255) null,
        Verdict nvarchar(50) null,
        FromAddress nvarchar(255) null,
        ToAddresses nvarchar(1024) null,
        CcAddresses nvarchar(1024) null,
        Size bigint null,
        Type nvarchar(50) null,
        ObjectName nvarchar(255) null,
        Virus nvarchar(255) null,
        RoundedSize bigint null,
        Path nvarchar(1024) null,
        TimeReceived datetime null,
        TimeAdded datetime null,
        EngineDatabaseCreationTime datetime null,
        Source nvarchar(50) null,
        VirtualServerName nvarchar(255) null,
        ClusterName nvarchar(255) null,
        ServerHostName nvarchar(255) null,
        InstallationId uniqueidentifier null
    )
end
if object_id(N'dbo.MetadataVersion', N'U') is null
begin
    create table dbo.MetadataVersion (VersionName nvarchar(50) not null, MajorNumber int not null)
    insert into dbo.MetadataVersion (VersionName, MajorNumber) values (N'1.0', 1)
end
