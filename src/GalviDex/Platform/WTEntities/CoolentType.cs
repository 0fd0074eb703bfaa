/*
 * Entity over the CoolentTypes table, keyed by Nr, with one string column; the constructor hands
 * its optional data provider and number to WTAutoNrEntity.
 */
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A kind of coolant (table CoolentTypes).
    /// </summary>
    [DBTable("CoolentTypes", "Nr", KeyName = "Nr")]
    public class CoolentType : WTAutoNrEntity
    {
        public CoolentType(WTDataProvider wtdp = null, long nr = 0) : base(wtdp, nr) {
        }

        private string _CoolentName;
        [DBFieldString]
        public string CoolentName {
            get => _CoolentName;
            set => SetField(ref _CoolentName, value);
        }
    }
}
