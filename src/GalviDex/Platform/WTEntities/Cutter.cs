/*
 * Entity over the Cutters table, keyed by Nr, holding DMC, a tooth count and the values ap, ae and
 * fz, each kept in a backing field and set through SetField.
 */
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A cutter's geometry (table Cutters), from which cutting data can start
    /// (CutData.FillFromCutter). NonMetric: the values are in inch.
    /// </summary>
    [DBTable("Cutters", "Nr", KeyName = "Nr")]
    public class Cutter : WTAutoNrEntity
    {
        /// <summary>
        /// Both arguments are optional, so an empty cutter can be built and filled later; they go
        /// unchanged to WTAutoNrEntity.
        /// </summary>
        public Cutter(WTDataProvider wtdp = null, long nr = 0) : base(wtdp, nr) {
        }

        private bool _NonMetric;
        [DBFieldBool]
        public bool NonMetric {
            get => _NonMetric;
            set => SetField(ref _NonMetric, value);
        }

        /// <summary>
        /// The geometry values are plain floats, not nullable ones as in Tool_allData, so a value
        /// never set reads as 0.
        /// </summary>
        private float _DMC;
        [DBFieldFloat]
        public float DMC {
            get => _DMC;
            set => SetField(ref _DMC, value);
        }

        private int _Teeth;
        [DBFieldInt]
        public int Teeth {
            get => _Teeth;
            set => SetField(ref _Teeth, value);
        }

        private float _ap;
        [DBFieldFloat]
        public float ap {
            get => _ap;
            set => SetField(ref _ap, value);
        }

        private float _ae;
        [DBFieldFloat]
        public float ae {
            get => _ae;
            set => SetField(ref _ae, value);
        }

        private float _fz;
        [DBFieldFloat]
        public float fz {
            get => _fz;
            set => SetField(ref _fz, value);
        }
    }
}
