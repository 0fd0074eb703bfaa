/*
 * Entity over the MatClasses table, keyed by Nr, with three string columns DMC, Description and
 * Quality, each kept in a backing field and set through SetField.
 */
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A material class (table MatClasses), e.g. DMC "P1" for steel.
    /// </summary>
    [DBTable("MatClasses", "Nr", KeyName = "Nr")]
    public class MatClass : WTAutoNrEntity
    {
        /// <summary>
        /// The defaults allow an empty instance; the provider and number go unchanged to
        /// WTAutoNrEntity.
        /// </summary>
        public MatClass(WTDataProvider wtdp = null, long nr = 0) : base(wtdp, nr) {
        }

        private string _DMC;
        [DBFieldString]
        public string DMC {
            get => _DMC;
            set => SetField(ref _DMC, value);
        }

        private string _Description;
        [DBFieldString]
        public string Description {
            get => _Description;
            set => SetField(ref _Description, value);
        }

        private string _Quality;
        [DBFieldString]
        public string Quality {
            get => _Quality;
            set => SetField(ref _Quality, value);
        }
    }
}
