using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A kind of cut, e.g. roughing or finishing (table TypesOfCut).
    /// </summary>
    [DBTable("TypesOfCut", "Nr", KeyName = "Nr")]
    public class TypeOfCut : WTAutoNrEntity
    {
        public TypeOfCut(WTDataProvider wtdp = null, long nr = 0) : base(wtdp, nr) {
        }

        private string _Name;
        [DBFieldString]
        public string Name {
            get => _Name;
            set => SetField(ref _Name, value);
        }
    }
}
