-- A small example data set (load after schema.sql): ship call SCN001 worked by cranes K1 and K2 in shifts 1 and 2
-- on 1 Dec 2026, the container movements of that day, and import-by-land gate-ins of that day.
INSERT INTO KPCEGATEWAY.dbo.master_scn (scn_no, internal_scn, vsl_name, voy_no, sa, berth_no, along_site, ata, atd) VALUES
    ('SCN001', 'SCN001', 'MV EXAMPLE STAR', 'V001', 'SA1', 'B1', '2026-12-01 07:00:00', '2026-12-01 06:00:00', '2026-12-02 02:00:00');
INSERT INTO KPCREFTABLE.dbo.REF_TRADER_PROFILE (trader_code, trader_name, short_name, box_operator, container_agent) VALUES
    ('SA1', 'Example Shipping Agency', 'EXSA', 0, 1),
    ('CA1', 'Cargo Agents Sdn Bhd', 'CAGT', 0, 1),
    ('BO1', 'Blue Ocean Lines', 'BOL', 1, 0),
    ('BO2', 'Green Sea Carriers', 'GSC', 1, 0);
INSERT INTO KPCREFTABLE.dbo.ActivityCode (Code, Description) VALUES ('01', 'Discharge'), ('03', 'Gate in by land');
GO
-- Work performance by crane
INSERT INTO craneOperator (code, Name) VALUES ('OP1', 'Ahmad Ali'), ('OP2', 'Lee Chong'), ('OP3', 'Kumar Raj');
INSERT INTO wicdishdr (refno, scn, craneno, craneoptr, workshift, startime, endtime, openhatch, closehatch, openStart, openEnd, CloseStart, CLoseEnd, rest) VALUES
    ('W001', 'SCN001', 'K1', 'OP1', 1, '2026-12-01 08:00:00', '2026-12-01 16:00:00', 2, 2, '2026-12-01 08:00:00', '2026-12-01 08:20:00', '2026-12-01 15:40:00', '2026-12-01 16:00:00', 0),
    ('W002', 'SCN001', 'K2', 'OP2', 1, '2026-12-01 08:30:00', '2026-12-01 15:30:00', 1, 1, '2026-12-01 08:30:00', '2026-12-01 08:40:00', '2026-12-01 15:20:00', '2026-12-01 15:30:00', 1),
    ('W003', 'SCN001', 'K1', 'OP3', 2, '2026-12-01 16:00:00', '2026-12-01 23:00:00', 1, 1, '2026-12-01 16:00:00', '2026-12-01 16:10:00', '2026-12-01 22:50:00', '2026-12-01 23:00:00', 1),
    ('W004', 'SCN001', 'K2', 'OP2', 2, '2026-12-01 16:30:00', '2026-12-01 22:45:00', 1, 1, '2026-12-01 16:30:00', '2026-12-01 16:40:00', '2026-12-01 22:35:00', '2026-12-01 22:45:00', 0);
INSERT INTO WIC (scn, wicrefno, refno, craneoprt, containerno, size, datepick, mode, RestowB, Restowv, restowy) VALUES
    ('SCN001', 'W001', 'W001', 'OP1', 'MSCU0000001', 20, '2026-12-01 08:10:00', '1', 0, 0, 0),
    ('SCN001', 'W001', 'W001', 'OP1', 'MSCU0000002', 40, '2026-12-01 09:00:00', '1', 0, 0, 0),
    ('SCN001', 'W001', 'W001', 'OP1', 'MSCU0000003', 20, '2026-12-01 11:20:00', '3', 0, 0, 0),
    ('SCN001', 'W001', 'W001', 'OP1', 'MSCU0000004', 20, '2026-12-01 12:00:00', '1', 0, 1, 0),
    ('SCN001', 'W002', 'W002', 'OP2', 'MSCU0000005', 40, '2026-12-01 08:45:00', '1', 0, 0, 0),
    ('SCN001', 'W002', 'W002', 'OP2', 'MSCU0000006', 20, '2026-12-01 10:05:00', '1', 0, 0, 0),
    ('SCN001', 'W002', 'W002', 'OP2', 'MSCU0000008', 20, '2026-12-01 13:00:00', '2', 1, 0, 0),
    ('SCN001', 'W002', 'W002', 'OP2', 'MSCU0000007', 40, '2026-12-01 14:50:00', '3', 0, 0, 0),
    ('SCN001', 'W003', 'W003', 'OP3', 'MSCU0000009', 20, '2026-12-01 16:20:00', '3', 0, 0, 0),
    ('SCN001', 'W003', 'W003', 'OP3', 'MSCU0000010', 40, '2026-12-01 18:40:00', '3', 0, 0, 0),
    ('SCN001', 'W004', 'W004', 'OP2', 'MSCU0000011', 20, '2026-12-01 17:00:00', '1', 0, 0, 0),
    ('SCN001', 'W004', 'W004', 'OP2', 'MSCU0000012', 20, '2026-12-01 20:15:00', '1', 0, 0, 1);
INSERT INTO importItem (scn, containerno, contStatus, contType, size, tonnage, transhipment, unloaded, unloadon) VALUES
    ('SCN001', 'MSCU0000001', 'FCL', 'GP', 20, 20.50, 0, 1, '2026-12-01 08:10:00'),
    ('SCN001', 'MSCU0000002', 'MT', 'GP', 40, 3.80, 0, 1, '2026-12-01 09:00:00'),
    ('SCN001', 'MSCU0000005', 'LCL', 'GP', 40, 15.00, 0, 1, '2026-12-01 08:45:00'),
    ('SCN001', 'MSCU0000006', 'FCL', 'GP', 20, 18.00, 1, 1, '2026-12-01 10:05:00'),
    ('SCN001', 'MSCU0000011', 'FCL', 'RF', 20, 22.30, 0, 1, '2026-12-01 17:00:00');
