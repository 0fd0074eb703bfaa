/*
 * Entity over the Materials table, keyed by Nr, with string columns StNr, Description and Quality,
 * laid out like MatClass.
 */
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A work-piece material (table Materials); StNr is its material number.
    /// </summary>
    [DBTable("Materials", "Nr", KeyName = "Nr")]
    public class Material : WTAutoNrEntity
    {
        /// <summary>
        /// Both arguments default, as in the other WTAutoNrEntity types here.
        /// </summary>
        public Material(WTDataProvider wtdp = null, long nr = 0) : base(wtdp, nr) {
        }

        /// <summary>
        /// StNr is a string, so a material number keeps leading zeros or letters as entered.
        /// </summary>
        private string _StNr;
        [DBFieldString]
        public string StNr {
            get => _StNr;
            set => SetField(ref _StNr, value);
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
