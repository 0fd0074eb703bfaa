/*
 * Maps rows of the Locations table onto three entity classes, each adding columns to the one
 * before: SimplestLocation, then LocationBase, then Location. It also defines list classes that
 * load filtered sets of those rows. Each location points to its parent through UpLocationId, which
 * forms a tree. AllLocationsList exposes that tree to an ITreeSource consumer. Creation goes
 * through SimplestLocation.CreateNew, which sets the parent, a name made unique and the type
 * before inserting. Capacity and usage checks run their own SQL against WTDataProvider, rather
 * than using the loaded fields.
 */
using System;
using GalviDex.Base;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Core location entity keyed on LocationId, holding the name, type, machine type and parent
    /// link, plus the capacity and usage queries shared by the subclasses.
    /// </summary>
    [DBTable("Locations", "ID", KeyName = "LocationId")]
    public class SimplestLocation : WTEntity
    {
        String _Name;
        LocationType _LocationTypeId;
        private LocationTypeEntity locationType;
        Int32? _MachineType;
        /// <summary>
        /// Holds the Machine resolved for MachineTypeEntity; it is passed by ref to
        /// GetReferencedEntity together with _MachineType.
        /// </summary>
        Machine _MachineTypeEntity = null;
        Int32? _UpLocationId;
        LocationBase _UpLocation = null;

        [DBFieldLong(Autonumber = true)]
        public long LocationId
        {
            get { return _Nr; }
            set
            {
                SetField(ref this._Nr, value, "LocationId");
            }
        }

        /// <summary>
        /// Yields null instead of 0, so a location not yet inserted binds as "no value".
        /// </summary>
        public Int32? BindableLocationId
        {
            get { return this.LocationIdAsInt != 0 ? (Int32?)this.LocationIdAsInt : null; }
        }


        public Int32 LocationIdAsInt
        {
            get { return this.NrAsInt; }
        }

        [DBFieldString( DefaultValue = " ")]
        public String Name
        {
            get { return _Name; }
            set
            {
                SetField(ref this._Name, value, "Name");
            }
        }

        public Int32 LocationTypeIdAsInt
        {
            get { return (Int32)this._LocationTypeId; }
        }

        /// <summary>
        /// Not routed through SetField, so PropertyChanged fires on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        [DBFieldLong(DefaultValue = LocationType.Group)]
        public LocationType LocationTypeId
        {
            get { return _LocationTypeId; }
            set
            {
                this._LocationTypeId = value;
                // Each assignment builds and fills a new LocationTypeEntity, so LocationTypeName
                // follows the current type; this loads data every time the type is set.
                this.locationType = new LocationTypeEntity(_LocationTypeId);
                locationType.FillData(true);
                this.OnPropertyChanged("LocationTypeId");
            }
        }

        public String LocationTypeName
        {
            // Empty while no type has been assigned and locationType is still null.
            get { return this.locationType?.Name ?? String.Empty; }
        }

        [DBFieldNullableLong]
        public Int32? MachineType
        {
            get { return _MachineType; }
            set
            {
                SetField(ref this._MachineType, value, "MachineType");
            }
        }

        public Machine MachineTypeEntity
        {
            get
            {
                return WTDataBound.GetReferencedEntity(this.MachineType, ref _MachineTypeEntity);
            }
        }

        [DBFieldNullableLong]
        public Int32? UpLocationId
        {
            get { return _UpLocationId; }
            set
            {
                SetField(ref this._UpLocationId, value, "UpLocationId");
            }
        }

        public LocationBase UpLocation
        {
            get { return WTDataBound.GetReferencedEntity(this.UpLocationId, ref _UpLocation); }
        }


        #region Indirect Functions

        /// <summary>
        /// The long-to-int? comparison is lifted, so a null UpLocationId gives false; only a
        /// location stored as its own parent counts as root here.
        /// </summary>
        public bool IsRoot
        {
            get { return this.LocationId == this.UpLocationId; }
        }

        #endregion Indirect Functions

        #region Foreign Entities
        /// <summary>
        /// Built with parent id 0 and foreign key "LocationId"; LocationPlaces loads it for the
        /// current LocationId on access.
        /// </summary>
        private readonly ForeignEntitiesList<LocationPlace> _LocationPlaces = new ForeignEntitiesList<LocationPlace>(null, 0, "LocationId");

        #endregion Foreign Entities

        #region Constructors
        public SimplestLocation() : base(null, 0) { }

        public SimplestLocation(GalviDex.Base.WTDataProvider _wtdp = null, long locationId = 0) : base(_wtdp, locationId) { }

        /// <summary>
        /// Create a locationName that is unique - i.e. not already in use
        /// </summary>
        public static String GetUniqueName(String nameTemplate)
        {
            // Pulls every name that starts with the template, so the loop below can test
            // candidates in memory instead of querying once per try.
            var query = "SELECT LocationId, Name FROM Locations WHERE Name LIKE @Name ORDER BY Name;";
            var locs = WTDataProvider.GetDefaultInstance().FillDataTable(query, new[] { "@Name" }, new object[] { nameTemplate + "%" }).AsDataView();
            // DataView.Find searches the Sort column, so the view must be sorted by Name before
            // Find is called.
            locs.Sort = "Name";

            var index = 0;
            var locName = nameTemplate;
            bool found;
            do
            {
                // The first pass tries the bare template; later passes append a counter. With "New
                // Location" and "New Location (1)" already taken, the loop returns "New Location
                // (2)".
                if (index > 0)
                    locName = String.Format("{0} ({1})", nameTemplate, index);

                found = locs.Find(locName) > -1;

                index++;
            } while (found);

            return locName;
        }

        #endregion Constructors


        #region Foreign Entities

        public ForeignEntitiesList<LocationPlace> LocationPlaces
        {
            get
            {
                return (ForeignEntitiesList<LocationPlace>)_LocationPlaces.LoadIfParentChanged((Int32)this.LocationId);
            }
        }

        #endregion Foreign Entities

        #region overrides
        public override String ToString()
        {
            return String.Format("{0}({1}): Name={2}, MachineType='{3}'",
                                    this.GetType().Name,
                                    this.LocationId, this.Name,
                                    this.MachineType);
        }

        /// <summary>
        /// Passes this location's own type, so a ToolCrib returns true without touching the
        /// database.
        /// </summary>
        public bool HasSpaceLeft(int toolSize)
        {
            return HasSpaceLeft((int)LocationId, toolSize, LocationTypeId);
        }

        /// <summary>
        /// Decides whether toolSize more places fit, comparing RealPlaces with the tool size
        /// already stored, both read from the S_LocationOccupiedSpaceInfo query.
        /// </summary>
        public static bool HasSpaceLeft(int LocationId, int toolSize, LocationType locationType = LocationType.Undefined)
        {
            // The caller's type is checked first, so a known ToolCrib skips the query; the default
            // Undefined falls through to the type read from the row.
            if (locationType == LocationType.ToolCrib)
                return true;

            var dt = wtdp.FillDataTable(wtdp.GetQuery.S_LocationOccupiedSpaceInfo(), new[] { "@LocationId" }, new object[] { LocationId });
            var dr = dt.Rows[0];

            if (dr.Field<LocationType>("LocationTypeId") == LocationType.ToolCrib) return true;

            var fp = dr.Field<Int32>("RealPlaces");
            // Field<object> turns DBNull into null, and Convert.ToInt32(null) is 0, so a location
            // holding no tools counts as 0 occupied.
            var ts = Convert.ToInt32(dr.Field<object>("TotalToolSize"));

            // A toolSize of 0 is treated as 1. With RealPlaces 10 and TotalToolSize 8, toolSize 2
            // gives 10 >= 10, true; toolSize 3 gives false.
            return fp >= ts + (toolSize == 0 ? 1 : toolSize);
        }

        private static WTDataProvider wtdp
        {
            get { return WTDataProvider.WTDP; }
        }

        /// <summary>
        /// TOP 2 caps the read at two rows, which is enough to decide "fewer than two".
        /// </summary>
        protected static bool LessThanTwoLocationsLeft
        {
            get
            {
                var dt = wtdp.FillDataTable("SELECT TOP 2 LocationId FROM Locations;");
                return dt.Rows.Count < 2;
            }
        }

        public bool IsUsedInJob()
        {
            // True when some job references this location through Jobs.MLocationId.
            return WTDP.ScalarExists($"SELECT TOP 1 LocationId FROM Locations INNER JOIN Jobs ON Locations.LocationId = Jobs.MLocationId WHERE LocationId = {LocationId}");
        }

        /// <summary>
        /// Returns true when the location has LocationPlaces rows, or when another location names
        /// it as StorageLocationId or ToolCribId.
        /// </summary>
        public bool IsUsedInOtherLocationsOrHasAssignedPlaces()
        {
            // The right and left joins keep the Sections row even without matches, so the filters
            // on nulls leave a row only when nothing references it.
            var sql = $@"SELECT LocationPlaces.Id
  FROM Locations AS MachineToolCrib
       RIGHT JOIN (Locations AS MachineStorage
                   RIGHT JOIN (Locations AS Racks
                               RIGHT JOIN (Locations As Sections
                                           LEFT JOIN LocationPlaces
                                                  ON Sections.LocationId = LocationPlaces.LocationId)
                                       ON Sections.UpLocationId = Racks.LocationId)
                           ON MachineStorage.StorageLocationId = Sections.LocationId)
               ON MachineToolCrib.ToolCribId = Sections.LocationId
 WHERE ( Sections.LocationId = {LocationId} )
   AND ( LocationPlaces.LocationId Is Null )
   AND ( MachineStorage.LocationId Is Null )
   AND ( MachineToolCrib.LocationId Is Null );";
            // Negating the existence check turns "a row with no references" into false, and "no
            // such row" into true.
            return !wtdp.ScalarExists(sql);
        }

        /// <summary>
        /// Checks whether any ToolDuplos row currently sits here (CurLoc).
        /// </summary>
        public bool CurLocationHasDuplos()
        {
            return wtdp.ScalarExists($@"SELECT TOP 1 Locations.LocationId
  FROM Locations
       INNER JOIN ToolDuplos
               ON ToolDuplos.CurLoc = Locations.LocationId
 WHERE Locations.LocationId={LocationId};");
        }

        /// <summary>
        /// Checks whether any ToolDuplos row records this as its previous location (PrevLoc).
        /// </summary>
        public bool PrevLocationHasDuplos()
        {
            return wtdp.ScalarExists($@"SELECT TOP 1 Locations.LocationId
  FROM Locations
       INNER JOIN ToolDuplos
               ON ToolDuplos.PrevLoc = Locations.LocationId
 WHERE Locations.LocationId ={LocationId};");
        }

        public void ResetPrevLocationForDuplos()
        {
            // Clears PrevLoc on every ToolDuplos row pointing here, so PrevLocationHasDuplos
            // becomes false afterwards.
            wtdp.ExecuteNonQuery($@"UPDATE ToolDuplos SET PrevLoc = NULL WHERE ToolDuplos.PrevLoc = {LocationId}");
        }

        public void SetParentLocation(Int64 upLocationId)
        {
            // Writes straight to the table; the in-memory UpLocationId property is not changed by
            // this call.
            WTDP.ExecuteNonQuery(String.Format("UPDATE Locations SET UpLocationId = {0} WHERE LocationId = {1};", upLocationId, LocationId));
        }

		/// <summary>
		/// Group, Machine and ToolCrib may sit only under a Group; Stock may sit under a Group or a
		/// ToolCrib; any other pairing returns false. For example, Stock under Machine is false.
		/// </summary>
		public bool IsPossibleChildFor( LocationType upLocType )
		{
			return ( LocationTypeId.IsOneOf( LocationType.Group, LocationType.Machine, LocationType.ToolCrib ) && upLocType == LocationType.Group )
				|| ( LocationTypeId == LocationType.Stock && upLocType.IsOneOf( LocationType.Group, LocationType.ToolCrib ) );
		}
        #endregion

        /// <summary>
        /// An optional locationInstance lets subclasses pass their own object, with extra fields
        /// preset, so the same row insert fills those columns; the same instance is returned.
        /// </summary>
        public static SimplestLocation CreateNew (int parentLocationId, LocationType newType, SimplestLocation locationInstance = null)
        {
            SimplestLocation newLocation = locationInstance ?? new SimplestLocation();
            newLocation.UpLocationId = parentLocationId;
            // The name comes from the FrmLocations caption, with "New Location" as the fallback
            // argument, and is then made unique. GetUniqueName always queries the default data
            // provider.
            newLocation.Name = SimplestLocation.GetUniqueName(LanriNorApp.WTLangPCS.GetCaptionSafe(null, "FrmLocations", "NewLocation", "New Location"));
            // Setting the type after the other fields also loads its LocationTypeEntity; DBInsert
            // runs only once parent, name and type are all set.
            newLocation.LocationTypeId = newType;
            newLocation.DBInsert();
            return newLocation;
        }
    }


    /// <summary>
    /// Adds the type-specific columns of a location (address, storage and tool crib links, rack
    /// capacity, job set, machine flags) and its child collections.
    /// </summary>
    [DBTable("Locations", "ID", KeyName = "LocationId")]
    public class LocationBase : SimplestLocation
    {
        #region Locations
        String _Address;
        Int32? _StorageLocationId;
        Int32? _ToolCribId;
        /// <summary>
        /// Holds the SimplestLocation resolved from _ToolCribId for LimitedToolCrib.
        /// </summary>
        SimplestLocation _LimitedToolCrib = null;
        Int32? _AccountNr;

        // LocationType.ToolCrib
        Int32? _NCMachineNr;
        Int64 _IsRevolverNr;

        // LocationType.Rack
        Int64 _Dimensions;
        Int64 _RealPlaces;
        Int64 _Overload;

        // LocationType.Group(Job Set)
        Int32? _JobMasterId;
        JobMaster _JobMaster = null;

        // LocationType.Machine
        Boolean _MeasuredTools;
        Boolean _JustParts;

        [DBFieldString]
        public String Address
        {
            get { return _Address; }
            set
            {
                SetField(ref this._Address, value, "Address");
            }
        }

        [DBFieldNullableLong]
        public Int32? StorageLocationId
        {
            get { return _StorageLocationId; }
            set
            {
                SetField(ref this._StorageLocationId, value, "StorageLocationId");
            }
        }

        [DBFieldNullableLong]
        public Int32? ToolCribId
        {
            get { return _ToolCribId; }
            set
            {
                SetField(ref this._ToolCribId, value, "ToolCribId");
            }
        }

        public SimplestLocation LimitedToolCrib
        {
            get
            {
                // The loader passed here fills only the Name column of the referenced crib, which
                // is all ToolCribName needs.
                return WTDataBound.GetReferencedEntity(this.ToolCribId, ref _LimitedToolCrib, 
                                                (SimplestLocation loc) => 
                                                    (SimplestLocation)loc.FillSomeData(new String[] { "Name" }));
            }
        }

        public String ToolCribName
        {
            get
            {
                // Null when ToolCribId does not resolve to a location.
                return this.LimitedToolCrib?.Name;
            }
        }

        [DBFieldNullableLong]
        public Int32? AccountNr
        {
            get { return _AccountNr; }
            set
            {
                SetField(ref this._AccountNr, value, "AccountNr");
            }
        }

        [DBFieldNullableLong]
        public Int32? NCMachineNr
        {
            get { return _NCMachineNr; }
            set
            {
                SetField(ref this._NCMachineNr, value, "NCMachineNr");
            }
        }

        [DBFieldLong]
        public Int64 IsRevolverNr
        {
            get { return _IsRevolverNr; }
            set
            {
                SetField(ref this._IsRevolverNr, value, "IsRevolverNr");
            }
        }

        [DBFieldLong]
        public Int64 Dimensions
        {
            get { return _Dimensions; }
            set
            {
                SetField(ref this._Dimensions, value, "Dimensions");
            }
        }

        [DBFieldLong]
        public Int64 RealPlaces
        {
            get { return _RealPlaces; }
            set
            {
                SetField(ref this._RealPlaces, value, "RealPlaces");
            }
        }

        [DBFieldLong]
        public Int64 Overload
        {
            get { return _Overload; }
            set
            {
                SetField(ref this._Overload, value, "Overload");
            }
        }

        [DBFieldNullableLong]
        public Int32? JobMasterId
        {
            get { return _JobMasterId; }
            set
            {
                SetField(ref this._JobMasterId, value, "JobMasterId");
            }
        }

        public JobMaster JobMaster
        {
            get { return WTDataBound.GetReferencedEntity(this.JobMasterId, ref _JobMaster); }
        }

        [DBFieldBool]
        public Boolean MeasuredTools
        {
            get { return _MeasuredTools; }
            set
            {
                SetField(ref this._MeasuredTools, value, "MeasuredTools");
            }
        }

        [DBFieldBool]
        public Boolean JustParts
        {
            get { return _JustParts; }
            set
            {
                SetField(ref this._JustParts, value, "JustParts");
            }
        }

        #endregion Locations

        #region Foreign Entities
        /// <summary>
        /// Foreign key UpLocationId: this list holds every direct child location, of any type,
        /// unlike the Sections class below, which keeps StockSection only.
        /// </summary>
        private readonly ForeignEntitiesList<LocationBase> _Sections = new ForeignEntitiesList<LocationBase>(null, 0, "UpLocationId");
        /// <summary>
        /// Keyed on CurLoc, so it holds the NettoCalcDuplo rows currently at this location.
        /// </summary>
        private readonly ForeignEntitiesList<NettoCalcDuplo> _NettoCalcDuplos = new ForeignEntitiesList<NettoCalcDuplo>(null, 0, "CurLoc");
        private readonly ToolDuploListUnusedInLocation _UnusedToolDuplos = new ToolDuploListUnusedInLocation(0);
        #endregion Foreign Entities

        #region Constructors
        public LocationBase() { }

        public LocationBase(GalviDex.Base.WTDataProvider _wtdp = null, long _activeNr = 0) : base(_wtdp, _activeNr) { }
        #endregion Constructors

        #region overrides
        public override String ToString()
        {
            return String.Format("{0}, JobMasterID='{1}', LocationTypeId={2}, AccountNr={3}",
                                    base.ToString(),
                                    JobMasterId,
                                    LocationTypeId,
                                    AccountNr);

        }
        #endregion overrides

        /// <summary>
        /// Defaults to the ToolCrib type and to the default provider when none is passed; returns
        /// the lowest LocationId of that type.
        /// </summary>
        public static int GetMinLocationIdOfLocationType(GalviDex.Base.WTDataProvider wtdp = null, LocationType locationType = LocationType.ToolCrib)
        {
            wtdp = wtdp ?? WTDataProvider.GetDefaultInstance();
            return Convert.ToInt32(wtdp.ExecuteScalar($"SELECT MIN(LocationId) FROM Locations WHERE LocationTypeId = {(int)locationType};"));
        }


        #region Foreign Entities

        public ForeignEntitiesList<LocationBase> Sections
        {
            get
            {
                return (ForeignEntitiesList<LocationBase>)_Sections.LoadIfParentChanged((Int32)this.LocationId);
            }
        }

        /// <summary>
        /// When the location has no children, inserts a StockSection child with RealPlaces 999 and
        /// adds it to the cached list; the return value reports whether any child now exists.
        /// </summary>
        public bool CreateSectionIfMissing()
        {
            if(0 == this.Sections.Count)
            {
                // A LocationBase instance is passed so that RealPlaces is stored by the same
                // insert; the cast is valid because CreateNew returns that instance.
                this.Sections.Add((LocationBase)SimplestLocation.CreateNew((int)this.LocationId, LocationType.StockSection, new LocationBase() { RealPlaces = 999 }));
            }
            return this.Sections.Count > 0;
        }

        public IEnumerable<NettoCalcDuplo> NettoCalcDuplos
        {
            get
            {
                return (ForeignEntitiesList<NettoCalcDuplo>)_NettoCalcDuplos.LoadIfParentChanged((Int32)this.LocationId);
            }
        }

        public ToolDuploListUnusedInLocation UnusedToolDuplos
        {
            get
            {
                return (ToolDuploListUnusedInLocation)_UnusedToolDuplos.LoadIfParentChanged((Int32)this.LocationId);
            }
        }


        #endregion Foreign Entities
    }

    /// <summary>
    /// Full location entity: adds the picture column, copy tracking and checks for references
    /// before removal.
    /// </summary>
    [DBTable("Locations", "ID", KeyName = "LocationId")]
    public class Location : LocationBase
    {
        #region Locations

        byte[] _LocationPic;

        [DBFieldBLOB(DefaultValue = null)]
        public byte[] LocationPic
        {
            get { return _LocationPic; }
            set
            {
                SetField(ref this._LocationPic, value, "LocationPic");
            }
        }

        public static Location CreateNew (int parentLocation, LocationType newType)
        {
            return (Location)SimplestLocation.CreateNew(parentLocation, newType, new Location());
        }

        /// <summary>
        /// Converts between the stored bytes and an Image; the setter always re-encodes as JPEG, so
        /// a picture set in another format comes back as JPEG bytes.
        /// </summary>
        public System.Drawing.Image LocationPicImage
        {
            get
            {
                // No stored picture gives a null Image instead of an exception from FromStream.
                if (this.LocationPic == null)
                    return null;
                System.IO.MemoryStream ms = new System.IO.MemoryStream(this.LocationPic);
                return System.Drawing.Image.FromStream(ms);
            }
            set
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                value.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                this.LocationPic = ms.ToArray();
            }
        }

        #endregion Locations

        public Boolean IsCopy { get; set; }

        /// <summary>
        /// Runs the base preparation first, then marks the object as a copy.
        /// </summary>
        public override void PrepareThisForCopy()
        {
            base.PrepareThisForCopy();
            this.IsCopy = true;
        }

        /// <summary>
        /// True when any location lists this one as its parent.
        /// </summary>
        public bool HasSubLocations()
        {
            return WTDP.ScalarExists($"SELECT TOP 1 * FROM Locations WHERE UpLocationId = {LocationId}");
        }

        public bool HasJobsAssigned()
        {
            return WTDP.ScalarExists($"SELECT TOP 1 * FROM Jobs WHERE MLocationId = {LocationId}");
        }

        public bool HasDuplicatesAssigned()
        {
            return WTDP.ScalarExists($"SELECT TOP 1 * FROM ToolDuplos WHERE CurLoc = {LocationId}");
        }

        /// <summary>
        /// True when another location uses this one as its StorageLocationId or ToolCribId.
        /// </summary>
        public bool HasMachineAssigned()
        {
            return WTDP.ScalarExists($"SELECT TOP 1 * FROM Locations WHERE StorageLocationId = {LocationId} OR ToolCribId = {LocationId}");
        }

        #region Constructors
        public Location() { }

        public Location(GalviDex.Base.WTDataProvider _wtdp = null, long locationId = 0) : base(_wtdp, locationId) { }
        #endregion Constructors
    }

    /// <summary>
    /// Loads all locations and serves them as a tree: GetRoot picks the top node and GetChildren
    /// walks down by UpLocationId.
    /// </summary>
    public class AllLocationsList : EntitiesList<Location>, ITreeSource<Location>
    {
        public AllLocationsList()
            : base(null)
        {
        }

        protected override string GetQuery()
        {
            // Sorting by Name first means GetChildren returns siblings in name order, since Where
            // keeps the list order.
            return "SELECT " + this.ItemDBMeta.GetFieldsAsString() + " FROM " + this.ItemTableName + " ORDER BY Name, UpLocationId, LocationId";
        }

        public Location GetRoot()
        {
            // Accepts either a null parent or a self-parent as root; First throws when the list
            // has no such location.
            return this.First(loc => loc.UpLocationId == null || loc.UpLocationId == loc.LocationId);
        }

        public IEnumerable<Location> GetChildren(Location treeValue)
        {
            // A root stored as its own parent is not its own child.
            return this.Where(loc => loc.UpLocationId == treeValue.LocationId && loc.LocationId != treeValue.LocationId);
        }
    }
    /// <summary>
    /// ParentId here carries the LocationType value, not a parent location, and the query filters
    /// on it.
    /// </summary>
    public class LocationsByLocationType : ForeignEntitiesList<SimplestLocation>
    {
        public LocationsByLocationType(GalviDex.Base.WTDataProvider wtdp, LocationType locType)
            : base(wtdp, (Int32)locType, "LocationTypeId")
        {
        }
        protected override string GetQuery()
        {
            return String.Format("SELECT {0} FROM {1} WHERE LocationTypeId={2} ORDER BY Name;", this.ItemDBMeta.GetFieldsAsString(), this.ItemTableName, this.ParentId);
        }
    }
    /// <summary>
    /// Returns locations of either of the two types, with the types held in ParentId and ParentId2.
    /// </summary>
    public class LocationsByLocationTypeX2 : Foreign2XEntitiesList<SimplestLocation>
    {
        public LocationsByLocationTypeX2(GalviDex.Base.WTDataProvider wtdp, LocationType locType1, LocationType locType2)
            : base(wtdp, (Int32)locType1, (Int32)locType2)
        {
        }
        protected override string GetQuery()
        {
            return String.Format("SELECT {0} FROM {1} WHERE LocationTypeId = {2} OR LocationTypeId = {3} ORDER BY Name;", this.ItemDBMeta.GetFieldsAsString(),
                                 this.ItemTableName, this.ParentId, this.ParentId2);
        }
    }

    public class LocationsByLocationTypeAndMachineType : Foreign2XEntitiesList<SimplestLocation>
    {
        /// <summary>
        /// Convert.ToInt32 throws OverflowException when machineType is outside the Int32 range.
        /// </summary>
        public LocationsByLocationTypeAndMachineType(GalviDex.Base.WTDataProvider wtdp, LocationType locType, Int64 machineType)
            : base(wtdp, (Int32)locType, Convert.ToInt32(machineType))
        {
        }
        protected override string GetQuery()
        {
            return String.Format("SELECT {0} FROM {1} WHERE LocationTypeId={2} AND MachineType = {3} ORDER BY Name;", this.ItemDBMeta.GetFieldsAsString(),
                                 this.ItemTableName, this.ParentId, this.ParentId2);
        }
    }

    /// <summary>
    /// Filters by type and by NCMachineNr, the column set on ToolCrib rows.
    /// </summary>
    public class LocationsByLocationTypeAndNCMachine : Foreign2XEntitiesList<SimplestLocation>
    {
        public LocationsByLocationTypeAndNCMachine(GalviDex.Base.WTDataProvider wtdp, LocationType locType, int NCMachine)
            : base(wtdp, (Int32)locType, NCMachine)
        {
        }
        protected override string GetQuery()
        {
            return String.Format("SELECT {0} FROM {1} WHERE LocationTypeId={2} AND NCMachineNr = {3} ORDER BY Name;", this.ItemDBMeta.GetFieldsAsString(),
                                 this.ItemTableName, this.ParentId, this.ParentId2);
        }
    }

    /// <summary>
    /// StockSection children of one parent; the foreign key name is null because GetQuery writes
    /// its own WHERE clause.
    /// </summary>
    public class Sections : ForeignEntitiesList<SimplestLocation>
    {
        public Sections(GalviDex.Base.WTDataProvider wtdp = null, int upLocationId = 0)
            : base(wtdp, upLocationId, null)
        {
        }
        protected override string GetQuery()
        {
            // Within the same name, sections are ordered by total capacity, RealPlaces plus
            // Overload.
            return String.Format("SELECT {0} FROM {1} WHERE UpLocationId={2} AND LocationTypeId = {3}  ORDER BY Name, RealPlaces+Overload;",
                                 this.ItemDBMeta.GetFieldsAsString(),
                                 this.ItemTableName,
                                 this.ParentId,
                                 (Int32)LocationType.StockSection);
        }
    }

}