INSERT INTO exportItem (scn, containerno, contStatus, contType, size, tonnage, transhipment, loaded, loadon) VALUES
    ('SCN001', 'MSCU0000003', 'FCL', 'GP', 20, 19.20, 0, 1, '2026-12-01 11:20:00'),
    ('SCN001', 'MSCU0000007', 'MT', 'GP', 40, 3.90, 0, 1, '2026-12-01 14:50:00'),
    ('SCN001', 'MSCU0000009', 'FCL', 'GP', 20, 21.00, 0, 1, '2026-12-01 16:20:00'),
    ('SCN001', 'MSCU0000010', 'LCL', 'HC', 40, 16.40, 0, 1, '2026-12-01 18:40:00');
INSERT INTO wicDelay (Refno, scn, code, [desc], starttime, endtime) VALUES
    ('W001', 'SCN001', 'D01', 'Rain stoppage', '2026-12-01 12:30:00', '2026-12-01 13:15:00');
INSERT INTO WICHATCH (scn, craneno) VALUES ('SCN001', 'K1'), ('SCN001', 'K1'), ('SCN001', 'K1'), ('SCN001', 'K2'), ('SCN001', 'K2');
GO
-- Container movement, import by land, yard summary and length of stay
INSERT INTO contCurrentCY (status, mode, size) VALUES ('FCL', 'ILY', 20), ('FCL', 'ILY', 40), ('MT', 'IM', 20), ('FCL', 'EL', 45), ('FCL', 'EL', 20);
INSERT INTO Storage (DateIn, DateOut, containerno, contStatus, size, contType, height, width, Operator, contAgent, cycleno, scn) VALUES
    ('2026-11-20 08:00:00', '2026-12-01 09:00:00', 'ABCU1000001', 'FCL', 20, 'GP', 86, 8, 'BO1', 'CA1', 'CY001', 'SCN001'),
    ('2026-11-28 10:00:00', NULL, 'ABCU1000002', 'FCL', 40, 'GP', 86, 8, 'BO1', 'CA1', 'CY002', 'SCN001'),
    ('2026-11-25 14:00:00', '2026-12-01 16:45:00', 'ABCU1000005', 'FCL', 40, 'HC', 96, 8, 'BO2', 'SA1', 'CY004', 'SCN001');
INSERT INTO gatepass (cycleno, location, tonnage, Operator, Contagent, Checkinon, Size, Contstatus, contType, gatetype) VALUES
    ('CY001', 'A01', 18.50, 'BO1', 'CA1', '2026-12-01 09:15:00', 20, 'FCL', 'GP', 'IN'),
    ('CY002', 'A02', 25.00, 'BO1', 'CA1', '2026-12-01 10:30:00', 40, 'FCL', 'GP', 'IN'),
    ('CY003', 'A03', 2.20, 'BO2', 'SA1', '2026-12-01 14:00:00', 20, 'MT', 'GP', 'IN'),
    ('CY004', 'B01', 21.75, 'BO2', 'SA1', '2026-12-01 16:45:00', 40, 'FCL', 'HC', 'OUT'),
    ('CY005', 'B02', 12.00, 'BO1', 'CA1', '2026-12-02 08:00:00', 20, 'FCL', 'GP', 'OUT');
INSERT INTO Contactivities (scn, containerno, cylocation, [date], activity, size, contStatus, contType, operator, shipAgent, contAgent, remark, cycleno) VALUES
    ('SCN001', 'ABCU1000001', 'A01', '2026-12-01 09:15:00', '03', 20, 'FCL', 'GP', 'BO1', 'SA1', 'CA1', '', 'CY001'),
    ('SCN001', 'ABCU1000002', 'A02', '2026-12-01 10:30:00', '03', 40, 'FCL', 'GP', 'BO1', 'SA1', 'CA1', '', 'CY002'),
    ('SCN001', 'ABCU1000003', 'A03', '2026-12-01 14:00:00', '03', 20, 'MT', 'GP', 'BO2', 'SA1', 'SA1', '', 'CY003'),
    ('SCN001', 'MSCU0000001', 'C01', '2026-12-01 08:10:00', '01', 20, 'FCL', 'GP', 'BO1', 'SA1', 'CA1', '', 'CY006'),
    ('SCN001', 'ABCU1000004', 'A04', '2026-12-02 08:30:00', '03', 45, 'FCL', 'GP', 'BO1', 'SA1', 'CA1', '', 'CY007');
INSERT INTO isddoc (scn, containerno, BookRefNo, port_dest) VALUES ('SCN001', 'MSCU0000001', 'BK0001', 'MYPKG');
INSERT INTO manifest (scn, containerno, masterbl, port_load) VALUES ('SCN001', 'MSCU0000001', 'MBL0001', 'SGSIN');
INSERT INTO stuffhdr (refno, stuffon) VALUES ('ST001', '2026-12-01 10:00:00');
INSERT INTO stuffitem (refno, containerNo, contstatus, size, tonnage) VALUES ('ST001', 'ABCU2000001', 'FCL', 20, 12.50), ('ST001', 'ABCU2000002', 'FCL', 40, 22.00);
INSERT INTO unstuffhdr (refno, unstuffon) VALUES ('US001', '2026-12-01 15:00:00');
INSERT INTO unstuffitem (refno, containerNo, contstatus, size, tonnage) VALUES ('US001', 'ABCU3000001', 'LCL', 20, 8.25);
INSERT INTO container (containerNo, Type) VALUES ('ABCU2000001', 'GP'), ('ABCU2000002', 'HC'), ('ABCU3000001', 'GP');
