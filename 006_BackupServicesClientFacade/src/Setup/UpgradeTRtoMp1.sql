-- Upgrade of a T+R backup database (dbo.Metadata without dbo.MetadataVersion) to the current
-- schema: adds the columns T+R rows lack, fills them with this server's values and records the version.
if object_id(N'dbo.MetadataVersion', N'U') is null
    create table dbo.MetadataVersion (VersionName nvarchar(50) not null, MajorNumber int not null)
if col_length(N'dbo.Metadata', N'ServerHostName') is null
    alter table dbo.Metadata add ServerHostName nvarchar(255) null
if col_length(N'dbo.Metadata', N'InstallationId') is null
    alter table dbo.Metadata add InstallationId uniqueidentifier null
GO
update dbo.Metadata set ServerHostName = N'__SERVER_HOST_NAME__' where ServerHostName is null
update dbo.Metadata set InstallationId = '__INSTALLATION_ID__' where InstallationId is null
delete from dbo.MetadataVersion
insert into dbo.MetadataVersion (VersionName, MajorNumber) values (N'1.0', 1)
