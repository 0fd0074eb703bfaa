/*
 * Holds one cutting-data record with its persisted values (Vc, ap, ae, DM, fz, Time, P, L, tc,
 * Teeth, F, S) and its keys, filled from a DataRow by FillDataFromSource. Calc recomputes
 * dependent values after one field is edited, using S = Vc·RotationCoeff/(π·DM) and F =
 * fz·Teeth·S. When InchMetricCalculationEnabled is true, the Metric setter also rescales lengths
 * and speeds between inch and metric units. Material, MatClass, coolant and cut-type objects are
 * loaded lazily by their numbers and cached until the number changes, and the display properties
 * read through those cached objects.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    [DBTable("CutData", "ID", KeyName = "Nr")]
    [ChildRelation("CustomData", "CutDataNr", false, DeleteChild = true)]
    public class CutData : WTAutoNrEntity
    {
        private static readonly Logger log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing fields for the stored cutting values; each public setter writes them through
        /// SetField rather than assigning directly.
        /// </summary>
        private float _Vc;
        private float _ap;
        private float _ae;
        private float _DM;
        private float _fz;
        private TimeSpan _Time;
        private float _P;
        private float _L;
        private float _tc;
        private int _Teeth;
        private float _F;
        private int _S;

        [DBFieldFloat]
        public float Vc {
            get => _Vc;
            set => SetField(ref _Vc, value);
        }

        [DBFieldFloat]
        public float ap {
            get => _ap;
            set => SetField(ref _ap, value);
        }

        [DBFieldFloat]
        public float ae {
            get => _ae;
            set => SetField(ref _ae, value);
        }

        [DBFieldFloat]
        public float DM {
            get => _DM;
            set => SetField(ref _DM, value);
        }

        [DBFieldFloat]
        public float fz {
            get => _fz;
            set => SetField(ref _fz, value);
        }

        /// <summary>
        /// Reciprocal of fz, guarded so that a zero or negative fz gives 0 instead of a division
        /// result; e.g. fz 0.25 yields 4.
        /// </summary>
        public float Threads { get => (0 < fz) ? 1.0f / fz : 0; }

        [DBFieldTimeSpan(DBFieldName = "[Time]", DefaultValue = null)]
        public TimeSpan Time {
            get => _Time;
            set => SetField(ref _Time, value);
        }

        /// <summary>
        /// Text view of Time in the "s" format; the setter leaves Time unchanged when the text
        /// cannot be parsed, so invalid input is dropped without an error.
        /// </summary>
        public string TimeString {
            get => Time.ToDisplayString("s");
            set {
                TimeSpan ts;
                if (WTTimeSpanFormatter.TryParse(value, "s", out ts))
                { 
                    Time = ts;
                }
            }
        }

        [DBFieldFloat]
        public float P {
            get => _P;
            set => SetField(ref _P, value);
        }

        [DBFieldFloat]
        public float L {
            get => _L;
            set => SetField(ref _L, value);
        }

        [DBFieldFloat]
        public float tc {
            get => _tc;
            set => SetField(ref _tc, value);
        }

        [DBFieldInt]
        public int Teeth {
            get => _Teeth;
            // Any value of 0 or less becomes 1, and so does every value while MaskNr is 5, 6 or 7;
            // because MaskNr is a plain field read at assignment time, it has to be set before
            // Teeth for that rule to apply.
            set => SetField(ref _Teeth, (value <= 0 || MaskNr == 5 || MaskNr == 6 || MaskNr == 7) ? 1 : value);
        }

        [DBFieldFloat]
        public float F {
            get => _F;
            set => SetField(ref _F, value);
        }

        [DBFieldInt]
        public int S {
            get => _S;
            set => SetField(ref _S, value);
        }

        public const string S_DataMemberName = nameof(SAsSingle);
        /// <summary>
        /// Float view of S; the setter rounds through Convert.ToInt32, which rounds halves to even,
        /// so 2.5 stores 2 and 3.5 stores 4. Calc expects this name, via S_DataMemberName, rather
        /// than "S".
        /// </summary>
        public float SAsSingle {
            get => S;
            set => S = Convert.ToInt32(value);
        }

        /// <summary>
        /// Off by default, so changing Metric only flips the flag; when true, the Metric setter
        /// also rescales the stored values.
        /// </summary>
        public bool InchMetricCalculationEnabled = false;

        private bool _Metric;
        [DBFieldBool]
        public bool Metric {
            get => _Metric;
            // Written without SetField so that the conversion runs after _Metric already holds the
            // new value, which CalcInchMetricValues reads through IsMetric; nothing happens when
            // the value is unchanged.
            set {
                if (_Metric != value) {
                    _Metric = value;
                    if (InchMetricCalculationEnabled) {
                        log.Debug("Changing Metric value and recalculating all CutData accordingly");
                        CalcInchMetricValues();
                    }
                    OnPropertyChanged(nameof(Metric));
                }
            }
        }

        /// <summary>
        /// Reads F and S from the first CutData row matching the tool, and also the material when
        /// materialNr is given; returns false and leaves feed and speed untouched when no row
        /// matches.
        /// </summary>
        public static bool GetFS(int toolNr, int? materialNr, ref float feed, ref int speed) {
            using (DataTable dt = WTDataProvider.GetDefaultInstance().FillDataTable(
                string.Format("SELECT TOP 1 F AS Feed, S AS Speed FROM CutData WHERE ToolNr = {0}", toolNr)
                + ((null != materialNr) ? string.Format(" AND MaterialNr={0}", materialNr.Value) : "")
            )) {
                if (dt.IsEmpty()) {
                    return false;
                }
                feed = dt.FValue<float>("Feed");
                speed = dt.FValue<int>("Speed");
                return true;
            }
        }

        private string _Rem;
        [DBFieldString]
        public string Rem {
            get => _Rem;
            set => SetField(ref _Rem, value);
        }
        public int MaskNr;

        private int? _MaterialNr;
        [DBFieldInt(DefaultValue = null)]
        public int? MaterialNr {
            get => _MaterialNr;
            set => SetField(ref _MaterialNr, value);
        }

        private Material _Material;
        /// <summary>
        /// Loads the Material on first access and again whenever MaterialNr no longer matches the
        /// cached object's Nr; a null MaterialNr clears the cache and returns null.
        /// </summary>
        public Material Material {
            get {
                if (null == MaterialNr) {
                    _Material = null;
                }
                else {
                    if (null == _Material || MaterialNr != _Material.Nr) {
                        _Material = new Material(WTDP, Convert.ToInt64(MaterialNr));
                        _Material.FillData();
                    }
                }
                return _Material;
            }
        }

        private long _MatClassNr;
        [DBFieldLong]
        public long MatClassNr {
            get => _MatClassNr;
            set => SetField(ref _MatClassNr, value);
        }

        private MatClass _MatClass;
        public MatClass MatClass {
            // Same lazy caching as Material, except that 0, not null, means no class.
            get {
                if (0L == MatClassNr) {
                    _MatClass = null;
                }
                else if (null == _MatClass || MatClassNr != _MatClass.Nr) {
                    _MatClass = new MatClass(WTDP, MatClassNr);
                    _MatClass.FillData();
                }
                return _MatClass;
            }
        }

        /// <summary>
        /// Empty string when there is no MatClass; the setter only changes the loaded MatClass
        /// object and does nothing without one.
        /// </summary>
        public string DMC {
            get => (null != MatClass) ? MatClass.DMC : "";
            set {
                if (null != MatClass) {
                    MatClass.DMC = value;
                }
            }
        }

        /// <summary>
        /// Name of the Material member shown as MatNorm1, taken from AppSettings and falling back
        /// to StNr when that setting is null or empty.
        /// </summary>
        public string MatNorm1Name => !string.IsNullOrEmpty(AppSettings.GetInstance().MaterialField1) ? AppSettings.GetInstance().MaterialField1 : "StNr";

        public string MatNorm1 {
            // Reads the Material member named by MatNorm1Name, yielding an empty string when there
            // is no Material or the value is null.
            get => Material?.GetFieldOrPropertyValueByName(MatNorm1Name)?.ToString() ?? "";
            set {
                if (null != Material) {
                    Material.SetFieldOrPropertyValueByName(MatNorm1Name, value);
                }
            }
        }

        public string StNr {
            get => (null != Material) ? Material.StNr : "";
            set {
                if (null != Material) {
                    Material.StNr = value;
                }
            }
        }

        /// <summary>
        /// MatClass takes precedence over Material for both description and quality; the result is
        /// empty when neither is set.
        /// </summary>
        public string MatDescription => (null != MatClass) ? MatClass.Description : ((null != Material) ? Material.Description : "");

        public string MatQuality => (null != MatClass) ? MatClass.Quality : ((null != Material) ? Material.Quality : "");

        private int _CoolentType;
        [DBFieldInt]
        public int CoolentType {
            get => _CoolentType;
            set => SetField(ref _CoolentType, value);
        }
        protected CoolentType CoolentTypeInstance {
            // Unlike Material and MatClass, there is no test for an empty number here, so a lookup
            // is built and filled for any CoolentType value, including 0, whenever it differs from
            // the cached Nr.
            get {
                if (null == _CoolentTypeInstance || CoolentType != _CoolentTypeInstance.Nr) {
                    _CoolentTypeInstance = new CoolentType(WTDP, CoolentType);
                    _CoolentTypeInstance.FillData();
                }
                return _CoolentTypeInstance;
            }
        }
        private CoolentType _CoolentTypeInstance; // cached instance
        public string CoolentTypeName => CoolentTypeInstance?.CoolentName ?? "";

        private int? _ToolNr;
        [DBFieldInt(DefaultValue = null)]
        public int? ToolNr {
            get => _ToolNr;
            // A 0 is stored as null, so passing 0 clears the tool link; PartId below follows the
            // same rule.
            set => SetField(ref _ToolNr, (0 == value) ? null : value);
        }

        private int? _PartId;
        [DBFieldInt(DefaultValue = null)]
        public int? PartId {
            get => _PartId;
            set => SetField(ref _PartId, (0 == value) ? null : value);
        }

        private int _TypeOfCut;
        [DBFieldInt]
        public int TypeOfCut {
            get => _TypeOfCut;
            set => SetField(ref _TypeOfCut, value);
        }
        private TypeOfCut TypeOfCutInstance {
            get {
                if (null == _TypeOfCutInstance || TypeOfCut != _TypeOfCutInstance.Nr) {
                    _TypeOfCutInstance = new TypeOfCut(WTDP, TypeOfCut);
                    _TypeOfCutInstance.FillData();
                }
                return _TypeOfCutInstance;
            }
        }
        private TypeOfCut _TypeOfCutInstance; // cached instance

        public string TypeOfCutName => TypeOfCutInstance?.Name ?? "";

        /// <summary>
        /// The public parameterless form passes a null data provider to the base; subclasses use
        /// the protected form to supply a provider and a record number.
        /// </summary>
        public CutData() : base(null) {
        }
        protected CutData(WTDataProvider wtdp = null, long nr = 0)
            : base(wtdp, nr) {
        }

        public override string ToString() {
            // Reading CoolentTypeName and TypeOfCutName goes through the cached lookup getters, so
            // formatting an instance can trigger their FillData calls.
            return string.Format("{0} instance: Nr={1}, Rem={2}, Teeth={3}, Metric={4}, MaterialNr={5}, MatClassNr={6}, ToolNr={7}, PartID={8}, CoolentTypeName='{9}', TypeOfCut({10})='{11}'"
                , GetType().Name, Nr, Rem, Teeth, Metric, MaterialNr, MatClassNr, ToolNr, PartId, CoolentTypeName, TypeOfCut, TypeOfCutName);
        }

        public override void FillDataFromSource(DataRow dr) {
            // Metric is assigned first; if InchMetricCalculationEnabled is true and the flag
            // changes, the conversion acts on the old values, which the reads that follow then
            // overwrite.
            Metric = WTDataProvider.GetFieldValue<bool>(dr, "Metric");
            Vc = WTDataProvider.GetFieldValue<float>(dr, "Vc");
            ap = WTDataProvider.GetFieldValue<float>(dr, "ap");
            ae = WTDataProvider.GetFieldValue<float>(dr, "ae");
            // Teeth goes through its setter, so a stored 0 loads as 1 and the current MaskNr rule
            // applies.
            Teeth = WTDataProvider.GetFieldValue<int>(dr, "Teeth");
            DM = WTDataProvider.GetFieldValue<float>(dr, "DM");
            fz = WTDataProvider.GetFieldValue<float>(dr, "fz");
            Time = DBFieldTimeSpan.GetFromDBValue(WTDataProvider.GetFieldValue(dr, "Time"));
            P = WTDataProvider.GetFieldValue<float>(dr, "P");
            S = WTDataProvider.GetFieldValue<int>(dr, "S");
            F = WTDataProvider.GetFieldValue<float>(dr, "F");
            L = WTDataProvider.GetFieldValue<float>(dr, "L");
            tc = WTDataProvider.GetFieldValue<float>(dr, "tc");
            Rem = WTDataProvider.GetFieldValue<string>(dr, "Rem");
            MaterialNr = WTDataProvider.GetFieldValue<int?>(dr, "MaterialNr");
            MatClassNr = WTDataProvider.GetFieldValue<long>(dr, "MatClassNr");
            PartId = WTDataProvider.GetFieldValue<int>(dr, "PartId"); // '0' stays or becomes 'null'
            ToolNr = WTDataProvider.GetFieldValue<int>(dr, "ToolNr"); // '0' stays or becomes 'null'
            CoolentType = WTDataProvider.GetFieldValue<int>(dr, "CoolentType");
            TypeOfCut = WTDataProvider.GetFieldValue<int>(dr, "TypeOfCut");
        }

        /// <summary>
        /// Fields compared by IsEq; Nr, Rem, ToolNr and PartId are left out, so records for
        /// different tools or with different remarks can still count as equal.
        /// </summary>
        private string[] eqPropNames = { "Metric", "Vc", "ap", "ae", "Teeth", "DM", "fz", "Time", "P", "S", "F", "L", "tc"
                    , "MaterialNr", "MatClassNr", "CoolentType", "TypeOfCut" };

        /// <summary>
        /// Reads each listed property by name from both objects and compares them with
        /// object.Equals; every listed property must match.
        /// </summary>
        public bool IsEq(CutData other) {
            // Uses exact Equals on floats, so values that differ only by rounding are not equal.
            return eqPropNames.All(n => Equals(Reflection.GetPropertyValue(this, n), Reflection.GetPropertyValue(other, n)));
        }

        /// <summary>
        /// Recomputes the values that depend on the field just edited. E.g. after Vc changes, with
        /// Vc 100, DM 10, fz 0.05, Teeth 4 and a coefficient of 1000: S = 100·1000/(π·10) ≈ 3183,
        /// then F = 0.05·4·3183 ≈ 636.6. Names that are not listed do nothing.
        /// </summary>
        public void Calc(string fieldName) {
            try {
                log.Info("Changed: " + fieldName);
                switch (fieldName) {
                    case nameof(DM):
                        Calc_S();
                        Calc_F();
                        break;
                    case nameof(Teeth):
                        Calc_F();
                        break;
                    case nameof(Vc):
                        Calc_S();
                        Calc_F();
                        break;
                    case nameof(fz):
                        Calc_F();
                        break;
                    case S_DataMemberName:
                        Calc_Vc();
                        Calc_F();
                        break;
                    case nameof(F):
                        Calc_fz();
                        break;
                    case nameof(L):
                        // at present there's no formula
                        break;
                }
            }
            catch (Exception ex) {
                // Any failure is rethrown as CalculationException with the original message
                // appended. For example, DM 0 makes S infinite and Convert.ToInt32 then overflows.
                throw new CalculationException("Calculation failed.\n" + ex.Message, ex);
            }
        }

        private void Calc_tc() {
            log.Info("        ...calculating tc");
            // With L 120 and F 600 this gives 120·60/600 = 12; an F of 0 gives infinity rather
            // than an exception.
            tc = L * 60.0f / F;
        }

        /// <summary>
        /// Sets DM and Teeth, then tries to recompute S and F; failures are swallowed, so DM and
        /// Teeth stay set even when S or F could not be derived.
        /// </summary>
        public void Set_DM_Z(float dmc, int z) {
            DM = dmc;
            Teeth = z;
            try {
                Calc_S();
                Calc_F();
            }
            catch {
            }  
        }

        private void Calc_S() {
            log.Info("        ...calculating S");
            // S must be updated before Calc_F reads it, which is why Calc always calls this first.
            // The double result is rounded to an int; a DM of 0 makes it infinite, and
            // Convert.ToInt32 then throws OverflowException.
            S = Convert.ToInt32(Vc * RotationCoeff / (Math.PI * DM));
        }

        private void Calc_F() {
            log.Info("        ...calculating F");
            F = fz * Teeth * S;
        }

        private void Calc_Vc() {
            log.Info("        ...calculating Vc");
            // Inverse of Calc_S: S 3183, DM 10 and a coefficient of 1000 give π·10·3183/1000 ≈
            // 100.0.
            Vc = Convert.ToSingle(Math.PI * DM * S / RotationCoeff);
        }

        private void Calc_fz() {
            log.Info("        ...calculating fz");
            // Teeth·S is an int product; when it is 0, the float division gives infinity or NaN
            // instead of throwing.
            fz = F / (Teeth * S);
        }

        /// <summary>
        /// Parts is the mess in terms of uniforming measurement (metric/non-metric)
        /// </summary>
        public bool IsMetric { get => !Metric; set => Metric = !value; }

        /// <summary>
        /// Runs after the flag has changed. When IsMetric is now true, ap, ae, DM, F, fz and L are
        /// multiplied by 25.4 (millimetres per inch) and Vc is divided by 3.28084 (feet per metre);
        /// otherwise the reverse applies. S, Teeth, tc, P and Time are not rescaled. E.g. DM 0.5
        /// becomes 12.7.
        /// </summary>
        private void CalcInchMetricValues() {
            try {
                if (IsMetric) {
                    ap = ap * 25.4f;
                    ae = ae * 25.4f;
                    DM = DM * 25.4f;
                    F = F * 25.4f;
                    fz = fz * 25.4f;
                    Vc = Vc / 3.28084f;
                    L = L * 25.4f;
                }
                else {
                    ap = ap / 25.4f;
                    ae = ae / 25.4f;
                    DM = DM / 25.4f;
                    F = F / 25.4f;
                    fz = fz / 25.4f;
                    Vc = Vc * 3.28084f;
                    L = L / 25.4f;
                }
            }
            catch (Exception e) {
                log.Error($"An error while applying Metric/Inch mode has occured", e);
                throw new CalculationException($"An error while applying Metric/Inch mode has occured", e);
            }
        }

        /// <summary>
        /// Should depend on metric/non-metric mode
        /// </summary>
        private int RotationCoeff => IsMetric ? 1000 : 12;

        /// <summary>
        /// Records this record's number as the active ToolCutData entry; PartCutData overrides this
        /// to store into its own active slot.
        /// </summary>
        public virtual void StoreActiveCutDataNrPT() {
            ActiveEntity<ToolCutData>.KeyValue = NrAsInt;
        }

        public void FillFromCutter(Cutter cutter) {
            // Metric takes the cutter's NonMetric value, so IsMetric ends up as the negation of
            // NonMetric. These assignments do not call Calc, so S and F keep their previous
            // values.
            Metric = cutter.NonMetric;
            DM = cutter.DMC;
            Teeth = cutter.Teeth;
            ap = cutter.ap;
            ae = cutter.ae;
            fz = cutter.fz;
        }
    }

}
