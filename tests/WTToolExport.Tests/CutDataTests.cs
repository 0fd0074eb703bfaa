/*
 * Runs the cutting-data entities against the shared test database. The tests cover saving,
 * reloading, updating and deleting a tool record, the static feed and speed lookup, recalculation
 * of derived values, metric/inch switching, copying a part record to its tools, list sorting, the
 * remembered active record and the material norm field. Stored records are built by WithValues and
 * inserted through NewToolCutData. The calculation and unit tests build plain CutData objects that
 * are never saved.
 */
using System;
using System.Linq;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;
using Xunit;

namespace WTToolExport.Tests
{
    /// <summary>
    /// Cutting data (CutData.cs, PartCutData.cs). Each test uses its own tool and part numbers
    /// (9000 and up); the sample tool 42 has two records, for material classes 1 and 3.
    /// </summary>
    public class CutDataTests
    {
        /// <summary>
        /// The values agree with each other. Vc 200 and DM 10 give S = 200·1000/(π·10) ≈ 6366, and
        /// S·Teeth·fz = 6366·4·0.05 = 1273.2 = F, the pair GetFS later returns.
        /// </summary>
        private static T WithValues<T>(T cd, float vc = 200) where T : CutData
        {
            cd.MatClassNr = 1;
            cd.MaterialNr = 2;
            cd.Vc = vc;
            cd.DM = 10;
            cd.Teeth = 4;
            cd.fz = 0.05f;
            cd.ap = 5;
            cd.ae = 2;
            cd.S = 6366;
            cd.F = 1273.2f;
            cd.L = 100;
            cd.Time = TimeSpan.FromSeconds(90);
            cd.CoolentType = 1;
            cd.TypeOfCut = 2;
            return cd;
        }

        /// <summary>
        /// Inserts at once and asserts that exactly one row was written, so later lookups by tool
        /// number find the record.
        /// </summary>
        private static ToolCutData NewToolCutData(int toolNr, float vc = 200, string rem = null)
        {
            var cd = WithValues(new ToolCutData { ToolNr = toolNr, Rem = rem }, vc);
            Assert.Equal(1, cd.DBInsert());
            return cd;
        }

        private static long Count(string sql, long key)
        {
            return TestDatabase.Shared.GetScalar(sql, new[] { "@k" }, new object[] { key }, -1L);
        }

        [Fact]
        public void A_record_is_saved_read_back_updated_and_deleted_with_its_custom_data()
        {
            var db = TestDatabase.Shared;
            var saved = NewToolCutData(9001, rem: "first");
            // The new Nr lies above the sample tool 42's records 1 and 2.
            Assert.True(saved.Nr > 2);

            var loaded = new ToolCutData(db, saved.Nr);
            Assert.True(loaded.FillData());
            Assert.True(loaded.IsEq(saved));
            Assert.Equal((9001, "first", "90"), (loaded.ToolNr.Value, loaded.Rem, loaded.TimeString));
            Assert.Null(loaded.PartId);
            Assert.Equal(("P1", "Steel", "Emulsion", "Finishing", "3.3547"), (loaded.DMC, loaded.MatDescription, loaded.CoolentTypeName, loaded.TypeOfCutName, loaded.StNr));

            loaded.Vc = 220;
            // An unparsable TimeString is not stored, so the reload still shows 90 seconds; the
            // null remark comes back as null.
            loaded.TimeString = "not a number";
            loaded.Rem = null;
            Assert.Equal(1, loaded.DBUpdate());
            var reloaded = new ToolCutData(db, saved.Nr);
            reloaded.FillData();
            Assert.Equal((220f, (string)null, 90.0), (reloaded.Vc, reloaded.Rem, reloaded.Time.TotalSeconds));
            Assert.Contains(new CutDataList(db, 9001, "ToolNr").LoadData(), cd => cd.Nr == saved.Nr);

            // A CustomData row keyed by this record's Nr shows that DBDelete also removes such
            // rows; the count afterwards is 0.
            db.ExecuteNonQuery("INSERT INTO CustomData (CutDataNr, Name, Value) VALUES (@k, 'coating', 'TiAlN')", new[] { "@k" }, new object[] { saved.Nr });
            Assert.Equal(1, reloaded.DBDelete());
            Assert.False(new ToolCutData(db, saved.Nr).FillData());
            Assert.Equal(0, Count("SELECT COUNT(*) FROM CustomData WHERE CutDataNr = @k", saved.Nr));
        }

