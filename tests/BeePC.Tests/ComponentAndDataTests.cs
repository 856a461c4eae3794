/*
 * Each test writes a JSON element list to a temp .rvt file, opens it as a Revit document, runs the
 * stair, column, beam, floor and rebar-visibility classes on it, and checks the geometry,
 * parameters, comparisons and writes they produce. Rfa brings in library family elements under
 * shifted Ids. Write puts level 1 and view 2 in front of the given elements, and Open opens the
 * resulting file. StairEnt and BeamEnt initialise the family entities inside a transaction, then
 * pick the entity for an instance's type. Element data is stored in feet, while most entity
 * properties are asserted in millimetres.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_Model.CommonModel;
using BeePC_Model.IxvirioUIModel;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.PCDataModel;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.DetailTable;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_ResourceLibrary.RevitLibrary;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace BeePC.Tests
{
    /// <summary>
    /// 柱的吊装产品查找、附属构件、构件数据、编号比较、钢筋简图、缺角出筋、钢筋显示，
    /// 经第一次提交的代码，在测试写出的替身文档上运行
    /// </summary>
    public class ComponentAndDataTests
    {
        #region 文档

        /// <summary>
        /// Converts millimetres to Revit's internal feet at 304.8 mm per foot, so Ft(304.8) is 1.
        /// </summary>
        private static double Ft(double mm) => mm / 304.8;

        /// <summary>
        /// Builds a {Name, Value} parameter entry with the value already in feet, so it fits length
        /// parameters only; integer flags such as 钢筋可见性 are written as plain anonymous objects
        /// instead.
        /// </summary>
        private static object P(string name, double mm) => new { Name = name, Value = Ft(mm) };

        /// <summary>
        /// A point as a three-element array in feet, the form used by Location.Point and by the Box
        /// corners of a solid.
        /// </summary>
        private static double[] Pt(double x, double y, double z) => new[] { Ft(x), Ft(y), Ft(z) };

        /// <summary>
        /// 族库中族文件的族与族类型，Id 加 offset
        /// </summary>
        private static IEnumerable<JToken> Rfa(string file, int offset)
        {
            // The library file is JSON with an Elements array at its root; a file without that key
            // makes the indexer return null and ToList throw.
            var items = JObject.Parse(File.ReadAllText(Path.Combine(FamilyLoadUtils.FamilyPath, file)))["Elements"].ToList();
            foreach (JToken e in items)
            {
                // Shifting every Id lets several library files share one document without clashes;
                // with offset 10, file element 2 becomes 12, which is the SymbolId the stair
                // instances in StairDoc use.
                e["Id"] = (int)e["Id"] + offset;
                // Only elements that carry a FamilyId get it shifted, by the same offset, so the
                // link from each type to its family survives the shift.
                if (e["FamilyId"] != null)
                {
                    e["FamilyId"] = (int)e["FamilyId"] + offset;
                }
            }
            return items;
        }

        /// <summary>
        /// 标高 1 (Id 1)、视图 (Id 2) 与给出的图元，写入临时文件后打开（PathName 不为空）
        /// </summary>
        private static Document Open(params object[] elements) => new Application().OpenDocumentFile(Write(elements));

        /// <summary>
        /// Ids 1 and 2 are taken by the level and view added here, so callers start their own Ids
        /// elsewhere; the visibility test adds a second view as Id 3.
        /// </summary>
        private static string Write(params object[] elements)
        {
            var all = new JArray(JToken.FromObject(new { Id = 1, Class = "Level", Name = "标高 1", Elevation = 0.0 }),
                JToken.FromObject(new { Id = 2, Class = "View", Name = "标高 1", LevelId = 1 }));
            foreach (object e in elements)
            {
                // An argument that is already a token sequence, such as the result of Rfa, is
                // added token by token; any other object is serialized into a single element
                // token.
                foreach (JToken t in e as IEnumerable<JToken> ?? new[] { JToken.FromObject(e) })
                {
                    all.Add(t);
                }
            }
            // A fresh GUID name per call keeps tests from sharing files, and the path gives the
            // opened document a non-empty PathName.
            string path = Path.Combine(Path.GetTempPath(), "BeePC_" + Guid.NewGuid().ToString("N") + ".rvt");
            File.WriteAllText(path, new JObject { ["Elements"] = all }.ToString());
            return path;
        }

        /// <summary>
        /// 预制楼梯 (实例 100，转 90°，位于 (3048, 1524, 0) mm)，混凝土子构件 101，
        /// 子构件上的预留洞 102（局部 (1000, 200, 300) mm，长 400 宽 300 厚 120）和一个不属于附属构件目录的实例 103；
        /// 同样的楼梯 200（原点、不转）带子构件 201 和同一局部位置的预留洞 202
        /// </summary>
        private static Document StairDoc()
        {
            // Hand (0,1,0) and facing (−1,0,0) turn the stair by 90°: local (1000, 200, 300) maps
            // to origin + 1000·hand + 200·facing = (3048 − 200, 1524 + 1000, 300) mm, which is
            // where hole 102 is placed.
            double[] hand = { 0, 1, 0 }, facing = { -1, 0, 0 };
            // The stair family is shifted by 10 (type 12) and the hole family by 30 (type 32). The
            // concrete box of type 21 runs from (−400, −600, −175) to (2480, 600, 300) mm, so it
            // measures 2880 × 1200 × 475 mm.
            return Open(Rfa("预制楼梯.rfa", 10), Rfa(Path.Combine("楼梯附属构件", "预留洞.rfa"), 30),
                new { Id = 20, Class = "Family", Name = "预制楼梯混凝土", Category = "OST_Stairs", Solids = new[] { new { Box = new[] { Pt(-400, -600, -175), Pt(2480, 600, 300) } } } },
                new { Id = 21, Class = "FamilySymbol", FamilyId = 20, Name = "预制楼梯混凝土" },
                new { Id = 100, Class = "FamilyInstance", SymbolId = 12, LevelId = 1, Location = new { Point = Pt(3048, 1524, 0) }, HandOrientation = hand, FacingOrientation = facing },
                new { Id = 101, Class = "FamilyInstance", SymbolId = 21, SuperComponentId = 100, Location = new { Point = Pt(3048, 1524, 0) }, HandOrientation = hand, FacingOrientation = facing },
                new { Id = 102, Class = "FamilyInstance", SymbolId = 32, HostId = 101, Location = new { Point = Pt(3048 - 200, 1524 + 1000, 300) }, HandOrientation = hand, FacingOrientation = facing,
                    Parameters = new[] { P("长", 400), P("宽", 300), P("厚", 120) } },
                new { Id = 103, Class = "FamilyInstance", SymbolId = 12, HostId = 101, Location = new { Point = Pt(3048, 1524, 300) } },
                new { Id = 200, Class = "FamilyInstance", SymbolId = 12, LevelId = 1 },
                new { Id = 201, Class = "FamilyInstance", SymbolId = 21, SuperComponentId = 200 },
                new { Id = 202, Class = "FamilyInstance", SymbolId = 32, HostId = 201, Location = new { Point = Pt(1000, 200, 300) }, Parameters = new[] { P("长", 400), P("宽", 300), P("厚", 120) } });
        }

        /// <summary>
        /// The cast throws if the Id names an element that is not a FamilyInstance.
        /// </summary>
        private static FamilyInstance Fi(Document doc, int id) => (FamilyInstance)doc.GetElement(new ElementId(id));

        /// <summary>
        /// 族类型参数实体：与命令相同，在事务中 Init
        /// </summary>
        private static StairFamilySymbolEnt StairEnt(FamilyInstance fi)
        {
            var familyEnt = new StairFamilyEnt(fi.Document, fi.Symbol.Family);
            // Init has to run inside a transaction; when it fails, the assertion message carries
            // the last transaction error.
            Assert.True(fi.Document.InvokeTransaction("初始化", familyEnt.Init), TransactionUtils.LastError?.Message);
            // Single throws unless exactly one type entity wraps the instance's own symbol.
            return familyEnt.Single(p => p.Fs.Id == fi.Symbol.Id);
        }

        /// <summary>
        /// 梁实例 BeamHole 读的参数：第 0 组切断（宽 cutWidth、距右 1000、高 200，竖向位置 100），第 1、2 组不切断
        /// </summary>
        private static object[] BeamCut(double cutWidth) => new[] { "", "1", "2" }.SelectMany(i => new[] { "梁身切断宽度", "梁身切断横向位置", "梁身切断深度", "梁身切断深度位置", "梁身切断竖向位置", "梁身切断高度", "箍筋洞口位置", "箍筋洞口宽度" }
            .Select(n => P(n + i, i != "" ? 0 : n == "梁身切断宽度" ? cutWidth : n == "梁身切断横向位置" ? 1000 : n == "梁身切断高度" ? 200 : n == "梁身切断竖向位置" ? 100 : 0))
            .Concat(new[] { "00", "01", "10", "11", "20", "21", "30", "31" }.SelectMany(r => new[] { P("腰筋" + r + "切断终点位置" + i, 0), P("腰筋" + r + "切断起点位置" + i, 0) }))
            .Append(new { Name = "梁身是否需要切断" + i, Value = i == "" ? 1 : 0 })).ToArray();

        private static BeamFamilySymbolEnt BeamEnt(FamilyInstance fi)
        {
            // The entity is built for beam type 30003, so Single finds nothing when the instance's
            // type does not belong to it.
            var familyEnt = new BeamFamilyEnt(fi.Document, fi.Symbol.Family, 30003, null);
            Assert.True(fi.Document.InvokeTransaction("初始化", familyEnt.Init), TransactionUtils.LastError?.Message);
            return familyEnt.Single(p => p.Fs.Id == fi.Symbol.Id);
        }

        #endregion

        /// <summary>
        /// 构件管理器读出子构件上的附属构件（局部毫米坐标、长宽互换的实例参数），
        /// 族类型生成器在子构件顶面放置新的附属构件，再读出时位置和参数不变
        /// </summary>
        [Fact]
        public void StairComponentManager_ReadsAndPlacesAttachedHoles()
        {
            Document doc = StairDoc();
            FamilyInstance stair = Fi(doc, 100), sub = Fi(doc, 101);
            StairFamilySymbolEnt ent = StairEnt(stair);
            var manager = new StairComponentManager(doc);

            // Reads the attached components hosted on the sub-component into ent and fills the
            // manager's creators.
            manager.SetComponent(ent, sub);

            Assert.Equal(new[] { "侧面预埋件", "顶面预埋件", "预留洞" }, manager.BeePCAttachedCreator.ComponentCreators.Select(p => p.Name).OrderBy(p => p, StringComparer.Ordinal));
            var attached = ent.GetAttacheds().Single();
            Assert.Equal("预留洞", attached.SymbolCreator.Fs.FamilyName);
            // Hole 102 lies at model (2848, 2524, 300) mm; relative to the sub-component origin
            // that is (−200, 1000, 300), which dots with hand and facing to local (1000, 200,
            // 300).
            Assert.True(attached.BeePCXYZ.XYZ.IsAlmostEqualTo(new XYZ(1000, 200, 300), 1e-6));
            // The hole stores 长 400 and 宽 300 but reads back as 长 300 and 宽 400, because the two
            // are swapped on reading.
            Assert.Equal(300, attached.InstanceParams["长"], 6);
            Assert.Equal(400, attached.InstanceParams["宽"], 6);
            Assert.Equal(120, attached.InstanceParams["厚"], 6);

            var creator = (BeePCComponentSymbolBase)attached.SymbolCreator;
            // The position is passed in feet and the parameter values in millimetres, and the call
            // runs inside a transaction.
            Assert.True(doc.InvokeTransaction("放置", () => creator.CreateInstance(sub, new XYZ(Ft(500), Ft(-100), Ft(300)), new Dictionary<string, double> { ["长"] = 500, ["宽"] = 250 })));
            manager.SetComponent(ent, sub);

            // The newly placed hole is told apart from 102 by its local X of 500 mm.
            var placed = ent.GetAttacheds().Single(p => Math.Abs(p.BeePCXYZ.X - 500) < 1e-6);
            Assert.Equal(2, ent.GetAttacheds().Count());
            Assert.True(placed.BeePCXYZ.XYZ.IsAlmostEqualTo(new XYZ(500, -100, 300), 1e-6));
            Assert.Equal(500, placed.InstanceParams["长"], 6);
            Assert.Equal(250, placed.InstanceParams["宽"], 6);
            FamilyInstance hole = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Single(p => p.Host?.Id == sub.Id && p.Symbol.FamilyName == "预留洞" && p.Id.IntegerValue != 102);
            // The 长 of 500 passed to CreateInstance ends up in the element's 宽, so writing swaps
            // the two just as reading does, and the read-back at 155 returns 500.
            Assert.Equal(Ft(500), hole.LookupParameter("宽").AsDouble(), 9);
            // The GJType schema field holds the enum's integer value as a string.
            Assert.Equal(((int)BeePC_BaseModel.Enum.GJTypeEume.预留洞).ToString(), hole.ReadSchemaPFromElement("GJType"));

            // 重新生成（应用附属构件）：删除子构件上原有的附属构件，按读出的位置和参数逐个放置
            manager.CreateAllInstances(sub, ent.GetAttacheds().ToList(), ent);
            // Hole 102 belongs to the attached-component catalogue and is deleted, while 103, a
            // stair-type instance on the same host, is kept.
            Assert.Null(doc.GetElement(new ElementId(102)));
            Assert.NotNull(doc.GetElement(new ElementId(103)));
            manager.SetComponent(ent, sub);
            // After regeneration the two components come back with the same values; each row is 长,
            // 宽, X, Y, Z rounded to six places and sorted ordinally.
            Assert.Equal(new[] { "300,400,1000,200,300", "500,250,500,-100,300" }, ent.GetAttacheds()
                .Select(p => string.Join(",", new[] { p.InstanceParams["长"], p.InstanceParams["宽"], p.BeePCXYZ.X, p.BeePCXYZ.Y, p.BeePCXYZ.Z }.Select(v => Math.Round(v, 6)))).OrderBy(p => p, StringComparer.Ordinal));
        }

        /// <summary>
        /// 楼梯的几何（包围盒、体积、重量按 BeePC_Service 的容重 2.5）、上梯肋箍筋（模型坐标）
        /// 与附属构件数据（预留洞：相对包围盒原点的向量、长宽厚）
        /// </summary>
        [Fact]
        public void StairDataModel_GivesBoxVolumeWeightBarsAndAttachedHole()
        {
            Document doc = StairDoc();
            FamilyInstance stair = Fi(doc, 100);
            var model = new StairDataModel(stair, StairEnt(stair));

            Assert.Equal(Ft(2880), model.Length, 9);
            Assert.Equal(Ft(1200), model.Width, 9);
            Assert.Equal(Ft(1750), model.Height, 9);
            // Box minimum local (−400, −600, −175) maps to (3048 + 600, 1524 − 400, −175) = (3648,
            // 1124, −175) mm; the corner at local X 2480 maps to Y 1524 + 2480 = 4004.
            Assert.True(model.OutBoundingBox.BLDPt.IsAlmostEqualTo(new XYZ(Ft(3648), Ft(1124), Ft(-175))));
            Assert.True(model.OutBoundingBox.BRDPt.IsAlmostEqualTo(new XYZ(Ft(3648), Ft(4004), Ft(-175))));
            // 2.88 × 1.2 × 0.475 = 1.6416 m³, asserted to nine places as 1.642, so the volume is
            // rounded to three decimals; the weight 4.105 is that rounded volume times 2.5.
            Assert.Equal(1.642, model.Volume, 9);                 // 子构件 2880 × 1200 × 475 mm
            Assert.Equal(4.105, model.Weight, 9);
            // The level name comes from the instance's LevelId 1.
            Assert.Equal("标高 1", model.LevelName);

            // 上梯肋：a1 50、距上 50、间距 150 → 首末各一 + ceil(1100/150) = 10 个；首个 Min 为族内 (2104, -550, 1419) mm
            Assert.Equal(10, model.HoopUpRebars.Count);
            // Local Min (2104, −550, 1419) mm maps to X 3048 + 550 and Y 1524 + 2104 under the 90°
            // turn; Max differs only in local Y 2456 and Z 1551.
            Assert.True(model.HoopUpRebars[0].MinPt.IsAlmostEqualTo(new XYZ(Ft(3048 + 550), Ft(1524 + 2104), Ft(1419))));
            Assert.True(model.HoopUpRebars[0].MaxPt.IsAlmostEqualTo(new XYZ(Ft(3048 + 550), Ft(1524 + 2456), Ft(1551))));

            // FSGJIni sets each attached model's Parent to this data model.
            model.FSGJIni(new List<FSGjDataModel> { new FsHoleRectangle(Fi(doc, 102)) });
            var hole = (FsHoleRectangle)model.FsGj.Single();
            Assert.Same(model, hole.Parent);
            // Hole point (2848, 2524, 300) minus box minimum (3648, 1124, −175) gives (−800, 1400,
            // 475) mm.
            Assert.True(hole.Vec.IsAlmostEqualTo(new XYZ(Ft(-800), Ft(1400), Ft(475))));
            // Unlike the component manager, this model keeps 长 400 as DLength without a swap.
            Assert.Equal(Ft(400), hole.DLength, 9);
            Assert.Equal(Ft(300), hole.Dwidth, 9);
            Assert.Equal(Ft(120), hole.Dthickness, 9);
            Assert.Equal(101, hole.HostId);

            // 放置位置和方向不同、附属构件相对位置相同的同类型楼梯编号相同
            var other = new StairDataModel(Fi(doc, 200), StairEnt(Fi(doc, 200)));
            // Stair 200 is unrotated, so its hole vector in model axes is (1400, 800, 475) mm
            // rather than (−800, 1400, 475); Compare still matches them.
            other.FSGJIni(new List<FSGjDataModel> { new FsHoleRectangle(Fi(doc, 202)) });
            Assert.True(model.Compare(other));
            Assert.True(hole.SameFsGj(other.FsGj[0]));
        }

        /// <summary>
        /// 柱附属构件生成器按 BeePC_Service 的柱脱模预埋件（FMode 4）找到产品与族类型
        /// 杭州嗡嗡科技{TypeName}_柱 / {ModelName}，并只列出有产品的螺母类型；未保存的文档不取产品数据
        /// </summary>
        [Fact]
        public void ColumnAttachedCreator_FindsHoistProductsAndTheirFamilyTypes()
        {
            // Open with no elements still yields a saved document holding a level and a view.
            var creator = new ColumnAttachedCreator(Open());

            Assert.Equal(new[] { "WWC型内埋式螺母/M16", "吊钉/1.3t" }, creator.HoistProductEnts.Select(p => p.SelProductInfo.TypeName + "/" + p.SelProductInfo.ModelName));
            // The nut list holds only the nut product; the sling is the second entry of the full
            // list.
            HoistProductEnt nut = creator.HoistProductEnts_Nut.Single(), sling = creator.HoistProductEnts[1];
            Assert.Equal("杭州嗡嗡科技WWC型内埋式螺母_柱", nut.Family.Name);
            Assert.Equal("M16", nut.Fs.Name);
            Assert.Null(sling.Family);                              // 族库中没有吊钉_柱
            Assert.Empty(creator.HoistProductEnts_Sling);
            // The nut creator sits two levels down the creator tree, under the 脱模及斜撑内埋式螺母 group.
            var nutCreator = creator.ComponentCreators.Single(p => p.Name == "脱模及斜撑内埋式螺母").ChildCreators.Single().ChildCreators.Cast<BeePCComponentSymbolBase>().Single();
            Assert.Equal(nut.Fs.Id, nutCreator.Fs.Id);

            string path = Path.Combine(Path.GetTempPath(), "BeePC_" + Guid.NewGuid().ToString("N") + ".rvt");
            File.WriteAllText(path, "{\"Elements\":[]}");
            // NewProjectDocument gives a document that has not been saved, and the creator then
            // loads no products.
            var unsaved = new ColumnAttachedCreator(new Application().NewProjectDocument(path));
            Assert.Empty(unsaved.HoistProductEnts);
            Assert.Empty(unsaved.ComponentCreators.Single(p => p.Name == "脱模及斜撑内埋式螺母").ChildCreators.Single().ChildCreators);
        }

        /// <summary>
        /// 可调单筋、双筋读回旋转角度：主体手向因舍入差一点转满一圈 (1, −1e-9, 0)，钢筋手向正为 −X（未转），读回约 0 而不是约 −2π
        /// </summary>
        [Fact]
        public void AdjustRebar_ReadsAZeroRotation_WhenTheHostAngleIsJustUnderAFullTurn()
        {
            // The host's hand angle, atan2(−1e-9, 1), lies just below zero, which is just under a
            // full turn; the rebar's hand points along −X. Every rebar parameter is 0, and 钢筋类型 is
            // an integer 0.
            Document doc = Open(new { Id = 10, Class = "Family", Name = "可调钢筋" }, new { Id = 11, Class = "FamilySymbol", FamilyId = 10, Name = "可调钢筋" },
                new { Id = 100, Class = "FamilyInstance", SymbolId = 11, LevelId = 1, HandOrientation = new[] { 1, -1e-9, 0 }, FacingOrientation = new[] { 1e-9, 1, 0 } },
                new { Id = 101, Class = "FamilyInstance", SymbolId = 11, HostId = 100, HandOrientation = new[] { -1.0, 0, 0 }, FacingOrientation = new[] { 0, -1.0, 0 },
                    Parameters = new[] { "钢筋直径", "钢筋长度", "钢筋中心距", "上钢筋平直段长度", "下钢筋平直段长度", "上钢筋弯勾角度", "下钢筋弯勾角度" }.Select(n => P(n, 0)).Append(new { Name = "钢筋类型", Value = 0 }).ToArray() });
            var fs = (FamilySymbol)doc.GetElement(new ElementId(11));

            // Both adjustable-rebar symbol classes are built from the same FamilySymbol and must
            // read about 0 within six places.
            Assert.Equal(0, new BeePCAdjustSymbol_Rebar_Double(fs).GetInstanceParams(Fi(doc, 101))["旋转角度"], 6);
            Assert.Equal(0, new BeePCAdjustSymbol_Rebar_Single(fs).GetInstanceParams(Fi(doc, 101))["旋转角度"], 6);
        }

        /// <summary>
        /// 同类型、同切断的两根梁编号相同；切断宽度不同、附属构件数不同或类型不同时不同
        /// </summary>
        [Fact]
        public void BeamDataModel_Compare_SameOnlyForEqualTypeFittingsAndCuts()
        {
            // The beam family is shifted by 10 (type 12) and the sleeve by 30 (type 32). Type 20
            // copies the parameters of library element 1 under a new name. BeamCut fills only the
            // unsuffixed group: width, 横向位置 1000, 高度 200, 竖向位置 100 and the cut flag 1.
            Document doc = Open(Rfa("叠合梁.rfa", 10), Rfa(Path.Combine("梁附属构件", "预埋管道套管.rfa"), 30),
                new { Id = 20, Class = "FamilySymbol", FamilyId = 11, Name = "KL-副本", Parameters = JObject.Parse(File.ReadAllText(Path.Combine(FamilyLoadUtils.FamilyPath, "叠合梁.rfa")))["Elements"][1]["Parameters"] },
                new { Id = 100, Class = "FamilyInstance", SymbolId = 12, LevelId = 1, Location = new { Point = Pt(0, 0, 3000) }, Parameters = BeamCut(300) },
                new { Id = 101, Class = "FamilyInstance", SymbolId = 12, LevelId = 1, Location = new { Point = Pt(0, 5000, 3000) }, Parameters = BeamCut(300) },
                new { Id = 102, Class = "FamilyInstance", SymbolId = 12, LevelId = 1, Location = new { Point = Pt(0, 10000, 3000) }, Parameters = BeamCut(400) },
                new { Id = 103, Class = "FamilyInstance", SymbolId = 20, LevelId = 1, Location = new { Point = Pt(0, 15000, 3000) }, Parameters = BeamCut(300) },
                new { Id = 104, Class = "FamilyInstance", SymbolId = 32, HostId = 101, Location = new { Point = Pt(0, 5000, 2000) } });
            BeamFamilySymbolEnt ent = BeamEnt(Fi(doc, 100));
            // a, b and c share one type entity because their instances share type 12.
            BeamDataModel a = new BeamDataModel(Fi(doc, 100), ent), b = new BeamDataModel(Fi(doc, 101), ent), c = new BeamDataModel(Fi(doc, 102), ent);

            Assert.True(a.Compare(b));
            // The width of the cut shape's bottom edge equals the 300 mm cut width.
            Assert.Equal(Ft(300), a.IntersecShape.BLDPt.DistanceTo(a.IntersecShape.BRDPt), 9);
            Assert.False(a.Compare(c));
            Assert.False(a.Compare(new BeamDataModel(Fi(doc, 103), BeamEnt(Fi(doc, 103)))));
            // Giving b one attached sleeve makes its component count differ from a's.
            b.FSGJIni(new List<FSGjDataModel> { new FSGjDataModel(Fi(doc, 104)) });
            Assert.False(a.Compare(b));
        }

        /// <summary>
        /// 梁右端键槽的斜边水平长度为深度乘以角度（度）的正切：深度 30 mm、30° 时约 17.3 mm
        /// </summary>
        [Fact]
        public void BeamDataModel_RightKeySlot_RunIsDepthTimesTanOfTheAngleInDegrees()
        {
            Document doc = Open(Rfa("叠合梁.rfa", 10),
                new { Id = 100, Class = "FamilyInstance", SymbolId = 12, LevelId = 1, Location = new { Point = Pt(0, 0, 3000) }, Parameters = BeamCut(300) });
            BeamDataModel beam = new BeamDataModel(Fi(doc, 100), BeamEnt(Fi(doc, 100)));

            // Math.PI / 6 is 30°, so the run is 30 × tan 30° ≈ 17.32 mm.
            Assert.Equal(Ft(30 * Math.Tan(Math.PI / 6)), beam.RightKeyWay.Single().Distance, 9);
        }

        /// <summary>
        /// 桁架筋的复制带上左右伸出长度和钢筋层
        /// </summary>
        [Fact]
        public void BanHjRebarClone_KeepsTheExtensionLengthsAndLevel()
        {
            var bar = new BanHjRebar { ExpendLen_Left = Ft(100), ExpendLen_Right = Ft(150), RebarLevel = "2" };

            var copy = (BanHjRebar)bar.Clone();

            Assert.Equal(new[] { Ft(100), Ft(150) }, new[] { copy.ExpendLen_Left, copy.ExpendLen_Right });
            Assert.Equal("2", copy.RebarLevel);
        }

        /// <summary>
        /// 柱纵筋简图为固定形状（中段 40 mm、左伸 6.2 mm、右伸 14.5 mm，有外伸长度时加 5 mm 竖线），
        /// 标注为给出的长度与说明，线用“明细表红线”
        /// </summary>
        [Fact]
        public void ColumnRebarImage_DrawsFixedSketchWithGivenLengths()
        {
            var image = new ColumnRebarImageInfo(Open());

            CustomTextTagType right = image.GetVLineRebar(new RebarImageInfo { HCenterLength = 3000, RightOutLength = 500, Note = "机械连接" });
            Assert.Equal(new[] { "3000", "机械连接", "500" }, right.TextTags.Select(p => p.Text));
            // Curve lengths are converted back to mm and rounded; the 5 mm tick appears next to
            // the 14.5 mm segment on the side that has the out length.
            Assert.Equal(new[] { 40, 6.2, 5, 14.5 }, right.CurveTags.Single().Curves.Cast<Curve>().Select(c => Math.Round(c.Length * 304.8, 6)));
            Assert.True(right.TextTags[0].InsertPt.IsAlmostEqualTo(new XYZ(Ft(-4), Ft(-2), 0)));
            Assert.True(right.TextTags[1].InsertPt.IsAlmostEqualTo(new XYZ(Ft(-27.1), Ft(-5.8), 0)));
            Assert.Equal("明细表红线", right.CurveTags[0].GraphicsStyle.GraphicsStyleCategory.Name);

            CustomTextTagType left = image.GetVLineRebar(new RebarImageInfo { HCenterLength = 3000, LeftOutLength = 200 });
            // With no Note the third tag's text is null, and the out length moves to the second
            // position.
            Assert.Equal(new[] { "3000", "200", null }, left.TextTags.Select(p => p.Text));
            Assert.Equal(new[] { 40, 5, 6.2, 14.5 }, left.CurveTags.Single().Curves.Cast<Curve>().Select(c => Math.Round(c.Length * 304.8, 6)));
        }

        /// <summary>
        /// 缺角出筋长度：5 倍 1#/2# 钢筋直径、自定义值、墙厚一半、异形柱墙厚一半；支座一半而无相交构件时为空
        /// </summary>
        [Fact]
        public void FloorCutAngleParameter_OutLengthPerOutType()
        {
            // Type DBS1 has bar diameters 8 and 10, the L-shaped column's 墙厚 is 300, and the wall
            // type's 厚度 is 200.
            Document doc = Open(new { Id = 10, Class = "Family", Name = "叠合板", Category = "OST_Floors" },
                new { Id = 11, Class = "FamilySymbol", FamilyId = 10, Name = "DBS1", Parameters = new[] { P("1#钢筋直径", 8), P("2#钢筋直径", 10) } },
                new { Id = 12, Class = "Family", Name = "异形柱", Category = "OST_StructuralColumns" },
                new { Id = 13, Class = "FamilySymbol", FamilyId = 12, Name = "L形", Parameters = new[] { P("墙厚", 300) } },
                new { Id = 14, Class = "WallType", Name = "常规 - 200mm", FamilyName = "基本墙", Parameters = new[] { P("厚度", 200) } },
                new { Id = 100, Class = "FamilyInstance", SymbolId = 11, LevelId = 1 },
                new { Id = 101, Class = "FamilyInstance", SymbolId = 13, LevelId = 1 },
                new { Id = 102, Class = "Wall", TypeId = 14, LevelId = 1 });
            FamilyInstance floor = Fi(doc, 100);
            var five = new FloorCutAngleParameter { FstOutType = RebarOutType.钢筋直径的五倍, SedOutType = RebarOutType.自定义, SedCustomOutLength = 35 };
            var half = new FloorCutAngleParameter { FstOutType = RebarOutType.支座一半, SedOutType = RebarOutType.支座一半 };

            // Five times the 1# diameter of 8 gives 40.
            Assert.Equal(40, five.GetFstOutLength(floor));
            Assert.Equal(35, five.GetSedOutLength(floor));
            // Five times the 2# diameter of 10 gives 50.
            Assert.Equal(50, new FloorCutAngleParameter { SedOutType = RebarOutType.钢筋直径的五倍 }.GetSedOutLength(floor));
            // Half of the 200 wall thickness gives 100.
            Assert.Equal(100, half.GetFstOutLength(floor, doc.GetElement(new ElementId(102))));
            // Half of the column's 墙厚 300 gives 150.
            Assert.Equal(150, half.GetSedOutLength(floor, Fi(doc, 101)));
            // 支座一半 with no element passed gives null.
            Assert.Null(half.GetFstOutLength(floor));
        }

        /// <summary>
        /// 钢筋显示按实例参数“钢筋可见性”汇总（全显示 true、全隐藏 false、混合 null）；设置后先改内存，
        /// 空闲时外部事件写回参数并在各视图隐藏/显示梁的附属箍筋；别处改参数时重新读取
        /// </summary>
        [Fact]
        public void PCRebarVisibleModel_ReflectsAndWritesRebarVisibility()
        {
            var vis = new Func<int, object>(v => new[] { new { Name = "钢筋可见性", Value = v } });
            var uiApp = new UIApplication(new Application());
            // Beam 100 has visibility 1 and beam 101 has 0; stirrup 103 is hosted on 102, the
            // concrete sub-component of 100. Stair 104 has visibility 1, and there are no floor
            // instances.
            Document doc = uiApp.OpenAndActivateDocument(Write(Rfa("叠合梁.rfa", 10), Rfa("预制楼梯.rfa", 30),
                new { Id = 3, Class = "View", Name = "标高 1 - 结构" },
                new { Id = 20, Class = "Family", Name = "叠合梁混凝土" }, new { Id = 21, Class = "FamilySymbol", FamilyId = 20, Name = "叠合梁混凝土" },
                new { Id = 22, Class = "Family", Name = "附属箍筋" }, new { Id = 23, Class = "FamilySymbol", FamilyId = 22, Name = "附属箍筋" },
                new { Id = 100, Class = "FamilyInstance", SymbolId = 12, LevelId = 1, Parameters = vis(1) },
                new { Id = 101, Class = "FamilyInstance", SymbolId = 12, LevelId = 1, Parameters = vis(0) },
                new { Id = 102, Class = "FamilyInstance", SymbolId = 21, SuperComponentId = 100 },
                new { Id = 103, Class = "FamilyInstance", SymbolId = 23, HostId = 102 },
                new { Id = 104, Class = "FamilyInstance", SymbolId = 32, LevelId = 1, Parameters = vis(1) })).Document;
            var model = new PCRebarVisibleModel(uiApp, doc);
            View[] views = new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>().ToArray();
            // The two views are Id 2 and Id 3.
            Assert.Equal(2, views.Length);

            // Beams with 1 and 0 summarise as null, the stair's single 1 as true, and the floor,
            // which has no instances, as false.
            Assert.Null(model.IsRebarVisible_Beam);
            Assert.True(model.IsRebarVisible_Stair);
            Assert.False(model.IsRebarVisible_Floor);

            model.IsRebarVisible_Beam = false;
            Assert.False(model.IsRebarVisible_Beam);
            // The setter only changes memory, so the parameter keeps its old value until the idle
            // event runs.
            Assert.Equal(1, Fi(doc, 100).LookupParameter("钢筋可见性").AsInteger());
            uiApp.Idle();
            // Idle writes 0 to every beam and hides the stirrup in each view.
            Assert.Equal(0, Fi(doc, 100).LookupParameter("钢筋可见性").AsInteger());
            Assert.All(views, v => Assert.True(Fi(doc, 103).IsHidden(v)));

            model.IsRebarVisible_Beam = true;
            uiApp.Idle();
            // Setting true writes 1 to beam 101 as well and shows the stirrup again.
            Assert.Equal(1, Fi(doc, 101).LookupParameter("钢筋可见性").AsInteger());
            Assert.All(views, v => Assert.False(Fi(doc, 103).IsHidden(v)));

            doc.InvokeTransaction("改参数", () => Fi(doc, 104).LookupParameter("钢筋可见性").Set(0));
            // A parameter changed in another transaction is read back by the model without an Idle
            // call.
            Assert.False(model.IsRebarVisible_Stair);

            // 文档关闭后，空闲时不再读它
            doc.Close(false);
            uiApp.Idle();
        }
    }
}
