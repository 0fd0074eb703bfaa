using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using GalviDex.Protection.detail;
using GalviDex.Protection.detail.CodeMeter;
using Timer = System.Timers.Timer;

namespace GalviDex.Protection
{
    public static class WTLicense
    {
        public enum Mode
        {
            Compact        = 0x0000,
            Developer      = 0x0001,
            Demo           = 0x0002,
            Partner        = 0x0003,
            Professional   = 0x0004
        }

        public enum Product
        {
#pragma warning disable CS1591        // Fehlende XML-Kommentare für öffentlich sichtbaren Typ oder Element
            Protection                  = 0x0000,
            ToolLibrary                 = 0x0001,
            CNCArchive                  = 0x0002,
            Logistic                    = 0x0003,
            Process                     = 0x0004,
            RCTool                      = 0x0005,
            Reporting                   = 0x0006,
            Presetting                  = 0x0007,
            DBManager                   = 0x0008,
            MeasureEquipment            = 0x0009,
            AssortmentSystem            = 0x000A,
            EnterpriceResourcePlanning  = 0x000B,
            ToolDispenser               = 0x000C,
            RMP                         = 0x000D,
            CAM_CATIA_MILLING           = 0x000E,
            CAM_EdgeCAM_MILLING         = 0x000F,     
            CAM_HyperMill_MILLING       = 0x0010,
            CAM_Mastercam_MILLING       = 0x0011,
            CAM_NX_MILLING              = 0x0012,
            CAM_ProNC_MILLING           = 0x0013,     
            CAM_SolidCAM_MILLING        = 0x0014,
            CAM_TopSolidCAM_MILLING     = 0x0015,
            CAM_Vericut_MILLING         = 0x0016,     
            CAM_Esprit_MILLING          = 0x0017,
            CAM_Esprit_TNG_MILLING      = 0x0018,
            CAM_TEBIS_MILLING           = 0x0019,     
#pragma warning restore CS1591        // Fehlende XML-Kommentare für öffentlich sichtbaren Typ oder Element
            CAM_CATIA_TURNING           = 0x001A,
            CAM_EdgeCAM_TURNING         = 0x001B,    
            CAM_HyperMill_TURNING       = 0x001C,
            CAM_Mastercam_TURNING       = 0x001D,
            CAM_NX_TURNING              = 0x001E,
            CAM_ProNC_TURNING           = 0x001F,    
            CAM_SolidCAM_TURNING        = 0x0020,
            CAM_TopSolidCAM_TURNING     = 0x0021,
            CAM_Vericut_TURNING         = 0x0022,    
            CAM_Esprit_TURNING          = 0x0023,
            CAM_TEBIS_TURNING           = 0x0024,
            CAM_Esprit_TNG_TURNING      = 0x0025,
            CAM_3DEXPERIENCE_MILLING    = 0x0026,
            CAM_3DEXPERIENCE_TURNING    = 0x0027,
            CAM_POWERMILL_MILLING       = 0x0028,
            CAM_POWERMILL_TURNING       = 0x0029
        }

        /// <summary>
        /// A delegate for license changes.
        /// </summary>
        /// <param name="product">The product in the license context.</param>
        /// <param name="mode">The new license mode.</param>
        public delegate void DgLicenseChanged(Product product, Mode mode);

        /// <summary>
        /// A method is called in the context of the protection site if the protection mode is changed.
        /// </summary>
        /// <param name="product">The product in the license context.</param>
        /// <param name="mode">The new license mode.</param>
        public static event DgLicenseChanged OnLicenseChange;
        public static SynchronizationContext SynchronizationContext;

        private static ILicenseHardware _hardware;
        private static Timer _timer;
        private static readonly double _timerInterval = 30000;
        private static readonly Dictionary<Product, ILicenseGeneric> _licenses = new Dictionary<Product, ILicenseGeneric>();
        private static object _mutex = new object();

