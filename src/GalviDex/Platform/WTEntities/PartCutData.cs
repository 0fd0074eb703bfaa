/*
 * Defines cutting-data variants tied to a part or to a tool, each storing its active record number
 * and returning its own setting name, plus a list of CutData with a default sort. A PartCutData
 * marked by MarkAsSourceForToolsCutData can, on the next GenerateToolsCutData call, copy itself
 * into new tool-level records for the tools that already have cut data related to its part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    public class PartCutData : CutData, ITempSettingBound, ISettingBound
    {
        private static readonly Logger log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public PartCutData(WTDataProvider wtdp = null, long nr = 0) : base(wtdp, nr) {
        }

        public PartCutData() {
        }

        public override void StoreActiveCutDataNrPT() {
            ActiveEntity<PartCutData>.KeyValue = NrAsInt;
        }

        public string SettingName() {
            return "ActiveCutDataNrP";
        }

        /// <summary>
        /// Set by MarkAsSourceForToolsCutData and cleared at the end of GenerateToolsCutData, so
        /// generation happens once per marking.
        /// </summary>
        private bool IsJustCreated;

        public void MarkAsSourceForToolsCutData() {
            IsJustCreated = true;
            log.Debug($"{this}: marked as a source for generating cutting data for related tools");
        }

        /// <summary>
        /// Copies current CutData data to the CutData for each related tool
        /// </summary>
        public int GenerateToolsCutData() {
            // Returns 0 without touching the database unless the record was marked.
            if (!IsJustCreated) {
                return 0;
            }
            log.Debug($"{this}: started generating cutting data for related tools");
            int count = 0;
            // Maximum length of the Rem column, used to cut the generated remark to fit.
            int maxRemLength = new FieldProperties(WTDP, DBMeta.TableName, "Rem").ColumnSize;
            CutData genCutData = new CutData();
            genCutData.CopyFrom(this, false, false, true);
            // PartId must have a value here; .Value throws InvalidOperationException when it is
            // null.
            PartRelatedToolsCutDataList partRelCutData = new PartRelatedToolsCutDataList(PartId.Value);
            partRelCutData.LoadData();
            List<int?> toolNrs = partRelCutData.Select(cd => cd.ToolNr).Distinct().ToList();
            log.Debug($"    ...{toolNrs.Count} relevant tools found");
            foreach (int? toolNr in toolNrs) {
                // The same copy is reused for every tool; resetting Nr to 0 lets each DBInsert
                // create a new record, and clearing PartId makes the copy tool-level.
                genCutData.Nr = 0;
                genCutData.ToolNr = toolNr;
                genCutData.PartId = null;
                // E.g. Rem "rough" gives "rough; added from component" and an empty Rem gives
                // "added from component", both cut to the column length.
                genCutData.Rem = (Rem + (string.IsNullOrEmpty(Rem) ? "" : "; ") + "added from component").Left(maxRemLength);
                // Inserts only when no existing record for that tool matches by IsEq, which
                // ignores Rem, ToolNr and PartId; count adds whatever DBInsert returns.
                if (partRelCutData.Where(toolCD => toolCD.ToolNr == toolNr).All(toolCD => !toolCD.IsEq(genCutData))) {
                    count += genCutData.DBInsert();
                    log.Trace($"        ...{toolNr}: OK");
                }
                else {
                    log.Trace($"        ...{toolNr}: skipped");
                }
            }
            log.Debug($"    ...{count} tools cutting data records added");
            // Reached only when the loop completes; an exception leaves the record marked.
            IsJustCreated = false;
            log.Debug($"    ...finished, UNmarked as a source for generating cutting data for related tools");
            return count;
        }
    }

    public class ToolCutData : CutData, ITempSettingBound, ISettingBound
    {
        public ToolCutData(WTDataProvider wtdp = null, long nr = 0) : base(wtdp, nr) {
        }

        public ToolCutData() {
        }

        public override void StoreActiveCutDataNrPT() {
            ActiveEntity<ToolCutData>.KeyValue = NrAsInt;
        }

        public string SettingName() {
            return "ActiveCutDataNrT";
        }
    }

    public class CutDataList : ForeignEntitiesList<CutData>
    {
        /// <summary>
        /// toolPartId is converted to int, which throws OverflowException outside the int range.
        /// </summary>
        public CutDataList(WTDataProvider wtdp = null, long toolPartId = 0, string refKeyName = null) : base(wtdp, Convert.ToInt32(toolPartId), refKeyName) {
        }

        public CutDataList GetSorted(Comparison<CutData> comparison = null) {
            comparison = comparison ?? CompareForSort;
            // Sorts this list in place and returns the same instance; when no comparison is given,
            // CompareForSort is used.
            this.Sort(comparison);
            return this;
        }

        public static int CompareForSort(CutData cd1, CutData cd2) {
            // Orders by DMC text, then ap, then ae, then Nr. Reading DMC may load each record's
            // MatClass, and records without one compare as empty strings.
            int result = cd1.DMC.CompareTo(cd2.DMC);
            if (result != 0) {
                return result;
            }
            result = cd1.ap.CompareTo(cd2.ap);
            if (result != 0) {
                return result;
            }
            result = cd1.ae.CompareTo(cd2.ae);
            if (result != 0) {
                return result;
            }
            result = cd1.Nr.CompareTo(cd2.Nr);
            if (result != 0) {
                return result;
            }
            return 0;
        }
    }

}
