/*
 * Abstract base for a license hardware backend. It reports the hardware version and information,
 * checks, occupies and releases per-product licenses, and lets subclasses notify subscribers of
 * hardware changes through EmitHardwareChanged.
 */
using System;
using System.Collections.Generic;
using GalviDex.Protection;

namespace GalviDex.Protection.detail
{
    abstract class ILicenseHardware
    {
        public delegate void DgHardwareChanged();

        public event DgHardwareChanged OnHardwareChange;

        public abstract System.Version HardwareVersion();

        public abstract Dictionary<string, HardwareInformation> HardwareInformation();

        public abstract bool ExistLicense(WTLicense.Product product);

        public abstract ILicenseGeneric OccupyLicense(WTLicense.Product product);

        public abstract bool ReleaseLicense(ILicenseGeneric license);

        protected virtual void EmitHardwareChanged()
        {
            OnHardwareChange?.Invoke();
        }
    }
}