        /// <summary>
        /// Static constructor: runs once on first use of WTLicense. Without a dongle it returns
        /// early, leaving no hardware, timer or SynchronizationContext, so every licence reads as
        /// Compact.
        /// </summary>
        static WTLicense()
        {
            lock (_mutex)
            {
                try
                {
                    // Re-entering the same monitor on the same thread is allowed, so this nested
                    // lock adds no blocking.
                    lock (_mutex)
                    {
                        if (detail.CodeMeter.Hardware.CheckForHardware())
                        {
                            _hardware = new detail.CodeMeter.Hardware();
                        }

                        if (_hardware == null)
                        {
                            return;
                        }

                        // Captured from whichever thread touches WTLicense first; RaiseSyncEvent
                        // posts to it, so the first access should come from the UI thread if
                        // handlers update controls.
                        SynchronizationContext = SynchronizationContext.Current;

                        // Removing before adding keeps HardwareChanged subscribed only once.
                        _hardware.OnHardwareChange -= new ILicenseHardware.DgHardwareChanged(HardwareChanged);
                        _hardware.OnHardwareChange += new ILicenseHardware.DgHardwareChanged(HardwareChanged);

                        if (_timer == null)
                        {
                            // Elapsed fires on a thread-pool thread every 30000 ms (30 s) until
                            // the process ends, because AutoReset is true.
                            _timer = new Timer(_timerInterval);
                            _timer.Elapsed += new ElapsedEventHandler(OnCheckTimerElapsed);
                            _timer.AutoReset = true;
                            _timer.Enabled = true;
                        }
                    }

                    // Runs outside the inner lock but inside the outer one. Any exception here or
                    // above is swallowed, so a failed start only shows up as Compact modes.
                    OccupyProtectionLicense();
                }
                catch { }
            }
        }

        /// <summary>
        /// Gives access for the information of assigned licenses.
        /// </summary>
        public static Dictionary<Product, ILicenseGeneric> Licenses { get { return _licenses; } }

        /// <summary>
        /// The version of the protection hardware (USB-Dongle).
        /// </summary>
        public static Version HardwareVersion { get { return _hardware?.HardwareVersion(); } }

        /// <summary>
        /// Gets the hardware information (USB-Dongle information) as a dictionary (value pair of product code and display values).
        /// </summary>
        public static Dictionary<string, HardwareInformation> HardwareInformation { get { return _hardware?.HardwareInformation() ?? new Dictionary<string, HardwareInformation>(); } }
#pragma warning disable CS0618
        /// <summary>
        /// Gives access for an easy to use check for protection license (USB-Dongle).
        /// </summary>
        [Obsolete("Simplified check methods should be replaced by either method LicenseMode or method License", false)]
        public static bool IsProtectionLicenseValid { get { return LicenseMode(Product.Protection) != Mode.Compact; } }
        /// <summary>
        /// Gives access for an easy to use check for tool library license (USB-Dongle).
        /// </summary>
        [Obsolete("Simplified check methods should be replaced by either method LicenseMode or method License", false)]
        public static bool IsToolLibraryLicenseValid { get { return LicenseMode(Product.ToolLibrary) != Mode.Compact; } }
        /// <summary>
        /// Gives access for an easy to use check for cnc archive license (USB-Dongle).
        /// </summary>
        [Obsolete("Simplified check methods should be replaced by either method LicenseMode or method License", false)]
        public static bool IsCNCArchiveLicenseValid { get { return LicenseMode(Product.CNCArchive) != Mode.Compact; } }
        /// <summary>
        /// Gives access for an easy to use check for cnc archive module license (USB-Dongle).
        /// </summary>
        [Obsolete("Simplified check methods should be replaced by either method LicenseMode or method License", false)]
        public static bool IsCNCArchiveModuleLicenseValid { get { return (LicenseMode(Product.CNCArchive) != Mode.Compact) && ((License(Product.CNCArchive) as ILicenseCNCArchive)?.IsModule ?? false); } }
        /// <summary>
        /// Gives access for an easy to use check for logistic license (USB-Dongle).
        /// </summary>
        [Obsolete("Simplified check methods should be replaced by either method LicenseMode or method License", false)]
        public static bool IsLogisticsLicenseValid { get { return LicenseMode(Product.Logistic) != Mode.Compact; } }
        /// <summary>
        /// Gives access for an easy to use check for process license (USB-Dongle).
        /// </summary>
        [Obsolete("Simplified check methods should be replaced by either method LicenseMode or method License", false)]
        public static bool IsProcessLicenseValid { get { return LicenseMode(Product.Process) != Mode.Compact; } }
        /// <summary>
        /// Gives access for an easy to use check for RCTool license (USB-Dongle).
        /// </summary>
        [Obsolete("Simplified check methods should be replaced by either method LicenseMode or method License", false)]
        public static bool IsRCToolLicenseValid { get { return LicenseMode(Product.RCTool) != Mode.Compact; } }
        /// <summary>
        /// Gives access for an easy to use check for presetting license (USB-Dongle).
        /// </summary>
        [Obsolete("Simplified check methods should be replaced by either method LicenseMode or method License", false)]
        public static bool IsPresettingLicenseValid { get { return LicenseMode(Product.Presetting) != Mode.Compact; } }
#pragma warning restore CS0618

