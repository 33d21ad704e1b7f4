-- The statistics tables behind the StatsDb mapping (one per statistics component, named
-- <Component>_table). Times are UTC; Count and Size are the summed values of one time step.
create table dbo.AntivirusStatisticsSchema_table (
    Id decimal(20, 0) identity(1, 1) not null primary key,
    Time datetime not null,
    Source int not null,
    Verdict int not null,
    Action int not null,
    ServerIdentifier nvarchar(255) not null,
    Count bigint not null,
    Size bigint not null
)

create table dbo.VirusDetectedStatisticsSchema_table (
    Id decimal(20, 0) identity(1, 1) not null primary key,
    Time datetime not null,
    VirusName nvarchar(255) not null,
    ServerIdentifier nvarchar(255) not null,
    Count bigint not null
)

create table dbo.AntispamStatisticsSchema_table (
    Id decimal(20, 0) identity(1, 1) not null primary key,
    Time datetime not null,
    Verdict int not null,
    ServerIdentifier nvarchar(255) not null,
    Count bigint not null,
    Size bigint not null
)
