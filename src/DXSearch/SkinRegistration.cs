/*
 * Component whose constructor registers the assembly holding WTVS2013LightSkin with the DevExpress
 * skin manager and logs whether registration succeeded. Registration runs each time an instance is
 * created.
 */
using System.ComponentModel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using GalviDex.Base;

namespace DXSearch
{
    public class SkinRegistration : System.ComponentModel.Component
    {
        private static readonly Logger log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public SkinRegistration()
        {
            bool registrationResult = SkinManager.Default.RegisterAssembly(typeof(WTVS2013LightSkin).Assembly);
            log.Info("WTVS2013LightSkin registration "+ (registrationResult ? "succeeded" : "failed"));
        }
    }
}