        /// <summary>
        /// Send blocks until the handlers return on the captured context. If that context is null,
        /// because there was no UI context at first use, the call throws.
        /// </summary>
        private static void RaiseSyncEvent(Product product, Mode mode)
        {
            LicenseLogger.Message(String.Format("RaiseSyncEvent(product: {0}, mode: {1})", product, mode));

            SynchronizationContext.Send(_ => {
                OnLicenseChange?.Invoke(product, mode);
            }, null);
        }

        /// <summary>
        /// Log messages from one timer tick are collected and written only if they differ from the
        /// previous tick, so identical 30-second checks do not flood the log.
        /// </summary>
        private static void OnCheckTimerElapsed(object source, ElapsedEventArgs e)
        {
            LicenseLogger.StartCache();
            try
            {
                if (OccupyProtectionLicense())
                {
                    // The key list is copied first because OccupyLicense writes back into
                    // _licenses. Only products occupied before are checked again; Protection is
                    // excluded because it was just handled.
                    var checkRequest = _licenses.Keys.Where(x => x != Product.Protection).ToArray();
                    foreach (var product in checkRequest)
                    {
                        OccupyLicense(product);
                    }
                }
                else
                {
                    // OccupyProtectionLicense already abandons everything when the protection
                    // licence is missing. This call covers the case where the licence exists but
                    // could not be occupied.
                    AbandonAllLicenses();
                }
            }
            finally
            {
                LicenseLogger.FlushCache();
            }
        }

        private static void HardwareChanged()
        {
            LicenseLogger.Message("START HardwareChanged()");
            try
            {
                // The keys are taken before the protection licence is occupied again, so the loop
                // covers only products that were held before the change.
                var checkRequest = _licenses.Keys.Where(x => x != Product.Protection).ToArray();
                if (!OccupyProtectionLicense())
                {
                    return;
                }

                foreach (var product in checkRequest)
                {
                    // Each product is released and occupied again so it is bound to the changed
                    // hardware. Only a real mode change raises an event.
                    var prevMode = LicenseMode(product);
                    DoReleaseLicense(product);
                    DoOccupyLicense(product);
                    var curMode = LicenseMode(product);

                    if (prevMode != curMode)
                        RaiseSyncEvent(product, curMode);
                }
            }
            catch (Exception e)
            {
                LicenseLogger.Message("FAILED HardwareChanged(). Error: " + e.Message);

            }
            LicenseLogger.Message("END HardwareChanged()");
        }

        /// <summary>
        /// Check if specific license(s) available to calling process.
        /// </summary>
        /// <param name="product">Required license(s).</param>
        /// <returns>True, if specific license(s) are available. Otherwise false.</returns>
        public static bool ExistLicense(Product product)
        {
            lock (_mutex)
            {
                if (_hardware == null)
                {
                    return false;
                }

                return _hardware.ExistLicense(product);
            }
        }

        private static bool DoOccupyLicense(Product product)
        {
            LicenseLogger.Message(String.Format("START DoOccupyLicense({0}).", product));
            lock (_mutex)
            {
                ILicenseGeneric license = new EmptyLicenseGeneric();
                try
                {
                    if (_hardware != null)
                    {
                        // Only the protection licence can be taken without a protection licence
                        // already held. Every other product stays empty (Compact) until then.
                        if (product != Product.Protection && LicenseMode(Product.Protection) == Mode.Compact)
                        {
                            // occupy of other than protection license is only possible if protection license is available
                        }
                        else
                        {
                            license = _hardware.OccupyLicense(product);
                        }
                    }
                }
                catch (Exception e)
                {
                    LicenseLogger.Message("FAILED DoOccupyLicense(). Error: " + e.Message);
                }
                // The entry is always replaced, even after a failure, so a product that was asked
                // for stays in Licenses as an empty licence.
                _licenses[product] = license;

                var result = LicenseMode(product) != Mode.Compact;
                LicenseLogger.Message(String.Format("END DoOccupyLicense({0}) -> {1}.", product, result));
                return result;
            }
        }

        private static bool OccupyProtectionLicense()
        {
            LicenseLogger.Message("==== START OccupyProtectionLicense()");
            bool result = false;

            // A missing protection licence clears every held licence without contacting the
            // hardware, and each one that was not Compact raises a Compact event.
            if (ExistLicense(Product.Protection))
            {
                var before = LicenseMode(Product.Protection);
                result = DoOccupyLicense(Product.Protection);
                var after = LicenseMode(Product.Protection);

                if (before != after)
                {
                    RaiseSyncEvent(Product.Protection, after);
                }
            }
            else
            {
                AbandonAllLicenses();
            }
            LicenseLogger.Message($"==== OccupyProtectionLicense() returns {result}");
            return result;
        }

