using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.PCDataModel;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Service;
using System;
using System.IO;
using System.Linq;
using Xunit;

// The plug-in runs on Revit's one thread: child IDs (BeePCChildEnt_Base_HaveID.IDCreator) and TransactionUtils.LastError are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeePC.Tests
{
    /// <summary>
    /// Type and instance entities on the shipped beam (叠合梁, one type KL-6000/3060(47)-J01: 梁类型 30003, 宽 300, 高 600,
    /// 长 5970 + 15 + 15, 板厚 130, 箍筋 8, 拉筋 6, C30, HRB400 bottom bars of 20) and stair families, loaded and
    /// built as the view models do it (library loader, entities built in a transaction, no view model).
    /// </summary>
    public class SymbolEntityTests
    {
        private static double Ft(double mm) => mm / 304.8;

        /// <summary>A saved document (temp file with one level) with the library family loaded.</summary>
        private static Family Load(out Document doc, string familyName)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".rvt");
            File.WriteAllText(path, "{\"Elements\":[{\"Id\":1,\"Class\":\"Level\",\"Name\":\"标高 1\",\"Elevation\":0.0}]}");
            doc = new Application().OpenDocumentFile(path);
            return doc.LoadFamilyFromLibrary_BeePCFamily(familyName, true);
        }

        /// <summary>The frame-beam entities; <paramref name="before"/> edits the shipped type first, in the same transaction.</summary>
        private static BeamFamilyEnt Beams(Document doc, Family family, Action<FamilySymbol> before = null)
        {
            BeamFamilyEnt beams = new BeamFamilyEnt(doc, family, 30003, null);
            Assert.True(doc.InvokeTransaction("梁布置", () =>
            {
                before?.Invoke((FamilySymbol)doc.GetElement(family.GetFamilySymbolIds().First()));
                beams.Init();
            }), TransactionUtils.LastError?.ToString());
            return beams;
        }

        private static BeamFamilySymbolEnt Beam(out Document doc)
        {
            Family family = Load(out doc, "叠合梁");
            return Beams(doc, family).Single();
        }

        private static FamilyInstance Place(Document doc, FamilySymbol fs)
        {
            FamilyInstance fi = null;
            Level level = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().First();
            Assert.True(doc.InvokeTransaction("放置", () => fi = doc.Create.NewFamilyInstance(XYZ.Zero, fs, level, StructuralType.NonStructural)));
            return fi;
        }

        /// <summary>The beam family brings its hoist products (nested shared families) from the library, also on a reload.</summary>
        [Fact]
        public void BeamFamily_BringsItsHoistProducts()
        {
            Load(out Document doc, "叠合梁");
            doc.LoadFamilyFromLibrary_BeePCFamily("叠合梁", true);
            IFactoryProduct products = new DBFactoryService(doc).IFactoryProduct;
            var hoists = products.GetSelBuiltInFitting(FMode.梁).Select(r => new HoistProductEnt(r, products.GetProductInfoOfProductId(r.ProductId), doc, false));
            Assert.Equal(new[] { "杭州嗡嗡科技WWC型内埋式螺母_梁族/M16", "杭州嗡嗡科技吊钉_梁族/1.3t" }, hoists.Select(h => h.Family?.Name + "/" + h.Fs?.Name));
        }

        [Fact]
        public void BeamType_ReadsRevitValuesInMm_AppliesAfterLoadRules_KeepsWatermark()
        {
            Family family = Load(out Document doc, "叠合梁");
            BeamFamilySymbolEnt ent = Beams(doc, family, fs =>
            {
                fs.GetParameters("箍筋弯勾平直段长度").First().Set(Ft(50));
                fs.GetParameters("水印可见性").First().Set(0);
            }).Single();

            Assert.Equal(300, ent.Width, 6);
            Assert.Equal(8, ent.Hooping_Diameter, 6);
            Assert.Equal(80, ent.Hooping_Branch_Length, 6);   // frame beam, 135° hook: max(10 × 8, 75), not the 50 stored
            Assert.Equal(75, ent.Lacing_Length_HookLiner, 6); // max(10 × 6, 75)
            Assert.Equal("三级抗震", ent.AseismaticLevel);     // never-set expand parameter ("-1")
            Assert.Equal("KL-6000/3060(47)-J01", ent.Name);   // (5970 + 15 + 15) / (300, 600) / (600 - 130 - 0) + J01 of the type name
            Assert.Equal(ent.Name, ent.Fs.Name);
            Assert.Equal("", ent.NameMark);
            Parameter watermark = ent.Fs.GetParameters("水印可见性").First();
            Assert.Equal(1, watermark.AsInteger());           // nobody signed in: the watermark is shown again
            Assert.False(((InternalDefinition)watermark.Definition).Visible);
            BeamFamilyEnt secondary = new BeamFamilyEnt(doc, family, 30002, null);
            secondary.Init();
            Assert.Empty(secondary);                           // the only type is a 30003 frame beam
        }

        [Fact]
        public void StairType_TakesTheFamilysTypes_AndFillsItsExpandParams()
        {
            Family family = Load(out Document doc, "预制楼梯");
            StairFamilyEnt stairs = new StairFamilyEnt(doc, family);
            Assert.True(doc.InvokeTransaction("楼梯布置", stairs.Init));

            StairFamilySymbolEnt ent = stairs.Single();
            Assert.Equal(1200, ent.Stair_Width, 6);
            Assert.Equal("5d", ent.Hooping_HookLengthType);
            Assert.Equal("非抗震", ent.AseismaticLevel);
            Assert.Equal("LT-1575/1200-J01", ent.Name);
        }

        [Fact]
        public void StirrupDiameter_DrivesTheHookLength()
        {
            BeamFamilySymbolEnt ent = Beam(out _);
            ent.Hooping_Diameter = 10;

            Assert.Equal(100, ent.Hooping_Branch_Length, 6);  // max(10 × 10, 75)
            Assert.Equal(75, ent.Lacing_Length_HookLiner, 6);
            Assert.Equal("KL-6000/3060(47)-J01", ent.Name);
        }

        [Fact]
        public void Save_WritesFeet_AndClearsTheChangedState()
        {
            BeamFamilySymbolEnt ent = Beam(out Document doc);
            Assert.DoesNotContain(ent.GetChangedParams(), p => p.StartsWith("箍筋"));
            ent.Hooping_Diameter = 10;
            Assert.True(ent.JudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM.Close));
            Assert.Contains(ent.GetChangedParams(), p => p.StartsWith("箍筋直径："));
            Assert.Contains(ent.GetChangedParams(), p => p.StartsWith("箍筋弯勾平直段长度："));

            Assert.True(doc.InvokeTransaction("梁布置-保存", ent.WriteParamValues_FamilySymbol));
            ent.SetDefaultValues_FamilySymbol();

            Assert.Equal(Ft(10), ent.Fs.GetParameters("箍筋直径").First().AsDouble(), 9);
            Assert.Equal(Ft(100), ent.Fs.GetParameters("箍筋弯勾平直段长度").First().AsDouble(), 9);
            Assert.False(ent.JudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM.Close));
            Assert.Empty(ent.GetChangedParams());
            Assert.Equal(100, Beams(doc, ent.Fs.Family).Single().Hooping_Branch_Length, 6);
        }

        [Fact]
        public void Revoke_UndoesOneEditAtATime_NotTheLoadRules()
        {
            Family family = Load(out Document doc, "叠合梁");
            BeamFamilySymbolEnt ent = Beams(doc, family, fs => fs.GetParameters("拉筋弯勾平直段长度").First().Set(Ft(50))).Single();
            ent.Hooping_Diameter = 10;
            ent.Hooping_Diameter = 12;

            ent.RevokeHistory_FamilySymbol();
            Assert.Equal(10, ent.Hooping_Diameter, 6);
            Assert.Equal(100, ent.Hooping_Branch_Length, 6);
            ent.RevokeHistory_FamilySymbol();
            Assert.Equal(8, ent.Hooping_Diameter, 6);
            Assert.Equal(80, ent.Hooping_Branch_Length, 6);
            Assert.Equal(75, ent.Lacing_Length_HookLiner, 6);   // set by the load rule, which is not an edit to undo
        }

        [Fact]
        public void BarsPickedInThePreview_AreSelectedByKind()
        {
            BeamFamilySymbolEnt ent = Beam(out _);
            BeePCChildEnt_Rebar_Beam[] bottoms = ent.GetRebars_Bottoms().Cast<BeePCChildEnt_Rebar_Beam>().ToArray();

            ent.SetSelected_BeamRebars(new System.Collections.Generic.List<int> { bottoms[0].ID, bottoms[bottoms.Length - 1].ID });

            Assert.Equal(bottoms.Select(p => p.Rebar).Where((p, i) => i == 0 || i == bottoms.Length - 1).Distinct(), ent.Selected_BottomRebars);
            Assert.Empty(ent.Selected_LumbarRebars);
            Assert.Empty(ent.Selected_YG1Rebars);
        }

        [Fact]
        public void CopyPaste_Similarity_AndRestore_OnAnotherType()
        {
            BeamFamilySymbolEnt source = Beam(out Document doc);
            BeamFamilySymbolEnt target = null;
            Assert.True(doc.InvokeTransaction("新建族类型", () => target = source.FamilyEnt.CreateSymbolEnt((FamilySymbol)source.Fs.Duplicate("临时复制"))));
            source.Hooping_Diameter = 10;
            var pairs = source.GetKeyValues_FamilySymbol().ToList();

            Assert.False(target.IsSimilarTo_FamilySymbol(pairs));
            target.PasteValues_FamilySymbol(pairs);
            Assert.Equal(100, target.Hooping_Branch_Length, 6);
            Assert.True(target.IsSimilarTo_FamilySymbol(pairs));

            target.RestoreToDefaultValues_FamilySymbol();
            Assert.Equal(8, target.Hooping_Diameter, 6);
            Assert.Equal(80, target.Hooping_Branch_Length, 6);
            Assert.False(target.IsSimilarTo_FamilySymbol(pairs));
        }

        [Fact]
        public void InstanceParams_ReadFromAndWrittenToThePlacedBeam()
        {
            BeamFamilySymbolEnt ent = Beam(out Document doc);
            FamilyInstance fi = Place(doc, ent.Fs);
            Assert.True(doc.InvokeTransaction("切断", () =>
            {
                fi.GetParameters("梁身切断宽度").First().Set(Ft(200));
                fi.GetParameters("左交界处键槽位置").First().Set(Ft(100));
                fi.GetParameters("左交界处CD").First().Set(Ft(50));
            }));

            ent.SetFamilyInstance(fi);
            Assert.Equal(200, ent.FamilyInstanceEnt.Beam_CutLength_X, 6);
            // One slot (count 0) at x = −15 (左搁) + 100, across the 300 width, from 50 above the beam bottom (−600).
            Assert.True(ent.FamilyInstanceEnt.GetKeySlot_Left_Fs().Single().Min.IsAlmostEqualTo(new XYZ(85, -150, -550)));
            ent.FamilyInstanceEnt.Beam_IsNeedCut = 1;
            Assert.True(doc.InvokeTransaction("切断", () => ent.FamilyInstanceEnt.WriteParamValues(fi)));
            Assert.Equal(1, fi.GetParameters("梁身是否需要切断").First().AsInteger());
        }

        [Fact]
        public void BeePCElements_AreTheMainFamilies_Only()
        {
            BeamFamilySymbolEnt ent = Beam(out Document doc);
            FamilyInstance beam = Place(doc, ent.Fs);
            Family sleeve = doc.LoadFamily(Path.Combine(FamilyLoadUtils.FamilyPath, "梁附属构件", "预埋管道套管.rfa"), false);
            FamilyInstance part = Place(doc, (FamilySymbol)doc.GetElement(sleeve.GetFamilySymbolIds().First()));

            Assert.True(PCViewModelUtils.Instance.IsBeePCFamilyInstance(beam));
            Assert.False(PCViewModelUtils.Instance.IsBeePCFamilyInstance(part));
            Assert.True(PCViewModelUtils.Instance.IsBeePCElement(ent.Fs));
            Assert.True(PCViewModelUtils.Instance.IsBeePCElement(ent.Fs.Family));
            Assert.False(PCViewModelUtils.Instance.IsBeePCElement(part));
            Assert.False(PCViewModelUtils.Instance.IsBeePCElement(doc.GetElement(beam.LevelId)));
        }

        /// <summary>
        /// Weight = 宽 × (高 − 板厚 − 调节高度) × (长 + 左右搁置) × 容重 2.5 = 0.3 × 0.47 × 6.0 × 2.5.
        /// </summary>
        [Fact]
        public void Weight_UsesTheNetSectionAndTheUnitWeight()
        {
            Assert.Equal(2.115, Beam(out _).Weight, 9);
        }

        /// <summary>
        /// Bottom bars of 20, HRB400, C30 on rule length: laE = round(round(0.14 × 360 / ft) × ζaE) × d with ft(C30) 1.43,
        /// ft(C40) 1.71; ζaE 1.05 for 三级, 1.15 for 一级. The level is set through BeePC_Param.UpdateValue.
        /// </summary>
        [Fact]
        public void AnchorageLength_FollowsGradeAndConcrete_ThroughTheBeamRule()
        {
            BeamFamilySymbolEnt ent = Beam(out _);
            var bar = ent.Rebar_Bottom_Rows[0].Reber_Bottoms[0];

            ent.Global_BottomRebars_AnchorageOutLengthMode_Left = "规则";
            Assert.Equal(740, bar.Left_Length, 6);             // 35 × 1.05 → 37d
            new BeePC_Param(ent, BeamFamilySymbolEnt.AseismaticLevelProperty, "一级抗震").UpdateValue();
            Assert.Equal(800, bar.Left_Length, 6);             // 35 × 1.15 → 40d
            ent.ConcreteStrength = "C40";
            Assert.Equal(660, bar.Left_Length, 6);             // 29 × 1.15 → 33d
        }

        /// <summary>
        /// Top key slot switched on (height 50 by the rule) with a distance of 50: its angle in degrees is atan(50 / 50) = 45.
        /// </summary>
        [Fact]
        public void TopKeySlot_AngleIsTheArcTangentOfDistanceOverHeight()
        {
            BeamFamilySymbolEnt ent = Beam(out _);
            ent.KeySlot_IsNeed_Top = 1;
            ent.KeySlot_Distance_Top = 50;

            Assert.Equal(45, ent.GetKeySlot_Top().Angle, 6);
        }

        [Fact]
        public void SavingADeletedType_ReturnsFalse_WithTheTransactionError()
        {
            BeamFamilySymbolEnt ent = Beam(out Document doc);
            Assert.True(doc.InvokeTransaction("删除", () => doc.Delete(ent.Fs.Id)));

            Assert.False(doc.InvokeTransaction("梁布置-保存", ent.WriteParamValues_FamilySymbol));
            Assert.Equal("梁布置-保存", TransactionUtils.LastError.TransactionName);
            Assert.False(doc.IsModifiable);
        }

        /// <summary>The type entity of the shipped one-opening exterior wall (一个洞口外墙板), built without a view model.</summary>
        private static ExteriorWallFamilySymbolEnt_Door ExteriorWallDoor()
        {
            Family family = Load(out Document doc, "一个洞口外墙板");
            ExteriorWallFamilyEnt walls = new ExteriorWallFamilyEnt(doc, family, "一个洞口外墙板", null);
            Assert.True(doc.InvokeTransaction("外墙布置", walls.Init), TransactionUtils.LastError?.ToString());
            return (ExteriorWallFamilySymbolEnt_Door)walls.Single();
        }

        /// <summary>Each left 3a sleeve stands under its 3a bar (RebarV_3a_Distance_ToEdgeY 47, not the 2Za 49.34).</summary>
        [Fact]
        public void ExteriorWallDoor_3aSleeves_StandUnderThe3aBars()
        {
            ExteriorWallFamilySymbolEnt_Door ent = ExteriorWallDoor();

            Assert.Equal(ent.GetRebarVs_3a_Left().Select(p => new { p.BeePCLine.XYZ1.X, p.BeePCLine.XYZ1.Y }),
                ent.GetSleeve1s_Left().Select(p => new { p.Origin.X, p.Origin.Y }));
        }

        /// <summary>Locking the bottom hooks (relation 12, bars of 16) sets every hook to 16 × (12 − 3), the right 3a bar's too.</summary>
        [Fact]
        public void ExteriorWallDoor_LockingTheBottomHooks_SetsTheRight3aHook_NotItsLength()
        {
            ExteriorWallFamilySymbolEnt_Door ent = ExteriorWallDoor();
            double length = ent.RebarV_3a_LengthBottom_Right;

            ent.IsLock_HookLength_RebarV_Bottom = 1;

            Assert.Equal(144, ent.RebarV_3a_HookLengthBottom_Right, 6);
            Assert.Equal(length, ent.RebarV_3a_LengthBottom_Right, 6);
        }

        /// <summary>2Gd stirrups from −730 at 200 up to the top one at −(130 below the wall top + 200) = −330: the top one is not made twice.</summary>
        [Fact]
        public void ExteriorWallDoor_2GdStirrups_EndOnceAtTheTopOne()
        {
            ExteriorWallFamilySymbolEnt_Door ent = ExteriorWallDoor();
            ent.HoopingH_2GdL_Distance_ToTop_Left = 200;

            Assert.Equal(new double[] { -730, -530, -330 }, ent.GetHoopingHs_2GdL_Left().Select(p => Math.Round(p.Min.Z, 6)));
        }

        /// <summary>The data model's right 3c spacing is the right one: 150 mm on the right, 200 on the left.</summary>
        [Fact]
        public void ExteriorWallDoorDataModel_Right3cSpacing_IsTheRightSpacing()
        {
            ExteriorWallFamilySymbolEnt_Door ent = ExteriorWallDoor();
            ent.RebarV_3c_Space_Right = 150;
            var model = new ExteriorWallDataModelHole(Place(ent.Fs.Document, ent.Fs), ent);

            Assert.Equal(Ft(150), model.DisStep3CR, 9);
            Assert.Equal(Ft(200), model.DisStep3CL, 9);
        }

        /// <summary>
        /// Fixed door-jamb wall (固定门垛内墙): 1Zb rows above the door; with 1Zb距顶 100 the band 2750 − 2100 − 50 − 100 = 500
        /// takes exactly five 1Zb spacings of 100, and the top row is not doubled.
        /// </summary>
        [Fact]
        public void DoorWall_1ZbRowsFillingTheBandExactly_DoNotDoubleTheTopRow()
        {
            Family family = Load(out Document doc, "固定门垛内墙");
            WallFamilyEnt walls = new WallFamilyEnt(doc, family, "固定门垛内墙", null);
            Assert.True(doc.InvokeTransaction("墙布置", () =>
            {
                ((FamilySymbol)doc.GetElement(family.GetFamilySymbolIds().First())).GetParameters("1Zb距顶").First().Set(Ft(100));
                walls.Init();
            }), TransactionUtils.LastError?.ToString());
            var bars = ((WallFamilySymbolEnt_Door)walls.Single()).GetRebarHs_1Zb().ToList();

            Assert.Equal(10, bars.Count);
            Assert.Equal(bars.Count, bars.Select(p => Math.Round(p.BeePCLine.XYZ1.Y, 3) + "/" + Math.Round(p.BeePCLine.XYZ1.Z, 3)).Distinct().Count());
        }

        /// <summary>The shipped inner wall without opening (无洞口内墙), built without a view model.</summary>
        private static WallFamilySymbolEnt_UnHole Wall()
        {
            Family family = Load(out Document doc, "无洞口内墙");
            WallFamilyEnt walls = new WallFamilyEnt(doc, family, "无洞口内墙", null);
            Assert.True(doc.InvokeTransaction("墙布置", walls.Init), TransactionUtils.LastError?.ToString());
            return (WallFamilySymbolEnt_UnHole)walls.Single();
        }

        [Fact]
        public void Wall_First3dToSleeve_ReadsBackTheDistanceSet()
        {
            WallFamilySymbolEnt_UnHole ent = Wall();
            ExteriorWallFamilySymbolEnt_UnHole exterior = ExteriorWall();
            ent.RebarDisFirst3dToSleeve = 30;
            exterior.RebarDisFirst3dToSleeve = 30;

            Assert.Equal(30, ent.RebarDisFirst3dToSleeve, 6);
            Assert.Equal(30, exterior.RebarDisFirst3dToSleeve, 6);
        }

        /// <summary>The core line sits at mid-height of the wall body, below the slab thickness and the adjustment height.</summary>
        [Fact]
        public void WallCoreLine_StandsBelowTheSlabAndTheAdjustment_AtHalfTheBody()
        {
            WallFamilySymbolEnt_UnHole ent = Wall();
            ExteriorWallFamilySymbolEnt_UnHole exterior = ExteriorWall();
            ent.TopDis1 = 130;
            ent.TopDis2 = 20;
            exterior.TopDis1 = 130;
            exterior.TopDis2 = 20;

            Assert.Equal(-150 - ent.Hq / 2, ent.GetCoreLine().XYZ.Z, 6);
            Assert.Equal(-150 - exterior.H_Actual / 2, exterior.GetCoreLine().XYZ.Z, 6);
        }

        [Fact]
        public void NameMark_SuffixesTypesWithTheSameName_a_b_AndStoresIt()
        {
            Family family = Load(out Document doc, "叠合梁");
            BeamFamilyEnt beams = Beams(doc, family, fs => { fs.Duplicate("副本1"); fs.Duplicate("副本2"); });

            Assert.Equal(new[] { "", "a", "b" }, beams.Select(p => p.NameMark));
            Assert.Equal(new[] { "KL-6000/3060(47)-J01", "KL-6000/3060(47)-J01a", "KL-6000/3060(47)-J01b" }, beams.Select(p => p.Fs.Name));
            Assert.Equal(new[] { "a", "b" }, beams.Skip(1).Select(p => p.Fs.ReadSchemaPFromElement("NameMark")));
        }

        /// <summary>The shipped balcony type (YTB-D-1224-04) as a slab without trusses or, with 阳台类型 2, as a beam balcony.</summary>
        private static BalconyFloorFamilySymbolEnt Balcony(int balconyType, Action<FamilySymbol> before = null)
        {
            Family family = Load(out Document doc, "阳台板");
            BalconyFloorFamilyEnt balconies = new BalconyFloorFamilyEnt(doc, family, balconyType, 0);
            Assert.True(doc.InvokeTransaction("阳台板布置", () =>
            {
                FamilySymbol fs = (FamilySymbol)doc.GetElement(family.GetFamilySymbolIds().First());
                fs.GetParameters("阳台类型").First().Set(balconyType);
                fs.GetParameters("桁架排数").First().Set(0);
                before?.Invoke(fs);
                balconies.Init();
            }), TransactionUtils.LastError?.ToString());
            return balconies.Single();
        }

        /// <summary>Rebar 2's second angle follows an edited angle on a beam balcony; a slab balcony keeps −90.</summary>
        [Fact]
        public void BalconyRebar2Angle_DrivesTheSecondAngle_OnABeamBalconyOnly()
        {
            BalconyFloorFamilySymbolEnt beam = Balcony(2), slab = Balcony(1);
            beam.Rebar2Angle = 90;
            slab.Rebar2Angle = 90;

            Assert.Equal(90, beam.Rebar2Angle1, 6);
            Assert.Equal(-90, slab.Rebar2Angle1, 6);
        }

        /// <summary>
        /// Rebar 4's left straight length is taken from the left edge band: 200 − cover 15, not the 150 of 封边宽度FW1.
        /// </summary>
        [Fact]
        public void BalconyRebar4LeftStraightLength_UsesTheLeftEdgeBand()
        {
            BalconyFloorFamilySymbolEnt ent = Balcony(1, fs => fs.GetParameters("封边宽度左").First().Set(Ft(200)));
            ent.Rebar4NoHooking = 1;

            Assert.Equal(185, ent.Rebar4LineLeftLength, 6);
            Assert.Equal(111, ent.Rebar4LineRightLength, 6);  // 150 − 15 − 3 × 8, hooked on the right
        }

        /// <summary>
        /// A beam balcony with three rows in each side beam (length 1200, edges 50, spacing 200, stirrups of 6): the open
        /// stirrups step by twice the spacing, one diameter past the closed ones: 56, 456, 856, then the top one at 1156.
        /// </summary>
        [Fact]
        public void BalconySideBeamOpenStirrups_StepByTwiceTheSpacing()
        {
            BalconyFloorFamilySymbolEnt ent = Balcony(2, fs =>
            {
                fs.GetParameters("封边左钢筋排数").First().Set(3);
                fs.GetParameters("封边右钢筋排数").First().Set(3);
            });
            double[] expected = { -1144, -744, -344, -44 };

            Assert.Equal(expected, ent.GetRebars_Hooping_Left(2).Select(h => Math.Round(h.Min.Y, 6)));
            Assert.Equal(expected, ent.GetRebars_Hooping_Right(2).Select(h => Math.Round(h.Min.Y, 6)));
        }

        /// <summary>
        /// The door-type exterior wall (一个洞口外墙板: outer leaf 3000 wide, b1 = b2 = 50, opening 1000 … 2000): at a
        /// spacing of 100 the 2900 between the end bars divide evenly; the right group stands at 2050 … 2950, the end bar once.
        /// </summary>
        [Fact]
        public void ExteriorWallDoor_OuterLeafBars_AtAnEvenSpacing_HaveTheEndBarOnce()
        {
            ExteriorWallFamilySymbolEnt_Door wall = ExteriorWallDoor();

            wall.Outerleaf_VSpace = 100;
            Assert.Equal(Enumerable.Range(0, 10).Select(i => 2050.0 + i * 100), wall.GetOuterleafRebar_V_Right().Select(p => Math.Round(p.BeePCLine.XYZ1.X, 6)));
        }

        /// <summary>The shipped exterior wall without opening (无洞口外墙板: 座浆 20, 顶 130 + 0, 拉筋 6, hooks 75 unlocked, 5d).</summary>
        private static ExteriorWallFamilySymbolEnt_UnHole ExteriorWall()
        {
            Family family = Load(out Document doc, "无洞口外墙板");
            var walls = new ExteriorWallFamilyEnt(doc, family, "无洞口外墙板", null);
            Assert.True(doc.InvokeTransaction("外墙布置", walls.Init), TransactionUtils.LastError?.ToString());
            return (ExteriorWallFamilySymbolEnt_UnHole)walls.Single();
        }

        [Fact]
        public void ExteriorWall_ActualHeight_KeepsTheValueSet_OnAThickerPedestal()
        {
            ExteriorWallFamilySymbolEnt_UnHole ent = ExteriorWall();
            ent.PedestalThickness = 30;
            ent.H_Actual = 2800;

            Assert.Equal(2960, ent.H, 6);                      // 0 + 130 + 2800 + 30
            Assert.Equal(2800, ent.H_Actual, 6);
        }

        [Fact]
        public void ExteriorWall_Sleeves_ReportTheWallSleeveMode()
        {
            var sleeves = ExteriorWall().GetTaoTongS();

            Assert.NotEmpty(sleeves);
            Assert.All(sleeves, p => Assert.Equal(BeePC_Model.ParamModel.Interface.BeePCChildModeEnum.Wall_TAOTONG, p.BeePCChildModeEnum));
        }

        [Fact]
        public void ExteriorWall_LacingHooks_FollowTheDiameter_OnlyWhileLocked()
        {
            ExteriorWallFamilySymbolEnt_UnHole ent = ExteriorWall();
            ent.IsLock_HookLength_Lacing = 1;
            ent.Rebar_Diameter_LJ = 8;
            Assert.Equal(new double[] { 40, 40, 40 }, new[] { ent.HookLength_3La, ent.HookLength_3Lb, ent.HookLength_3Lc });   // 5 × 8

            ent.IsLock_HookLength_Lacing = 0;
            ent.HookLength_Lacing = 75;
            ent.Rebar_Diameter_LJ = 10;
            Assert.Equal(75, ent.HookLength_3La, 6);           // a typed length stays while unlocked
        }
    }
}
