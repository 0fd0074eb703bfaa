-- Tool database schema in its plainest SQLite form: the tables and columns the program's queries,
-- bindings and entity attributes use.
CREATE TABLE AppUsers (Nr INTEGER PRIMARY KEY, UserName TEXT NOT NULL);
CREATE TABLE LangTexts (App TEXT NOT NULL, Obj TEXT NOT NULL, Name TEXT NOT NULL, Text TEXT NOT NULL, PRIMARY KEY (App, Obj, Name));
CREATE TABLE MatClasses (Nr INTEGER PRIMARY KEY, DMC TEXT, Name TEXT, Description TEXT, Quality TEXT);
CREATE TABLE Materials (Nr INTEGER PRIMARY KEY, StNr TEXT, Description TEXT, Quality TEXT);
-- FLOAT, not REAL: Mono.Data.Sqlite reads REAL as a 4-byte float, and the tool values (doubles) would show 6.2 as 6.1999998...
CREATE TABLE Tools (
  Nr INTEGER PRIMARY KEY, Name TEXT, Descript TEXT, ClassNr INTEGER, RCState INTEGER DEFAULT 0,
  DMC FLOAT, Da FLOAT, RColl FLOAT, Dp FLOAT, Ds FLOAT, Xc FLOAT, CWidth FLOAT, CLength FLOAT, La FLOAT, LColl FLOAT,
  Length FLOAT, Width FLOAT, CRadius FLOAT, CMainArc FLOAT, CArc FLOAT, v2 FLOAT, v3 FLOAT, p FLOAT, g FLOAT,
  Drawing BLOB, MachineNr INTEGER, Preferred INTEGER NOT NULL DEFAULT 0);
-- Tool classes and stock states (Tools.ClassNr, Tools.RCState), lists of the tool selection dialog.
CREATE TABLE Classes (Nr INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE RCStates (Nr INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE ToolLists (Nr INTEGER PRIMARY KEY, Name TEXT, Descript TEXT);
CREATE TABLE Machines (Nr INTEGER PRIMARY KEY, Name TEXT, Descript TEXT);
CREATE TABLE ToolDuplos (ID INTEGER PRIMARY KEY, ToolNr INTEGER NOT NULL REFERENCES Tools(Nr), DuploNr INTEGER, Descript TEXT, CurLoc INTEGER, PrevLoc INTEGER);
CREATE TABLE Parts (Nr INTEGER PRIMARY KEY, Name TEXT, Descript TEXT, MID TEXT, L REAL, D REAL);
CREATE TABLE ToolParts (ToolNr INTEGER NOT NULL, PartNr INTEGER NOT NULL, SiteNr INTEGER NOT NULL DEFAULT 1, Quantity INTEGER DEFAULT 1,
  PRIMARY KEY (ToolNr, PartNr, SiteNr));
-- Cutting data of a tool (ToolNr) or of a part (PartId = Parts.Nr); the columns of CutData.cs. Metric = 1 means
-- inch values (CutData.IsMetric is its inverse); [Time] holds seconds.
CREATE TABLE CutData (ID INTEGER PRIMARY KEY, ToolNr INTEGER, PartId INTEGER, MaterialNr INTEGER, MatClassNr INTEGER NOT NULL DEFAULT 0,
  Vc REAL, ap REAL, ae REAL, DM REAL, fz REAL, [Time] REAL, P REAL, L REAL, tc REAL, Teeth INTEGER, F REAL, S INTEGER,
  Metric INTEGER NOT NULL DEFAULT 0, Rem VARCHAR(255), CoolentType INTEGER NOT NULL DEFAULT 0, TypeOfCut INTEGER NOT NULL DEFAULT 0);
CREATE TABLE CustomData (ID INTEGER PRIMARY KEY, CutDataNr INTEGER NOT NULL REFERENCES CutData(ID), Name TEXT, Value TEXT);
CREATE TABLE CoolentTypes (Nr INTEGER PRIMARY KEY, CoolentName TEXT);
CREATE TABLE TypesOfCut (Nr INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Cutters (Nr INTEGER PRIMARY KEY, NonMetric INTEGER NOT NULL DEFAULT 0, DMC REAL, Teeth INTEGER, ap REAL, ae REAL, fz REAL);
CREATE TABLE Filters (Id INTEGER PRIMARY KEY, AppUserId INTEGER, Context INTEGER NOT NULL, Caption TEXT, XmlInfo TEXT);
CREATE TABLE FiltersOrder (FilterId INTEGER NOT NULL, AppUserId INTEGER NOT NULL, Pos INTEGER NOT NULL, PRIMARY KEY (FilterId, AppUserId));