        /// <summary>
        /// Occupies license(s) for specified product.
        /// </summary>
        /// <param name="product">To be occupied product.</param>
        /// <returns>True, if desired license(s) are available. Otherwise false.</returns>
        public static bool OccupyLicense(Product product)
        {
            try
            {
                if (product == Product.Protection)
                {
                    return OccupyProtectionLicense();
                }

                var before = LicenseMode(product);
                var result = DoOccupyLicense(product);
                var after = LicenseMode(product);

                if (before != after)
                {
                    RaiseSyncEvent(product, after);
                }

                return result;
            }
            catch
            {
            }
            return false;
        }
        
        /// <summary>
        /// Occupies license(s) for specified products.
        /// </summary>
        /// <param name="products">To be occupied products.</param>
        /// <returns>Number of placed requests.</returns>
        public static int OccupyLicenses(params Product[] products)
        {
            int requests = 0;
            foreach (var product in products)
            {
                // Counts only successful occupations. A duplicate product is requested again and
                // counted again.
                requests += OccupyLicense(product) ? 1 : 0;
            }
            return requests;
        }

        private static bool DoReleaseLicense(Product product)
        {
            lock (_mutex)
            {
                try
                {
                    // Without hardware or protection there is nothing to release on the dongle, so
                    // the entry is only reset locally and the call reports success.
                    if (_hardware == null || LicenseMode(Product.Protection) == Mode.Compact)
                    {
                        AbandonLicense(product);
                        return true;
                    }

                    var license = License(product);
                    if (license == null || license.Mode == Mode.Compact)
                    {
                        return true;
                    }

                    // The entry is reset even when the hardware release fails, so the local state
                    // shows Compact while the result is false.
                    var result = _hardware.ReleaseLicense(license);
                    _licenses[product] = new EmptyLicenseGeneric();
                    return result;
                }
                catch { }

                return false;
            }
        }

        /// <summary>
        /// Releases license(s) for specified product.
        /// </summary>
        /// <param name="product">To be releassed product.</param>
        /// <returns>True, if desired license(s) are released or not occupied. Otherwise false.</returns>
        public static bool ReleaseLicense(Product product)
        {
            var before = LicenseMode(product);
            var result = DoReleaseLicense(product);
            var after = LicenseMode(product);

            if (before != after)
            {
                RaiseSyncEvent(product, after);
            }
            return result;
        }

        /// <summary>
        /// Releases all license(s) of the calling process.
        /// </summary>
        /// <returns>Number of requests that are done to release the license(s).</returns>
        public static int ReleaseAllLicenses()
        {
            int requests = 0;
            var products = _licenses.Keys.ToArray();
            foreach (var product in products)
            {
                requests += ReleaseLicense(product) ? 1 : 0;
            }
            return requests;
        }

        /// <summary>
        /// Local only. An event is raised just when the product drops from a non-Compact mode.
        /// </summary>
        private static void AbandonLicense(Product product)
        {
            var before = LicenseMode(product);
            _licenses[product] = new EmptyLicenseGeneric();
            if (before != Mode.Compact)
            {
                RaiseSyncEvent(product, Mode.Compact);
            }
        }

        /// <summary>
        /// Abandon all licenses without contacting the hardware.
        /// </summary>
        public static void AbandonAllLicenses()
        {
            var products = _licenses.Keys.ToArray();
            foreach (var product in products)
            {
                AbandonLicense(product);
            }
        }

        /// <summary>
        /// Gets the properties of a specific license.
        /// </summary>
        /// <param name="product">The desired product.</param>
        /// <returns>Properties of a license, if available. Otherwise null.</returns>
        public static ILicenseGeneric License(Product product)
        {
            try
            {
                // Callers read without the lock while the timer thread writes. The catch turns a
                // failed read during a concurrent write into null.
                if (_licenses.ContainsKey(product))
                {
                    return _licenses[product];
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Gets the license mode of a specific license.
        /// </summary>
        /// <param name="product">The desired product.</param>
        /// <returns>The license mode. If the license mode is not known then the lowest possible license mode is returned.</returns>
        public static Mode LicenseMode(Product product)
        {
            try
            {
                var license = License(product);
                // An unknown product or a null licence counts as Compact, the lowest mode.
                return license?.Mode ?? Mode.Compact;
            }
            catch { }
            return Mode.Compact;
        }

        /// <summary>
        /// Placeholder for products not held. Its Mode defaults to 0, which is Compact.
        /// </summary>
        private class EmptyLicenseGeneric : ILicenseGeneric
        {
            public WTLicense.Mode Mode { get; set; }
            public string DisplayString { get; set; }
            public Dictionary<string, object> AdditionalInformation { get; set; } = new Dictionary<string, object>();
        }
    }
}
