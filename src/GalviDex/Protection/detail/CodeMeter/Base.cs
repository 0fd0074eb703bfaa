/*
 * Wraps a CodeMeter dongle and the WupiWrapper licensing calls behind ILicenseHardware, turning
 * product enum values into numeric product codes and license queries into ILicenseGeneric objects.
 * Hardware first builds an internal state from the Protection product: if that license can be
 * checked out, bit 0 of its DeveloperMode value selects Developer or Regular, otherwise the state
 * stays Invalid. That state gates OccupyLicense and ReleaseLicense and decides the Mode stamped on
 * later licenses. A background worker, started in the constructor, calls CodeMeter's event check
 * in a loop, rebuilds the state and raises a hardware-changed notification each time. Separate
 * helpers open a CodeMeter access handle for the firm code to report attached boxes and their
 * version.
 */
using CodeMeter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalviDex.Protection.detail.CodeMeter
{
    /// <summary>
    /// License object for the Logistic product: a copy of a generic license's Mode, DisplayString
    /// and AdditionalInformation, plus a Sites count filled in by RetrieveLogisticLicense.
    /// </summary>
    internal class CodeMeterLicenseLogistic : ILicenseCodeMeter, ILicenseLogistic, ILicenseGeneric
    {
        public CodeMeterLicenseLogistic(ILicenseGeneric license)
        {
            Mode = license.Mode;
            DisplayString = license.DisplayString;
            // ToDictionary builds a new dictionary, so later changes to the source license's map
            // do not show here, though the values are the same objects. ProductCode and Sites are
            // not copied by this constructor and stay zero until assigned.
            AdditionalInformation = license.AdditionalInformation.ToDictionary(e => e.Key, e => e.Value);
        }
        public int ProductCode { get; set; }
        public WTLicense.Mode Mode { get; set; }
        public string DisplayString { get; set; }
        public Dictionary<string, object> AdditionalInformation { get; set; }
        public int Sites { get; set; }
    }

    /// <summary>
    /// CodeMeter-backed ILicenseHardware; one instance holds the internal state that the
    /// constructor, the public calls and the background watcher all read and rewrite.
    /// </summary>
    internal sealed class Hardware : ILicenseHardware
    {
        /// <summary>
        /// Result of InitInternalState: which kind of Protection license was found and the license
        /// object read for it.
        /// </summary>
        internal struct State
        {
            public enum States
            {
                /// <summary>
                /// Set whenever the Protection license cannot be checked or read; OccupyLicense
                /// then returns null and ReleaseLicense returns false.
                /// </summary>
                Invalid,
                Developer,
                Regular,
            }

            public States state;
            public ILicenseGeneric license;
        }

        /// <summary>
        /// Shared between calling threads and the background worker thread; InitInternalState
        /// overwrites it from either side.
        /// </summary>
        private State state;

        /// <summary>
        /// Numeric product codes passed as int to WupiWrapper; every use in this class goes through
        /// the _licenses map.
        /// </summary>
        private enum ProductCode
        {
            Protection = 10000,
            ToolLibrary = 10010,
            CNCArchive = 10020,
            Logistic = 10030,
            Process = 10040,
            RCTool = 10050,
            Presetting = 10100,
            DBManager = 10110,
            MeasureEquipment = 10120,
            AssortmentSystem = 10130,
            EnterpriceResourcePlanning = 10140,
            ToolDispenser = 10150,
            Reporting = 10160,
            RMP = 10170,
            CAM_CATIA_MILLING = 10200,
            CAM_EdgeCAM_MILLING = 10210,
            CAM_HyperMill_MILLING = 10220,
            CAM_Mastercam_MILLING = 10230,
            CAM_NX_MILLING = 10240,
            CAM_ProNC_MILLING = 10250,
            CAM_SolidCAM_MILLING = 10260,
            CAM_TopSolidCAM_MILLING = 10270,
            CAM_Vericut_MILLING = 10280,
            CAM_Esprit_MILLING = 10290,
            CAM_TEBIS_MILLING = 10300,
            CAM_Esprit_TNG_MILLING = 10310,
            CAM_CATIA_TURNING = 10201,
            CAM_EdgeCAM_TURNING = 10211,
            CAM_HyperMill_TURNING = 10221,
            CAM_Mastercam_TURNING = 10231,
            CAM_NX_TURNING = 10241,
            CAM_ProNC_TURNING = 10251,
            CAM_SolidCAM_TURNING = 10261,
            CAM_TopSolidCAM_TURNING = 10271,
            CAM_Vericut_TURNING = 10281,
            CAM_Esprit_TURNING = 10291,
            CAM_TEBIS_TURNING = 10301,
            CAM_Esprit_TNG_TURNING = 10311,
            CAM_3DEXPERIENCE_MILLING = 20011,
            CAM_3DEXPERIENCE_TURNING = 20012,
            CAM_POWERMILL_MILLING = 20101,
            CAM_POWERMILL_TURNING = 20102,
        }

        /// <summary>
        /// Firm code used for each CmAccess2 call in this class and written into each license
        /// DisplayString.
        /// </summary>
        public static readonly uint FirmCode = 6000539;
        /// <summary>
        /// Runs the endless loop in HardwareChangeCheck; it is started once, in the constructor.
        /// </summary>
        private readonly System.ComponentModel.BackgroundWorker _hwChangeCheckWorker;

        /// <summary>
        /// Maps each public product to its code; a product missing here makes the indexer throw
        /// KeyNotFoundException, which ExistLicense turns into false and other callers receive as
        /// an exception.
        /// </summary>
        private readonly Dictionary<WTLicense.Product, ProductCode> _licenses =
            new Dictionary<WTLicense.Product, ProductCode>()
            {
                { WTLicense.Product.Protection, ProductCode.Protection},
                { WTLicense.Product.ToolLibrary, ProductCode.ToolLibrary},
                { WTLicense.Product.CNCArchive, ProductCode.CNCArchive},
                { WTLicense.Product.Logistic, ProductCode.Logistic},
                { WTLicense.Product.Process, ProductCode.Process},
                { WTLicense.Product.RCTool, ProductCode.RCTool},
                { WTLicense.Product.Presetting, ProductCode.Presetting},
                { WTLicense.Product.DBManager, ProductCode.DBManager},
                { WTLicense.Product.MeasureEquipment, ProductCode.MeasureEquipment},
                { WTLicense.Product.AssortmentSystem, ProductCode.AssortmentSystem},
                { WTLicense.Product.EnterpriceResourcePlanning, ProductCode.EnterpriceResourcePlanning},
                { WTLicense.Product.ToolDispenser, ProductCode.ToolDispenser},
                { WTLicense.Product.Reporting, ProductCode.Reporting},
                { WTLicense.Product.RMP, ProductCode.RMP},
                { WTLicense.Product.CAM_CATIA_MILLING, ProductCode.CAM_CATIA_MILLING},
                { WTLicense.Product.CAM_EdgeCAM_MILLING, ProductCode.CAM_EdgeCAM_MILLING},
                { WTLicense.Product.CAM_HyperMill_MILLING, ProductCode.CAM_HyperMill_MILLING},
                { WTLicense.Product.CAM_Mastercam_MILLING, ProductCode.CAM_Mastercam_MILLING},
                { WTLicense.Product.CAM_NX_MILLING, ProductCode.CAM_NX_MILLING},
                { WTLicense.Product.CAM_ProNC_MILLING, ProductCode.CAM_ProNC_MILLING},
                { WTLicense.Product.CAM_SolidCAM_MILLING, ProductCode.CAM_SolidCAM_MILLING},
                { WTLicense.Product.CAM_TopSolidCAM_MILLING, ProductCode.CAM_TopSolidCAM_MILLING},
                { WTLicense.Product.CAM_Vericut_MILLING, ProductCode.CAM_Vericut_MILLING},
                { WTLicense.Product.CAM_Esprit_MILLING, ProductCode.CAM_Esprit_MILLING},
                { WTLicense.Product.CAM_Esprit_TNG_MILLING, ProductCode.CAM_Esprit_TNG_MILLING},
                { WTLicense.Product.CAM_TEBIS_MILLING, ProductCode.CAM_TEBIS_MILLING},
                { WTLicense.Product.CAM_3DEXPERIENCE_MILLING, ProductCode.CAM_3DEXPERIENCE_MILLING},
                { WTLicense.Product.CAM_POWERMILL_MILLING, ProductCode.CAM_POWERMILL_MILLING},
                { WTLicense.Product.CAM_CATIA_TURNING, ProductCode.CAM_CATIA_TURNING},
                { WTLicense.Product.CAM_EdgeCAM_TURNING, ProductCode.CAM_EdgeCAM_TURNING},
                { WTLicense.Product.CAM_HyperMill_TURNING, ProductCode.CAM_HyperMill_TURNING},
                { WTLicense.Product.CAM_Mastercam_TURNING, ProductCode.CAM_Mastercam_TURNING},
                { WTLicense.Product.CAM_NX_TURNING, ProductCode.CAM_NX_TURNING},
                { WTLicense.Product.CAM_ProNC_TURNING, ProductCode.CAM_ProNC_TURNING},
                { WTLicense.Product.CAM_SolidCAM_TURNING, ProductCode.CAM_SolidCAM_TURNING},
                { WTLicense.Product.CAM_TopSolidCAM_TURNING, ProductCode.CAM_TopSolidCAM_TURNING},
                { WTLicense.Product.CAM_Vericut_TURNING, ProductCode.CAM_Vericut_TURNING},
                { WTLicense.Product.CAM_Esprit_TURNING, ProductCode.CAM_Esprit_TURNING},
                { WTLicense.Product.CAM_TEBIS_TURNING, ProductCode.CAM_TEBIS_TURNING},
                { WTLicense.Product.CAM_Esprit_TNG_TURNING, ProductCode.CAM_Esprit_TNG_TURNING},
                { WTLicense.Product.CAM_3DEXPERIENCE_TURNING, ProductCode.CAM_3DEXPERIENCE_TURNING},
                { WTLicense.Product.CAM_POWERMILL_TURNING, ProductCode.CAM_POWERMILL_TURNING},
            };

        /// <summary>
        /// Constructor.
        /// Manages internal attribute.
        /// </summary>
        public Hardware()
        {
            // The watcher starts before the state is first built, so an early CodeMeter event can
            // make it rebuild the state alongside the call below.
            this._hwChangeCheckWorker = new System.ComponentModel.BackgroundWorker() { WorkerReportsProgress = true };
            this._hwChangeCheckWorker.DoWork += HardwareChangeCheck;
            this._hwChangeCheckWorker.RunWorkerAsync();

            // A failure while reading the Protection license leaves the object usable but Invalid,
            // with no license, instead of failing construction.
            try
            {
                InitInternalState();
            }
            catch (Exception)
            {
                this.state.state = State.States.Invalid;
                this.state.license = null;
            }
        }

        /// <summary>
        /// Returns null when no CodeMeter access for the firm code can be opened; the handle is
        /// released right after the version is read.
        /// </summary>
        public override Version HardwareVersion()
        {
            Version version = null;
            var api = new Api();
            var access_param = new CmAccess2();

            access_param.FirmCode = FirmCode;

            LicenseLogger.Message($"Getting hardware version");
            // CmAccessDeviceChangeAware is combined with the default option for each access opened
            // in this class.
            var handle = api.CmAccess2(CmAccessOption.Default |
                                       CmAccessOption.CmAccessDeviceChangeAware, access_param);
            if (handle != null)
            {
                version = api.CmGetVersion(handle);
                api.CmRelease(handle);
            }

            LicenseLogger.Message($"License version: {version}");
            return version;
        }

        public override Dictionary<string, HardwareInformation> HardwareInformation()
        {
            var info = new Dictionary<string, HardwareInformation>();
            var api = new Api();
            var access_param = new CmAccess2();

            access_param.FirmCode = FirmCode;

            LicenseLogger.Message($"Getting hardware information");
            var handle = api.CmAccess2(CmAccessOption.Default |
                                       CmAccessOption.CmAccessDeviceChangeAware, access_param);


            if (handle != null)
            {
                var boxInfoList = api.CmGetBoxes(handle, CmGetBoxesOption.CmInstAllBoxes);
                if (boxInfoList != null)
                {
                    for (int i = 0; i < boxInfoList.Length; i++)
                    {
                        // Each box becomes one entry keyed by its serial number as text; two boxes
                        // with the same serial would leave only the later one.
                        var boxInfo = QueryHardwareInformation(boxInfoList[i]);
                        info[boxInfo.DisplayString] = boxInfo;
                    }
                }

                // Released only when access succeeded; with a null handle the dictionary is
                // returned empty.
                api.CmRelease(handle);
            }

            LicenseLogger.Message(
                $"Hardware information: {string.Join(System.Environment.NewLine + "    ", info)}");
            return info;
        }

        /// <summary>
        /// Determines whether the license for the given section exists. 
        /// </summary>
        public override bool ExistLicense(WTLicense.Product section)
        {
            LicenseLogger.Message($"ExistsLicense(section: {section})");
            try
            {
                // An unmapped section throws here and ends in the outer catch, returning false.
                var productCode = (int)this._licenses[section];
                // The check occupies the license only briefly: it is freed right away, so asking
                // about existence does not hold a license. If freeing fails the exception is
                // logged, rethrown and reported as false by the outer catch.
                if (WupiWrapper.CheckLicense(productCode))
                {
                    LicenseLogger.Message($"WupiWrapper.CheckLicense({productCode})() => true");
                    try
                    {
                        WupiWrapper.FreeLicense(productCode);
                    }
                    catch (Exception e)
                    {
                        LicenseLogger.Message($"FreeLIcense failed. Exception: {e.Message}");
                        throw;
                    }

                    try
                    {
                        // Finding another product while the state is Invalid retries reading the
                        // Protection license. Protection is excluded because InitInternalState
                        // calls this method with Protection, which would otherwise recurse.
                        // Failures are swallowed so the answer stays true.
                        if (this.state.state == State.States.Invalid && section != WTLicense.Product.Protection)
                        {
                            InitInternalState();
                        }
                    } catch { }

                    LicenseLogger.Message("ExistsLicense() => true");
                    return true;
                }
            }
            catch
            {
                LicenseLogger.Message("ExistsLicense() => general exception (ignored)");
            }

            LicenseLogger.Message("ExistsLicense() => false");
            return false;
        }

        public override ILicenseGeneric OccupyLicense(WTLicense.Product section)
        {
            LicenseLogger.Message($"START OccupyLicense({section})");
            // No license is handed out until InitInternalState has found a Protection license.
            if (this.state.state == State.States.Invalid)
            {
                return null;
            }

            // Null when the product's license cannot be checked; otherwise the license stays
            // checked out until ReleaseLicense frees its product code.
            ILicenseGeneric license = RetrieveGenericLicense(section);
            if (license != null)
            {
                // CNCArchive and Logistic get a subclass wrapping the generic license with one
                // extra value; the casts hold because RetrieveGenericLicense returns a
                // CodeMeterLicenseGeneric.
                switch (section)
                {
                    case WTLicense.Product.CNCArchive:
                        {
                            license = RetrieveCNCArchiveLicense((CodeMeterLicenseGeneric)license);
                        }
                        break;

                    case WTLicense.Product.Logistic:
                        {
                            license = RetrieveLogisticLicense((CodeMeterLicenseGeneric)license);
                        }
                        break;

                    default:
                        break;
                }
            }

            LicenseLogger.Message($"END OccupyLicense({section})");
            return license;
        }

        public override bool ReleaseLicense(ILicenseGeneric license)
        {
            LicenseLogger.Message($"Releasing license");
            // In the Invalid state nothing is freed and false is returned.
            if (this.state.state == State.States.Invalid)
            {
                return false;
            }

            // A direct cast: a null argument yields null and the exception below, while an object
            // not implementing ILicenseCodeMeter throws InvalidCastException here.
            var l = (ILicenseCodeMeter)license;

            if (l == null)
            {
                throw (new System.Exception("invalid license!"));
            }

            return WupiWrapper.FreeLicense(l.ProductCode);
        }

        /// <summary>
        /// Determines whether hardware is attached.
        /// </summary>
        public static bool CheckForHardware()
        {
            // Static and independent of any instance state: it only opens and releases a CodeMeter
            // access for the firm code to see whether one is reachable.
            var api = new Api();
            var access_param = new CmAccess2();
            HCMSysEntry handle = null;

            access_param.FirmCode = FirmCode;

            LicenseLogger.Message($"Checking for hardware");
            handle = api.CmAccess2(CmAccessOption.Default | CmAccessOption.CmAccessDeviceChangeAware, access_param);

            if (handle != null)
            {
                api.CmRelease(handle);
                LicenseLogger.Message($"Checking for hardware done");
                return true;
            }

            LicenseLogger.Message($"Checking for hardware failed");
            return false;
        }

        private void InitInternalState()
        {
            // Reset first, so any early return or exception below leaves the state Invalid with no
            // license.
            this.state.state = State.States.Invalid;
            this.state.license = null;
            var id = (int)this._licenses[WTLicense.Product.Protection];
            LicenseLogger.Message("InitInternalState()");
            // ExistLicense with Protection skips its own re-initialisation branch; it checks and
            // frees the license, and the CheckLicense that follows checks it out again.
            bool exists = ExistLicense(WTLicense.Product.Protection);
            if (!exists || !WupiWrapper.CheckLicense(id))
            {
                return;
            }

            // This first read runs while the state is still Invalid, so the license gets Compact
            // mode; here it serves to obtain the DeveloperMode value.
            this.state.license = RetrieveGenericLicense(WTLicense.Product.Protection);
            if (this.state.license == null)
            {
                this.state.state = State.States.Invalid;
            }
            else
            {
                // Bit 0 of the DeveloperMode value picks the state: 3 & 0x1 = 1 gives Developer, 2
                // & 0x1 = 0 gives Regular. If that query returned -1 the key is absent, and the
                // indexer throws to the caller with the state still Invalid.
                if ((((int)this.state.license.AdditionalInformation[WupiEngine.QueryInfoOption.DeveloperMode.ToString()]) & 0x1) == 0x1)
                {
                    this.state.state = State.States.Developer;
                }
                else
                {
                    this.state.state = State.States.Regular;
                }

                // Read again now that the state is set, so the stored license carries a Developer
                // or Regular-derived mode instead of Compact.
                this.state.license = RetrieveGenericLicense(WTLicense.Product.Protection);
            }

            LicenseLogger.Message("InitInternalState() done");
        }

        /// <summary>
        /// Builds the AdditionalInformation map for a product code, one key per query option, named
        /// by the option's ToString.
        /// </summary>
        private Dictionary<string, object> QueryInformation(int id)
        {
            Dictionary<string, object> info = new Dictionary<string, object>();

            object IntIdentity(int opt)
            {
                return opt;
            }

            object DateTimeIdentity(int opt)
            {
                // Query values count seconds after the fixed epoch in this line; for example 86400
                // becomes exactly one day after it.
                return new DateTime(2000, 1, 1, 0, 0, 0).AddSeconds(opt);
            }

            void AddValidInfo(WupiEngine.QueryInfoOption opt, Func<int, object> fn)
            {
                int value = WupiWrapper.QueryInfo(id, opt);
                // A value of -1 leaves the key out, so readers of this map must not assume a key
                // exists.
                if (value != -1)
                {
                    info[opt.ToString()] = fn(value);
                }
            }

            AddValidInfo(WupiEngine.QueryInfoOption.AvailableCounts, IntIdentity);
            AddValidInfo(WupiEngine.QueryInfoOption.DeveloperMode, IntIdentity);
            AddValidInfo(WupiEngine.QueryInfoOption.CurrentPosition, IntIdentity);
            AddValidInfo(WupiEngine.QueryInfoOption.Status, IntIdentity);
            // Serial numbers are reinterpreted as unsigned; in the default unchecked context -2
            // would become 4294967294.
            AddValidInfo(WupiEngine.QueryInfoOption.SerialNumber, opt => (uint)opt);
            AddValidInfo(WupiEngine.QueryInfoOption.StartTimeOfChecking, DateTimeIdentity);
            AddValidInfo(WupiEngine.QueryInfoOption.StartTimeOfLicense, DateTimeIdentity);
            AddValidInfo(WupiEngine.QueryInfoOption.StartTimeOfTerm, DateTimeIdentity);
            AddValidInfo(WupiEngine.QueryInfoOption.StopTimeOfChecking, DateTimeIdentity);
            AddValidInfo(WupiEngine.QueryInfoOption.StopTimeOfCounting, DateTimeIdentity);
            AddValidInfo(WupiEngine.QueryInfoOption.StopTimeOfLicense, DateTimeIdentity);
            // Stored as the enum member's name; a value with no named member prints as its number.
            AddValidInfo(WupiEngine.QueryInfoOption.LicenseType, opt => ((WupiEngine.LicenseType)opt).ToString());
            
            return info;
        }

        private CodeMeterLicenseGeneric RetrieveGenericLicense(WTLicense.Product section)
        {
            int id = (int)this._licenses[section];

            // Checks the license out; OccupyLicense relies on this to keep the license occupied.
            bool success = WupiWrapper.CheckLicense(id);

            if (success == false)
            {
                return null;
            }

            var l = new CodeMeterLicenseGeneric();
            l.ProductCode = id;
            // The mode depends on the current state, which is why InitInternalState reads the
            // Protection license twice.
            switch (this.state.state)
            {
                case State.States.Developer:
                    l.Mode = WTLicense.Mode.Developer;
                    LicenseLogger.Message("Consider as developer license");
                    break;

                case State.States.Regular:
                    {
                        LicenseLogger.Message("Checking regular license");
                        // Order matters: a license start time wins over a checking start time, and
                        // a query result of 0 or -1 counts as absent, so with neither set the mode
                        // is Professional.
                        if (WupiWrapper.QueryInfo(id, WupiEngine.QueryInfoOption.StartTimeOfLicense) > 0)
                        {
                            l.Mode = WTLicense.Mode.Partner;
                        }
                        else if (WupiWrapper.QueryInfo(id, WupiEngine.QueryInfoOption.StartTimeOfChecking) > 0)
                        {
                            l.Mode = WTLicense.Mode.Demo;
                        }
                        else
                        {
                            l.Mode = WTLicense.Mode.Professional;
                        }
                        LicenseLogger.Message($"Consider as {l.Mode} license");
                    }
                    break;

                default:
                    // Reached for Invalid, which is the expected case during InitInternalState's
                    // first read.
                    LicenseLogger.Message($"Unsupported state {state.state}, consider as compact license");
                    l.Mode = WTLicense.Mode.Compact;
                    break;
            }

            l.AdditionalInformation = QueryInformation(id);
            // Format serial:firmcode:productcode:section, e.g. serial 1234 for Logistic gives
            // 1234:6000539:10030:Logistic. Throws KeyNotFoundException if the serial query
            // returned -1 and the key was left out.
            l.DisplayString = $"{l.AdditionalInformation[WupiEngine.QueryInfoOption.SerialNumber.ToString()]}:{FirmCode.ToString()}:{id.ToString()}:{section.ToString()}";
            LicenseLogger.Message($"Got license {l.DisplayString} - Mode: {l.Mode}");
            return l;
        }

        private CodeMeterLicenseCNCArchive RetrieveCNCArchiveLicense(CodeMeterLicenseGeneric generic)
        {
            LicenseLogger.Message("START RetrieveCNCArchiveLicense()");
            
            var l = new CodeMeterLicenseCNCArchive(generic);
            // IsModule is true only when the DeveloperMode query for this product returns exactly
            // 1; -1 or any other value gives false.
            l.IsModule = WupiWrapper.QueryInfo(generic.ProductCode, WupiEngine.QueryInfoOption.DeveloperMode) == 1;

            LicenseLogger.Message("END RetrieveCNCArchiveLicense()");
            return l;
        }

        private CodeMeterLicenseLogistic RetrieveLogisticLicense(CodeMeterLicenseGeneric generic)
        {
            LicenseLogger.Message("START RetrieveLogisticLicense()");

            var l = new CodeMeterLicenseLogistic(generic);

            // Sites takes the DeveloperMode query value for this product as is, including -1 when
            // the query reports it unavailable.
            l.Sites = WupiWrapper.QueryInfo(generic.ProductCode, WupiEngine.QueryInfoOption.DeveloperMode);

            LicenseLogger.Message("END RetrieveLogisticLicense()");
            return l;
        }
        /// <summary>
        /// Copies a box's identity fields into a HardwareInformation whose DisplayString is the
        /// serial number as text.
        /// </summary>
        private HardwareInformation QueryHardwareInformation(CmBoxInfo info)
        {
            HardwareInformation i;

            i.DisplayString = info.SerialNumber.ToString();
            i.AdditionalInformation = new Dictionary<string, object>();
            i.AdditionalInformation["MajorVersion"] = info.MajorVersion;
            i.AdditionalInformation["MinorVersion"] = info.MinorVersion;
            i.AdditionalInformation["BoxMask"] = info.BoxMask;
            i.AdditionalInformation["SerialNumber"] = info.SerialNumber;
            i.AdditionalInformation["BoxKeyId"] = info.BoxKeyId;
            i.AdditionalInformation["UserKeyId"] = info.UserKeyId;
            return i;
        }

        /// <summary>
        /// Runs on the worker thread and never returns.
        /// </summary>
        private void HardwareChangeCheck(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var api = new Api();
            while (true)
            {
                CmCheckEventsOption event_flags = CmCheckEventsOption.CmCheckReplaceStored |
                                                  CmCheckEventsOption.CmCheckWaitingTransferPossible |
                                                  CmCheckEventsOption.CmCheckBoxState |
                                                  CmCheckEventsOption.CmCheckDevicePath;
                // After CmCheckEvents returns, the state is rebuilt and then a change is
                // announced, in that order, so listeners see the new state.
                event_flags = api.CmCheckEvents(event_flags);

                // Exceptions from either step are swallowed so the loop keeps running; a failed
                // rebuild leaves the state Invalid.
                try
                {
                    InitInternalState();
                }
                catch
                { }

                try
                {
                    EmitHardwareChanged();
                }
                catch
                { }
            }
        }
    }
}