        [Fact]
        public void Feed_and_speed_are_looked_up_by_tool_and_material()
        {
            _ = TestDatabase.Shared;
            NewToolCutData(9002);
            float feed = 0;
            int speed = 0;
            // The lookup matches tool and material. 9002 was saved with material 2, so material 1
            // fails, while a null material still finds tool 42's sample records. On success, feed
            // and speed receive F and S.
            Assert.True(CutData.GetFS(9002, 2, ref feed, ref speed));
            Assert.Equal((1273.2f, 6366), (feed, speed));
            Assert.True(CutData.GetFS(42, null, ref feed, ref speed));
            Assert.False(CutData.GetFS(9002, 1, ref feed, ref speed));
            Assert.False(CutData.GetFS(9999, null, ref feed, ref speed));
        }

        [Fact]
        public void A_changed_value_recalculates_the_values_derived_from_it()
        {
            // Each Calc names the value just changed and recomputes the others from it: S =
            // 200·1000/(π·10) ≈ 6366 and F = 6366·4·0.05 = 1273.2.
            var cd = new CutData { Vc = 200, DM = 10, Teeth = 4, fz = 0.05f };
            cd.Calc(nameof(CutData.Vc));
            Assert.Equal(6366, cd.S);
            Assert.Equal(1273.2f, cd.F, 2);

            // S is held as a whole number, so 5000.4 becomes 5000. That gives Vc = π·10·5000/1000
            // ≈ 157.08 and F = 5000·4·0.05 = 1000.
            cd.SAsSingle = 5000.4f;
            cd.Calc(CutData.S_DataMemberName);
            Assert.Equal(157.08f, cd.Vc, 2);
            Assert.Equal(1000f, cd.F, 2);

            // A new feed solves for the feed per tooth: 2000/(5000·4) = 0.1.
            cd.F = 2000;
            cd.Calc(nameof(CutData.F));
            Assert.Equal(0.1f, cd.fz, 5);

            // Fewer teeth keep fz and recompute F: 5000·2·0.1 = 1000.
            cd.Teeth = 2;
            cd.Calc(nameof(CutData.Teeth));
            Assert.Equal(1000f, cd.F, 2);

            // Vc 157.08 and fz 0.1 are kept, so S = 157.08·1000/(π·20) ≈ 2500 and F = 2500·3·0.1 =
            // 750.
            cd.Set_DM_Z(20, 3);
            Assert.Equal(2500, cd.S);
            Assert.Equal(750f, cd.F, 2);
        }

        [Fact]
        public void A_zero_diameter_fails_the_calculation_but_not_Set_DM_Z()
        {
            var cd = new CutData { Vc = 200, DM = 10, Teeth = 4, fz = 0.05f };
            cd.DM = 0;
            // Calc rejects a zero diameter with CalculationException, while Set_DM_Z stores 0 and
            // 6 without throwing.
            Assert.Throws<CalculationException>(() => cd.Calc(nameof(CutData.DM)));
            cd.Set_DM_Z(0, 6);
            Assert.Equal((0f, 6), (cd.DM, cd.Teeth));

            // Once MaskNr is set, Teeth reads back as 1 whatever is assigned.
            cd.MaskNr = 5;
            cd.Teeth = 4;
            Assert.Equal(1, cd.Teeth);
        }

