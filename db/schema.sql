-- The SQL Server schema of the tables the reports read: the main database (the connection's Initial Catalog),
-- the gateway database KPCEGATEWAY and the reference database KPCREFTABLE. No data.
CREATE DATABASE KPCEGATEWAY
GO
CREATE DATABASE KPCREFTABLE
GO
CREATE TABLE KPCEGATEWAY.dbo.master_scn (scn_no varchar(20), internal_scn varchar(20), vsl_name varchar(50), voy_no varchar(20),
    sa varchar(10), berth_no varchar(10), along_site datetime, ata datetime, atd datetime)
GO
CREATE TABLE KPCREFTABLE.dbo.REF_TRADER_PROFILE (trader_code varchar(10), trader_name varchar(100), short_name varchar(30),
    box_operator bit, container_agent bit)
GO
CREATE TABLE KPCREFTABLE.dbo.ActivityCode (Code varchar(5), Description varchar(100))
GO
CREATE TABLE contCurrentCY (status varchar(10), mode varchar(10), size int)
GO
CREATE TABLE Storage (DateIn datetime, DateOut datetime, containerno varchar(15), contStatus varchar(10), size int, contType varchar(10),
    height int, width int, Operator varchar(10), contAgent varchar(10), cycleno varchar(20), scn varchar(20))
GO
CREATE TABLE gatepass (cycleno varchar(20), location varchar(20), tonnage decimal(10,2), Operator varchar(10), Contagent varchar(10),
    Checkinon datetime, Size int, Contstatus varchar(10), contType varchar(10), gatetype varchar(10))
GO
CREATE TABLE Contactivities (scn varchar(20), containerno varchar(15), cylocation varchar(20), [date] datetime, activity varchar(5),
    size int, contStatus varchar(10), contType varchar(10), operator varchar(10), shipAgent varchar(10), contAgent varchar(10),
    remark varchar(100), cycleno varchar(20))
GO
CREATE TABLE wicdishdr (refno varchar(20), scn varchar(20), craneno varchar(10), craneoptr varchar(10), workshift int,
    startime datetime, endtime datetime, openhatch int, closehatch int, openStart datetime, openEnd datetime,
    CloseStart datetime, CLoseEnd datetime, rest bit)
GO
CREATE TABLE WIC (scn varchar(20), wicrefno varchar(20), refno varchar(20), craneoprt varchar(10), containerno varchar(15), size int,
    datepick datetime, mode varchar(5), RestowB bit, Restowv bit, restowy bit)
GO
CREATE TABLE importItem (scn varchar(20), containerno varchar(15), contStatus varchar(10), contType varchar(10), size int,
    tonnage decimal(10,2), transhipment bit, unloaded bit, unloadon datetime)
GO
CREATE TABLE exportItem (scn varchar(20), containerno varchar(15), contStatus varchar(10), contType varchar(10), size int,
    tonnage decimal(10,2), transhipment bit, loaded bit, loadon datetime)
GO
CREATE TABLE stuffhdr (refno varchar(20), stuffon datetime)
GO
CREATE TABLE stuffitem (refno varchar(20), containerNo varchar(15), contstatus varchar(10), size int, tonnage decimal(10,2))
GO
CREATE TABLE unstuffhdr (refno varchar(20), unstuffon datetime)
GO
CREATE TABLE unstuffitem (refno varchar(20), containerNo varchar(15), contstatus varchar(10), size int, tonnage decimal(10,2))
GO
CREATE TABLE container (containerNo varchar(15), Type varchar(10))
GO
CREATE TABLE wicDelay (Refno varchar(20), scn varchar(20), code varchar(10), [desc] varchar(100), starttime datetime, endtime datetime)
GO
CREATE TABLE craneOperator (code varchar(10), Name varchar(50))
GO
CREATE TABLE WICHATCH (scn varchar(20), craneno varchar(10))
GO
CREATE TABLE isddoc (scn varchar(20), containerno varchar(15), BookRefNo varchar(20), port_dest varchar(10))
GO
CREATE TABLE manifest (scn varchar(20), containerno varchar(15), masterbl varchar(20), port_load varchar(10))
GO
