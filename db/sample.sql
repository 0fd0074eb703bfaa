-- A small sample data set for trying the program.
INSERT INTO AppUsers VALUES (1, 'root');
INSERT INTO AppUsers VALUES (2, 'user');
INSERT INTO MatClasses (Nr, DMC, Name, Description) VALUES (1, 'P1', 'Steel', 'Steel'), (2, 'M1', 'Stainless steel', 'Stainless steel'), (3, 'N1', 'Aluminium', 'Aluminium');
INSERT INTO Materials VALUES (1, '1.0503', 'C45', 'Annealed'), (2, '3.3547', 'AlMg4,5Mn', NULL);
INSERT INTO CoolentTypes VALUES (1, 'Emulsion'), (2, 'Air');
INSERT INTO TypesOfCut VALUES (1, 'Roughing'), (2, 'Finishing');
INSERT INTO Tools (Nr, Name, Descript, ClassNr, DMC, Da, Ds, CLength, Length, CRadius, p, g) VALUES
  (12, 'D10 drill', 'Twist drill 10 mm', 1, 10, 10, 10, 43, 89, 0, 0, 0),
  (42, 'F16 end mill', 'End mill 16 mm, 4 teeth', 2, 16, 16, 16, 32, 92, 0.5, 4, 0),
  (77, 'T08 tap', 'Tap M8', 3, 8, 8, 6.2, 20, 90, 0, 1.25, 0);
INSERT INTO ToolLists VALUES (7, 'Housing', 'Tools for the housing'), (8, 'Shaft', 'Tools for the shaft');
INSERT INTO Machines VALUES (3, 'DMU 50', 'Five-axis machining centre'), (4, 'CTX 310', 'Lathe');
INSERT INTO ToolDuplos VALUES (501, 42, 1, 'First copy', NULL, NULL), (502, 42, 2, 'Second copy', NULL, NULL), (503, 12, 1, 'Only copy', NULL, NULL);
INSERT INTO Parts (Nr, Name, Descript) VALUES (1001, 'Holder HSK63', 'Shrink-fit holder'), (1002, 'Cutter F16', 'Solid carbide end mill');
INSERT INTO ToolParts VALUES (42, 1001, 1, 1), (42, 1002, 1, 1);
INSERT INTO CutData (ID, ToolNr, PartId, MatClassNr, Vc, fz, ap, ae, DM, Teeth, S, F, CoolentType, TypeOfCut) VALUES
  (1, 42, NULL, 1, 180, 0.08, 8, 4, 16, 4, 3581, 1145.92, 1, 1), (2, 42, NULL, 3, 600, 0.12, 10, 8, 16, 4, 11937, 5729.76, 2, 1);
INSERT INTO Classes VALUES (1, 'Drills'), (2, 'End mills'), (3, 'Taps');
INSERT INTO RCStates VALUES (0, 'In preparation'), (1, 'Available'), (2, 'Available, to adjust'), (3, 'Blocked');
UPDATE Tools SET RCState = 1, MachineNr = 3 WHERE Nr = 12;
UPDATE Tools SET RCState = 1, MachineNr = 3, Preferred = 1 WHERE Nr = 42;
UPDATE Tools SET RCState = 2, MachineNr = 4 WHERE Nr = 77;
UPDATE Parts SET MID = 'HSK63-SF', L = 100, D = 40 WHERE Nr = 1001;
UPDATE Parts SET MID = 'VHM-F16', L = 92, D = 16 WHERE Nr = 1002;
-- Tool 42 has a blank placeholder drawing (a 40x20 grey-framed PNG): the preview's drawing tab shows it.
UPDATE Tools SET Drawing = X'89504E470D0A1A0A0000000D49484452000000280000001408020000007024E8EC000000264944415478DA63681820C000C41FE80E462D1EB578D4E2518B472D1EB578D4E2518B07040000740732395C4EE8700000000049454E44AE426082' WHERE Nr = 42;