        [Fact]
        public void Values_switch_from_metric_to_inch_and_back_only_when_enabled()
        {
            var cd = new CutData { Vc = 180, DM = 16, Teeth = 4, fz = 0.08f, ap = 8, ae = 4, L = 127, S = 3581, F = 1145.92f };
            // Setting Metric alone converts nothing: DM stays 16 until
            // InchMetricCalculationEnabled is on and IsMetric changes.
            cd.Metric = true;
            Assert.Equal(16f, cd.DM);

            cd.Metric = false;
            cd.InchMetricCalculationEnabled = true;
            // Lengths are divided by 25.4 (8 → 0.31496, 127 → 5, 0.08 → 0.00315, 1145.92 → 45.115)
            // and Vc by 0.3048 (180 → 590.551). The spindle speed S stays at 3581.
            cd.IsMetric = false;
            Assert.True(cd.Metric);
            Assert.Equal(0.31496f, cd.ap, 5);
            Assert.Equal(0.15748f, cd.ae, 5);
            Assert.Equal(0.62992f, cd.DM, 5);
            Assert.Equal(0.00315f, cd.fz, 5);
            Assert.Equal(5f, cd.L, 5);
            Assert.Equal(590.5512f, cd.Vc, 3);
            Assert.Equal(45.115f, cd.F, 3);
            Assert.Equal(3581, cd.S);
            // Recalculating from Vc in inch values gives S = 3581 again, and setting Metric
            // afterwards converts nothing.
            cd.Calc(nameof(CutData.Vc));
            Assert.Equal(3581, cd.S);
            cd.Metric = true;
            Assert.Equal(0.31496f, cd.ap, 5);

            // Switching IsMetric back restores the metric values within rounding.
            cd.IsMetric = true;
            Assert.Equal(8f, cd.ap, 4);
            Assert.Equal(4f, cd.ae, 4);
            Assert.Equal(16f, cd.DM, 4);
            Assert.Equal(127f, cd.L, 3);
            Assert.Equal(0.08f, cd.fz, 5);
            Assert.Equal(180f, cd.Vc, 3);
            Assert.Equal(1145.92f, cd.F, 2);
        }

        [Fact]
        public void A_marked_part_record_is_copied_once_to_the_related_tools_without_an_equal_record()
        {
            var db = TestDatabase.Shared;
            // Part 9100 links to tools 9101, 9102 (at two sites), 9103 and 9105, while tool 9104
            // belongs to part 9199. Tool 9102 gets a record equal to the part's values, 9103 one
            // with Vc 300, and 9105 one without material.
            db.ExecuteNonQuery("INSERT INTO ToolParts (ToolNr, PartNr, SiteNr) VALUES (9101, 9100, 1), (9102, 9100, 1), (9102, 9100, 2), (9103, 9100, 1), (9104, 9199, 1), (9105, 9100, 1)");
            NewToolCutData(9102, rem: "own");
            NewToolCutData(9103, vc: 300);
            var noMaterial = WithValues(new ToolCutData { ToolNr = 9105 });
            noMaterial.MaterialNr = null;
            Assert.Equal(1, noMaterial.DBInsert());
            var part = WithValues(new PartCutData { PartId = 9100, Rem = new string('r', 250) });
            Assert.Equal(1, part.DBInsert());

            // Nothing is copied until the record is marked. After that, tools 9101, 9103 and 9105
            // get one copy each: 9102 is listed twice but already has an equal record. A repeated
            // call adds none.
            Assert.Equal(0, part.GenerateToolsCutData());
            part.MarkAsSourceForToolsCutData();
            Assert.Equal(3, part.GenerateToolsCutData());
            Assert.Equal(0, part.GenerateToolsCutData());

            // The copy equals the part record by IsEq but has no PartId, and its 250-character
            // remark gets "; add" appended.
            var copy = new CutDataList(db, 9101, "ToolNr").LoadData().Single();
            Assert.True(copy.IsEq(part));
            Assert.Null(copy.PartId);
            Assert.Equal(new string('r', 250) + "; add", copy.Rem);
            Assert.Single(new CutDataList(db, 9102, "ToolNr").LoadData());
            Assert.Equal(2, new CutDataList(db, 9103, "ToolNr").LoadData().Count);
            Assert.Equal(2, new CutDataList(db, 9105, "ToolNr").LoadData().Count);
            Assert.Empty(new CutDataList(db, 9104, "ToolNr").LoadData());
            Assert.Single(new CutDataList(db, 9100, "PartId").LoadData());
        }

