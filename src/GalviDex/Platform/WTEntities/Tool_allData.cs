/*
 * Holds every column of one Tools row, looked up by Nr, including its drawing and nullable
 * measures. FillData first blanks all mapped properties through ClearContent, then reads the row
 * with the injected data provider, or the shared WTDP when none was given, so a previous tool's
 * values never linger when the new number has no row.
 */
using System;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A tool with all its values and its drawing, for the tool preview.
    /// </summary>
    [DBTable(DBTableName = "Tools", DBKeyFieldName = "Nr")]
    public class Tool_allData : WTDataBoundWithNoAutoKey
    {
        /// <summary>
        /// Null when the parameterless constructor was used; FillData then falls back to WTDP.
        /// </summary>
        private readonly WTDataProvider _wtdp;

        public Tool_allData()
        {
        }

        public Tool_allData(WTDataProvider wtdp)
        {
            _wtdp = wtdp;
        }

        /// <summary>
        /// Reads tool nr; an unknown number leaves the values empty.
        /// </summary>
        public void FillData(int nr)
        {
            // Clearing first is what leaves the values empty for an unknown number; without it the
            // last tool's values would stay on screen.
            ClearContent();
            using (var table = (_wtdp ?? WTDP).FillDataTable("SELECT * FROM Tools WHERE Nr = @nr", new[] { "@nr" }, new object[] { nr }))
                if (!table.IsEmpty())
                    FillDataFromSource(table.Rows[0]);
        }

        /// <summary>
        /// Empties every value, so bound controls show nothing.
        /// </summary>
        public void ClearContent()
        {
            // Only writable properties carrying a DBFieldAttribute (or one derived from it) are
            // reset; value types get their default, e.g. 0 for Nr, while for a nullable double
            // such as DMC Activator.CreateInstance gives null, so those end up null too.
            foreach (var property in GetType().GetProperties())
                if (property.CanWrite && property.IsDefined(typeof(DBFieldAttribute), true))
                    property.SetValue(this, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
        }

        private int _Nr;
        [DBFieldInt]
        public int Nr { get => _Nr; set => SetField(ref _Nr, value); }

        /// <summary>
        /// Drawing is a reference type, so ClearContent sets it to null, not to an empty array.
        /// </summary>
        private byte[] _Drawing;
        [DBFieldBlob]
        public byte[] Drawing { get => _Drawing; set => SetField(ref _Drawing, value); }

        /// <summary>
        /// Nullable, so a measure can be empty rather than 0; ClearContent resets each of them to
        /// null.
        /// </summary>
        private double? _DMC, _Da, _RColl, _Dp, _Ds, _Xc, _CWidth, _CLength, _La, _LColl, _Length, _Width, _CRadius, _CMainArc, _CArc, _v2, _v3, _p, _g;
        [DBFieldNullableDouble] public double? DMC { get => _DMC; set => SetField(ref _DMC, value); }
        [DBFieldNullableDouble] public double? Da { get => _Da; set => SetField(ref _Da, value); }
        [DBFieldNullableDouble] public double? RColl { get => _RColl; set => SetField(ref _RColl, value); }
        [DBFieldNullableDouble] public double? Dp { get => _Dp; set => SetField(ref _Dp, value); }
        [DBFieldNullableDouble] public double? Ds { get => _Ds; set => SetField(ref _Ds, value); }
        [DBFieldNullableDouble] public double? Xc { get => _Xc; set => SetField(ref _Xc, value); }
        [DBFieldNullableDouble] public double? CWidth { get => _CWidth; set => SetField(ref _CWidth, value); }
        [DBFieldNullableDouble] public double? CLength { get => _CLength; set => SetField(ref _CLength, value); }
        [DBFieldNullableDouble] public double? La { get => _La; set => SetField(ref _La, value); }
        [DBFieldNullableDouble] public double? LColl { get => _LColl; set => SetField(ref _LColl, value); }
        [DBFieldNullableDouble] public double? Length { get => _Length; set => SetField(ref _Length, value); }
        [DBFieldNullableDouble] public double? Width { get => _Width; set => SetField(ref _Width, value); }
        [DBFieldNullableDouble] public double? CRadius { get => _CRadius; set => SetField(ref _CRadius, value); }
        [DBFieldNullableDouble] public double? CMainArc { get => _CMainArc; set => SetField(ref _CMainArc, value); }
        [DBFieldNullableDouble] public double? CArc { get => _CArc; set => SetField(ref _CArc, value); }
        [DBFieldNullableDouble] public double? v2 { get => _v2; set => SetField(ref _v2, value); }
        [DBFieldNullableDouble] public double? v3 { get => _v3; set => SetField(ref _v3, value); }
        [DBFieldNullableDouble] public double? p { get => _p; set => SetField(ref _p, value); }
        [DBFieldNullableDouble] public double? g { get => _g; set => SetField(ref _g, value); }
    }
}
