/*
 * Base for records whose integer ID packs an owner number and a per-owner number, as ID =
 * OwnerNr·65536 + Nr. Static helpers allocate the next Nr for an owner from the table's current
 * maximum, build and split IDs, and test which owner an ID belongs to. The instance wraps them so
 * that inserts and copies get keys for the master owner from AppUserSettings, plus a generated
 * name when Name is empty. The Owner record is loaded lazily and supplies OName when the row does
 * not.
 */
using System;
using System.Data;
using System.ComponentModel.DataAnnotations;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    [DBTable("", "ID", KeyName = "ID")]
    public class FKOwner : WTDataBoundWithNumNoAutoKey, IHasOwner, IOwned
    {
        /// <summary>
        /// Multiplier that separates owners within ID; with Nr running from short.MinValue up to
        /// short.MaxValue, each owner gets a block of 65536 IDs.
        /// </summary>
        public const int OwnerNrFactor = 65536;
        private int _Nr;
        private int _ID;
        private short _OwnerNr;
        private Owner _owner;

        [DBFieldInt(Copyable = false)]
        public int Nr {
            get => _Nr;
            set => SetField(ref _Nr, value);
        }
        /// <summary>
        /// Alias of Nr that the static key helpers reach through IHasOwner.
        /// </summary>
        public int NrAsInt {
            get => Nr;
            set => Nr = value;
        }

        [DBFieldInt(Copyable = false)]
        public int ID {
            get => _ID;
            set => SetField(ref _ID, value);
        }

        [DBFieldInt(DefaultValue = (short)0)]
        public virtual short OwnerNr {
            get => _OwnerNr;
            set => SetField(ref _OwnerNr, value);
        }

        public Owner owner {
            // Returns null while no data provider is set; otherwise loads the Owner and reloads it
            // whenever OwnerNr no longer matches the cached one.
            get {
                if (null != WTDP) {
                    if ((null == _owner) || (OwnerNr != _owner.Nr)) {
                        _owner = new Owner(WTDP, OwnerNr);
                        _owner.FillData();
                    }
                }
                return _owner;
            }
        }

        private string _OName;

        public string OName {
            get => _OName;
            set => _OName = value;
        }

        public virtual string Name { get; set; }

        /// <summary>
        /// Lazy defers fetching the language instance until a new name is first generated.
        /// </summary>
        protected readonly Lazy<WTLanguage> wtLangLazy = new Lazy<WTLanguage>(() => WTLanguage.GetInstance("WTT"));

        public FKOwner() 
            : base()
        {
        }

        public FKOwner(WTDataProvider wtdp) 
            : base(wtdp) 
        {
        }

        public FKOwner(WTDataProvider wtdp, int id) 
            : this(wtdp) 
        {
            ID = id;
        }

        public override void FillDataFromSource(DataRow dr) {
            ID = WTDataProvider.GetFieldValue<int>(dr, "ID");
            Nr = WTDataProvider.GetFieldValue<int>(dr, "Nr");
            OwnerNr = WTDataProvider.GetFieldValue<short>(dr, "OwnerNr");
            // If reading OName throws ArgumentException, the name is taken from the loaded owner
            // instead, and it keeps its previous value when there is no owner.
            try {
                OName = WTDataProvider.GetFieldValue<string>(dr, "OName");
            }
            catch (ArgumentException) {
                if (null != owner) {
                    OName = owner.OName;
                }
            }
        }

        protected virtual int NewNameLangId => 0;
        protected virtual string GetNewName(long newNr) {
            // Joins the text that GetMsgSafe returns for NewNameLangId, given "New " plus the type
            // name, with a space and the number; SetNewName passes ID as that number.
            return $"{wtLangLazy.Value.GetMsgSafe(NewNameLangId, "New " + GetType().Name)} {newNr}";
        }

        private void SetNewName() {
            if (string.IsNullOrEmpty(Name)) {
                Name = GetNewName(ID);
            }
        }

        protected void SetKeyValue() {
            SetKeyValues(null);
        }

        public override void SetKeyValues(object value) {
            // The argument is ignored; keys are always assigned for the master owner from the user
            // settings.
            SetNewKeys(AppUserSettings.GetInstance().MasterOwnerNr);
        }

        public virtual void SetNewKeys(short? masterOwnerNr) {
            SetNewKeys(this, masterOwnerNr);
            // Reads owner right after the keys change, so a data provider is needed here; without
            // one, owner is null.
            OName = owner.OName;
        }

        public static void SetNewKeys(IHasOwner owned, short? masterOwnerNr) {
            // A null master owner falls back to 1. OwnerNr is replaced before the branch below, so
            // an existing ID is split against the new owner.
            owned.OwnerNr = masterOwnerNr ?? (short)1;
            if (0 == owned.ID) {
                if (0 == owned.NrAsInt) {
                    // The next Nr is the owner's current maximum plus one. The first record of an
                    // owner starts at short.MinValue, and a maximum of short.MaxValue throws. E.g.
                    // owner 1 with maximum -32767 gives Nr -32766 and ID 65536 - 32766 = 32770.
                    int? maxNr = owned.WTDP.GetScalar<int?>(string.Format("SELECT MAX(Nr) AS maxNr FROM {0} WHERE (OwnerNr={1});", owned.TableName, owned.OwnerNr));
                    if (null == maxNr) {
                        owned.NrAsInt = short.MinValue; // first FKOwner of that owner
                    }
                    else {
                        if (short.MaxValue == maxNr) {
                            throw new ArgumentOutOfRangeException(
                                "Nr"
                                , short.MaxValue
                                , string.Format(
                                    "Number of parts for requested owner({0}) reached its limit"
                                    , masterOwnerNr));
                        }
                        else {
                            owned.NrAsInt = (int)(maxNr + 1);
                        }
                    }
                }
                owned.ID = GetID(owned);
            }
            else {
                owned.NrAsInt = GetNr(owned);
            }
        }

        public static bool AreOwnerKeysConsistent(IHasOwner owned) {
            // An ID of 0 always counts as inconsistent, which makes DBInsert assign keys for new
            // records.
            return (0 != owned.ID) && (owned.ID == (int)owned.OwnerNr * OwnerNrFactor + owned.NrAsInt);
        }

        public static bool IsMasterOwned(IHasOwner owned) {
            return IsMasterOwned(owned.ID);
        }

        public static bool IsMasterOwned(int? ID) {
            return IsOwnedBy(AppUserSettings.GetInstance().MasterOwnerNr, ID);
        }

        public static bool IsOwnedBy(short? ownerNr, int? ID) {
            if ((null != ownerNr) && (null != ID))
            {
                short claimedOwnerNr = (short)ownerNr;
                // Subtracting short.MinValue shifts Nr into 0..65535, so integer division recovers
                // the owner: ID 32770 gives (32770 + 32768) / 65536 = 1.
                int checkedOwnerNr = (short)(((int)ID - short.MinValue) / OwnerNrFactor);
                return claimedOwnerNr == checkedOwnerNr;
            }
            else {
                return false;
            }
        }

        public static int GetNr(IHasOwner owned) {
            // Inverse of GetID: ID 32770 with OwnerNr 1 gives 32770 - 65536 = -32766.
            return (int)(owned.ID - owned.OwnerNr * OwnerNrFactor);
        }

        public static int GetID(IHasOwner owned) {
            return (int)((int)owned.OwnerNr * OwnerNrFactor + owned.NrAsInt);
        }

        private bool AreKeysConsistent => AreOwnerKeysConsistent(this);

        public override int DBInsert() {
            // Keys are recomputed only when ID is 0 or disagrees with OwnerNr and Nr; an empty
            // Name then gets a generated one before the base insert.
            if (!AreKeysConsistent) {
                SetKeyValue();
            }
            SetNewName();
            return base.DBInsert();
        }

        public override void PrepareThisForCopy() {
            base.PrepareThisForCopy();
            // After the base preparation, the copy always gets keys for the master owner and, if
            // its Name is empty, a generated name.
            this.SetNewKeys(AppUserSettings.GetInstance().MasterOwnerNr);
            SetNewName();
        }

        public override string ToString() {
            return string.Format("{0} instance: ID={1}, Nr={2}, OwnerNr={3}", GetType().Name, ID, Nr, OwnerNr);
        }
    }

}