        [Fact]
        public void Copying_part_data_needs_a_part_and_a_short_remark_gets_a_suffix()
        {
            var db = TestDatabase.Shared;
            var orphan = new PartCutData();
            orphan.MarkAsSourceForToolsCutData();
            // A record without PartId can't be copied, even when marked.
            Assert.Throws<InvalidOperationException>(() => orphan.GenerateToolsCutData());

            db.ExecuteNonQuery("INSERT INTO ToolParts (ToolNr, PartNr) VALUES (9201, 9200)");
            var part = new PartCutData { PartId = 9200, Vc = 90 };
            part.MarkAsSourceForToolsCutData();
            Assert.Equal(1, part.GenerateToolsCutData());
            // The part has no remark here, so the copy's remark is "added from component".
            Assert.Equal("added from component", new CutDataList(db, 9201, "ToolNr").LoadData().Single().Rem);
        }

        [Fact]
        public void The_list_sorts_by_material_class_then_ap_ae_and_Nr()
        {
            // GetSorted sorts the list in place and returns it. Ties on class, ap and ae go by Nr
            // (9301 before 9302), and the record with no material class comes first. A comparer
            // passed to GetSorted replaces that order.
            var list = new CutDataList(TestDatabase.Shared, 42, "ToolNr");
            list.LoadData();
            Assert.Equal(new long[] { 1, 2 }, list.Select(cd => cd.Nr));
            list.Add(new CutData { Nr = 9302, MatClassNr = 1, ap = 8, ae = 4 });
            list.Add(new CutData { Nr = 9301, MatClassNr = 1, ap = 8, ae = 4 });
            list.Add(new CutData { Nr = 9303, MatClassNr = 1, ap = 8, ae = 1 });
            list.Add(new CutData { Nr = 9304, MatClassNr = 1, ap = 2, ae = 9 });
            list.Add(new CutData { Nr = 9305 });

            Assert.Same(list, list.GetSorted());
            Assert.Equal(new long[] { 9305, 2, 9304, 9303, 1, 9301, 9302 }, list.Select(cd => cd.Nr));
            Assert.Equal(new long[] { 9305, 9304, 9303, 9302, 9301, 2, 1 }, list.GetSorted((a, b) => b.Nr.CompareTo(a.Nr)).Select(cd => cd.Nr));
        }

        [Fact]
        public void The_active_record_is_remembered_per_setting_name()
        {
            // Each subtype stores its Nr under its own setting name, P for part and T for tool
            // records; a plain CutData goes to the tool setting.
            new PartCutData { Nr = 9401 }.StoreActiveCutDataNrPT();
            new ToolCutData { Nr = 9402 }.StoreActiveCutDataNrPT();
            Assert.Equal(("ActiveCutDataNrP", 9401), (ActiveEntity<PartCutData>.SettingName, ActiveEntity<PartCutData>.KeyValue));
            Assert.Equal(("ActiveCutDataNrT", 9402), (ActiveEntity<ToolCutData>.SettingName, ActiveEntity<ToolCutData>.KeyValue));
            new CutData { Nr = 9403 }.StoreActiveCutDataNrPT();
            Assert.Equal(9403, ActiveEntity<ToolCutData>.KeyValue);
        }

        [Fact]
        public void The_material_norm_is_the_material_field_AppSettings_names()
        {
            // MatNorm1 reads and writes the Material field that AppSettings.MaterialField1 names.
            // With none set it shows 3.3547, the value StNr gives in the first test.
            _ = TestDatabase.Shared;
            var cd = new CutData { MaterialNr = 2 };
            try
            {
                Assert.Equal("3.3547", cd.MatNorm1);
                AppSettings.GetInstance().MaterialField1 = "Quality";
                Assert.Equal("", cd.MatNorm1);
                cd.MatNorm1 = "T6";
                Assert.Equal("T6", cd.Material.Quality);
            }
            finally
            {
                // Clears the shared setting so that other tests see the default field again.
                AppSettings.GetInstance().MaterialField1 = null;
            }
            // Without a material, the norm, StNr and description are all empty strings.
            cd.MaterialNr = null;
            Assert.Equal(("", "", ""), (cd.MatNorm1, cd.StNr, cd.MatDescription));
        }
    }
}
