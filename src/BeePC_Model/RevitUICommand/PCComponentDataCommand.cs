using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_Model.ParamModel;
using BeePC_Model.PCDataModel;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.DetailTable;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BeePC_Model.RevitUICommand
{
    /// <summary>
    /// 构件数据：选中的预制构件的几何与钢筋数据（{Kind}DataModel）、附属构件数据（FSGjDataModel）和钢筋明细（钢筋表行及简图）
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class PCComponentDataCommand : IExternalCommand
    {
        private const string Title = "构件数据";

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // When nothing usable is selected, only the prompt is shown and the command reports
            // Cancelled.
            FamilyInstance fi = PCCommandUtils.GetSelectedPC(commandData.Application);
            if (fi == null)
            {
                TaskDialog.Show(Title, PCCommandUtils.SelectMessage);
                return Result.Cancelled;
            }

            StringBuilder report = new StringBuilder(PCCommandUtils.GetTitle(fi)).AppendLine();
            string familyName = fi.Symbol.FamilyName;
            // The first family-name list that matches decides the kind, so a name present in two
            // lists is reported by the earlier branch.
            if (BeamSelectionFilter.Names.Contains(familyName))
            {
                ReportBeam(fi, report);
            }
            else if (ColumnSelectionFilter.Names.Contains(familyName))
            {
                ReportColumn(fi, report);
            }
            else if (WallSelectionFilter.Names.Contains(familyName))
            {
                ReportWall(fi, report);
            }
            else if (StairSelectionFilter.Names.Contains(familyName))
            {
                ReportStair(fi, report);
            }
            else if (ExteriorWallSelectionFilter.Names.Contains(familyName))
            {
                ReportExteriorWall(fi, report);
            }
            else if (FloorSelectionFilter.Names.Contains(familyName))
            {
                ReportFloor(fi, report);
            }
            else
            {
                // Every family matched by no list above ends up here, so a new component kind
                // needs its own branch before this one.
                ReportBalconyFloor(fi, report);
            }
            TaskDialog.Show(Title, report.ToString());
            return Result.Succeeded;
        }

        #region 各类构件

        private static void ReportBeam(FamilyInstance fi, StringBuilder report)
        {
            BeamDataModel model = new BeamDataModel(fi, PCCommandUtils.GetBeamFamilySymbolEnt(fi));
            ReportBase(model, fi, BeamSelectionFilter.SubNames, report);
            report.AppendLine($"箍筋 {model.HoopRebars.Count} 个 {model.HoopLevel} Φ{Mm(model.HoopDia)}，拉筋 {model.LjLevel} Φ{Mm(model.LjDia)}");

            BeamRebarImageInfoF image = new BeamRebarImageInfoF(fi.Document, false);
            // Full bar length in feet is the left protrusion plus the span between the two anchor
            // points plus the right protrusion, e.g. 0.5 + 1.0 + 0.5 = 2.0 ft.
            Func<DiRebar, double> length = p => p.RebarSp.RebarOutPt.DistanceTo(p.RebarSp.RebarPt) + p.RebarSp.RebarPt.DistanceTo(p.RebarEp.RebarPt) + p.RebarEp.RebarPt.DistanceTo(p.RebarEp.RebarOutPt);
            Func<DiRebar, double, CustomTextTagType> sketch = (p, dia) =>
            {
                // The image routine returns its height through this reference; the value is not
                // used here.
                double height = 0;
                return image.GetMultiSegmentRebarImage(new BeamRebarImageData
                {
                    RebarDiameter = dia,
                    LeftProtrudLength = Mm(p.RebarSp.RebarOutPt.DistanceTo(p.RebarSp.RebarPt)),
                    BeamWidth = Mm(p.RebarSp.RebarPt.DistanceTo(p.RebarEp.RebarPt)),
                    RightProtrudLength = Mm(p.RebarEp.RebarPt.DistanceTo(p.RebarEp.RebarOutPt)),
                }, ref height);
            };
            // Bottom and waist bars are grouped in separate calls, so each list is numbered from 1
            // on its own.
            ReportItems(report, RebarItems<BeamRebarItem, DiRebar>("底筋", model.DiLevel, model.DiDia, model.Rebar_Bottom, length, sketch)
                .Concat(RebarItems<BeamRebarItem, DiRebar>("腰筋", model.YaoLevel, model.YaoDia, model.Rebars_Lumbar, length, sketch)));
        }

        private static void ReportColumn(FamilyInstance fi, StringBuilder report)
        {
            ColumnDataModel model = new ColumnDataModel(fi, PCCommandUtils.GetColumnFamilySymbolEnt(fi));
            ReportBase(model, fi, ColumnSelectionFilter.SubNames, report);
            report.AppendLine($"箍筋 Φ{Mm(model.HoopDia)}：下加密区 {model.HoopRebarsVRebarsEncryptDown.Count} 道，非加密区 {model.HoopRebarsVRebarsUnEncrypt.Count} 道，上加密区 {model.HoopRebarsVRebarsEncryptUp.Count} 道");

            ColumnRebarImageInfo image = new ColumnRebarImageInfo(fi.Document);
            Func<LineRaber, double, CustomTextTagType> sketch = (p, dia) => image.GetVLineRebar(new RebarImageInfo { HCenterLength = Mm(LineLength(p)), Dia = dia });
            ReportItems(report, RebarItems<ColumnRebarItem, LineRaber>("角筋", model.CornerRebarLevel, model.CornerRebarDia, model.VHornLineRebars, LineLength, sketch)
                .Concat(RebarItems<ColumnRebarItem, LineRaber>("B边纵筋", model.RebarBLevel, model.BRebarDia, model.VBHornLineRebars, LineLength, sketch))
                .Concat(RebarItems<ColumnRebarItem, LineRaber>("H边纵筋", model.RebarHLevel, model.HRebarDia, model.VHHornLineRebars, LineLength, sketch)));
        }

        private static void ReportWall(FamilyInstance fi, StringBuilder report)
        {
            WallFamilySymbolEnt ent = PCCommandUtils.GetWallFamilySymbolEnt(fi);
            WallRebarImageInofo image = new WallRebarImageInofo(fi.Document);
            Func<LineRaber, double, CustomTextTagType> sketch = (p, dia) => image.GetLineRebar(new RebarImageInfo { HCenterLength = Mm(LineLength(p)), Dia = dia });
            // Walls without holes list 3a, 3b and 3c. Walls with a door hole merge the left and
            // right bars of 3a into one group, and likewise for 3b.
            if (ent is WallFamilySymbolEnt_UnHole unHole)
            {
                WallDataModelNoHole model = new WallDataModelNoHole(fi, ent);
                ReportBase(model, fi, WallSelectionFilter.SubNames, report);
                report.AppendLine($"3e 环筋 {model.HoopRebars3e.Count} 个，3La 拉结筋 {model.Brace3La.Count} 根，吊点 {model.DDPts.Count} 个");
                // A diameter of 0 makes RebarItems read each bar's own Dia instead of one fixed
                // value.
                ReportItems(report, RebarItems<WallRebarItem, LineRaber>("3a", unHole.Rebar_Level_3a, 0, model.Rebar3a, LineLength, sketch)
                    .Concat(RebarItems<WallRebarItem, LineRaber>("3b", unHole.Rebar_Level_3b, 0, model.Rebar3b, LineLength, sketch))
                    .Concat(RebarItems<WallRebarItem, LineRaber>("3c", unHole.Rebar_Level_3c, 0, model.Rebar3c, LineLength, sketch)));
            }
            else
            {
                WallDataModelDoorHole model = new WallDataModelDoorHole(fi, ent);
                ReportBase(model, fi, WallSelectionFilter.SubNames, report);
                ReportItems(report, RebarItems<WallRebarItem, LineRaber>("3a", model.Level_3a, 0, model.Rebar3aLeft.Concat(model.Rebar3aRight), LineLength, sketch)
                    .Concat(RebarItems<WallRebarItem, LineRaber>("3b", model.Level_3b, 0, model.Rebar3bLeft.Concat(model.Rebar3bRight), LineLength, sketch)));
            }
        }

        private static void ReportStair(FamilyInstance fi, StringBuilder report)
        {
            StairDataModel model = new StairDataModel(fi, PCCommandUtils.GetStairFamilySymbolEnt(fi));
            ReportBase(model, fi, StairSelectionFilter.SubNames, report);
            report.AppendLine($"踏步 {model.StepPoints().Count} 个点，吊点 {model.MJCount} 个");

            // 楼梯钢筋表：每种钢筋的简图数据由族类型参数实体给出（没有该种钢筋时为 null）
            StairRebarImageInofo image = new StairRebarImageInofo(fi.Document);
            // Null entries are skipped, so a rebar kind the stair lacks produces no row.
            ReportItems(report, model.GetRebarImageInfos().Where(p => p != null).Select(p => new StairRebarItem
            {
                RebarIdName = p.RebarName,
                RebarLevel = p.RebarLevel,
                Dia = p.Dia,
                Count = p.Count,
                Length = p.Length,
                ImageTag = image.GetStairRebarImage(p)
            }));
        }

        private static void ReportExteriorWall(FamilyInstance fi, StringBuilder report)
        {
            ExteriorWallFamilySymbolEnt ent = PCCommandUtils.GetExteriorWallFamilySymbolEnt(fi);
            // Exterior walls, floors and balcony floors report only the base data, with no rebar
            // table.
            if (ent is ExteriorWallFamilySymbolEnt_UnHole)
            {
                ReportBase(new ExteriorWallDataModelNoHole(fi, ent), fi, ExteriorWallSelectionFilter.SubNames, report);
            }
            else
            {
                ReportBase(new ExteriorWallDataModelHole(fi, ent), fi, ExteriorWallSelectionFilter.SubNames, report);
            }
        }

        private static void ReportFloor(FamilyInstance fi, StringBuilder report)
        {
            ReportBase(new BanDataModel(fi, PCCommandUtils.GetFloorFamilySymbolEnt(fi)), fi, FloorSelectionFilter.SubNames, report);
        }

        private static void ReportBalconyFloor(FamilyInstance fi, StringBuilder report)
        {
            ReportBase(new BalconyDataModel(fi, PCCommandUtils.GetBalconyFloorFamilySymbolEnt(fi)), fi, BalconyFloorSelectionFilter.SubNames, report);
        }

        #endregion

        #region 共用

        /// <summary>
        /// 尺寸、体积、重量、标高，以及主体子构件上的附属构件（按族名取对应的附属数据类）
        /// </summary>
        private static void ReportBase(PCBaseModel model, FamilyInstance fi, List<string> subNames, StringBuilder report)
        {
            // Sizes are rounded to whole millimetres and weight to three decimals; volume is
            // printed unrounded.
            report.AppendLine($"长×宽×高 {Mm(model.Length)}×{Mm(model.Width)}×{Mm(model.Height)} mm，体积 {model.Volume} m³，重量 {Math.Round(model.Weight, 3)} t，标高 {model.LevelName}");

            // Without a sub-instance, FSGJIni is not called, and the count below shows whatever
            // FsGj the model already holds.
            FamilyInstance sub = PCCommandUtils.GetSubInstance(fi, subNames);
            if (sub != null)
            {
                // Every family instance in the document is scanned and kept only if its host is
                // the sub-instance; instances with no host are skipped.
                model.FSGJIni(new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                    .Where(p => p.Host != null && p.Host.Id == sub.Id).Select(CreateFsGj).ToList());
            }
            report.AppendLine($"附属构件 {model.FsGj.Count} 个");
            foreach (FSGjDataModel fs in model.FsGj)
            {
                report.AppendLine($"  {fs.TagText} {fs.GJName}（{fs.GetType().Name}）距基点 {Mm(fs.Vec.GetLength())} mm，朝向 {fs.GetDir()}");
            }
        }

        /// <summary>
        /// 附属构件的数据类，按族名选取
        /// </summary>
        private static FSGjDataModel CreateFsGj(FamilyInstance instance)
        {
            string name = instance.Symbol.FamilyName;
            // Checks run in order and match substrings. The B-5 filling material must be tested
            // before the general filling-material name that it contains. Unmatched names fall back
            // to the base FSGjDataModel.
            if (name.Contains("洞口-圆形"))
            {
                return new FsHoleCircle(instance);
            }
            // 预留洞 must match exactly, unlike the substring tests.
            if (name.Contains("洞口-矩形") || name == "预留洞")
            {
                return new FsHoleRectangle(instance);
            }
            if (name.Contains("线盒"))
            {
                return new FsXHModel(instance);
            }
            if (name.Contains("配管"))
            {
                return new FSWallPgModel(instance);
            }
            if (name.Contains("手孔"))
            {
                return new FSWallHandHoleModel(instance);
            }
            if (name.Contains("防腐木砖"))
            {
                return new FSWoodBrickModel(instance);
            }
            if (name.Contains("轻质填充材料_模塑聚苯板B-5"))
            {
                return new FSFillingMaterialModelB_5(instance);
            }
            if (name.Contains("轻质填充材料"))
            {
                return new FSFillingMaterialModel(instance);
            }
            return new FSGjDataModel(instance);
        }

        /// <summary>
        /// 钢筋表行：同直径同长度的钢筋合为一行，编号为 name-1、name-2 …
        /// </summary>
        private static IEnumerable<T> RebarItems<T, TRebar>(string name, string level, double dia, IEnumerable<TRebar> rebars, Func<TRebar, double> length, Func<TRebar, double, CustomTextTagType> sketch)
            where T : BeamRebarItem, new()
        {
            // Bars are grouped by diameter and by length, both rounded to whole millimetres, so
            // lengths closer than about 0.5 mm merge. A positive dia overrides per-bar diameters;
            // otherwise LineRaber.Dia or the DiRebar start diameter is used, else 0. Groups keep
            // the order of their first bar, e.g. name 3a with two groups gives 3a-1 and 3a-2.
            // ToList runs sketch once per group right away, on the group's first bar.
            return rebars.GroupBy(p => new { Dia = Mm(dia > 0 ? dia : (p as LineRaber)?.Dia ?? (p as DiRebar)?.RebarSp.bottomRebarDia ?? 0), Length = Mm(length(p)) })
                .Select((g, i) => new T
                {
                    RebarIdName = $"{name}-{i + 1}",
                    RebarLevel = level,
                    Dia = g.Key.Dia,
                    Count = g.Count(),
                    Length = g.Key.Length,
                    ImageTag = sketch(g.First(), g.Key.Dia)
                }).ToList();
        }

        private static void ReportItems(StringBuilder report, IEnumerable<BeamRebarItem> items)
        {
            report.AppendLine("钢筋明细：编号 级别 直径 根数 单长 总长 重量(kg) 简图标注");
            foreach (BeamRebarItem item in items)
            {
                // Spec, TotalLength and TotalWeight come from the item itself; the sketch's text
                // tags are joined with spaces inside brackets.
                report.AppendLine($"  {item.RebarIdName} {item.RebarLevel} Φ{item.Spec} {item.Count} {item.Length} {item.TotalLength} {item.TotalWeight} [{string.Join(" ", item.ImageTag.TextTags.Select(p => p.Text))}]");
            }
        }

        private static double LineLength(LineRaber rebar)
        {
            // Straight distance between start and end, in feet; no bends are counted.
            return rebar.RaberSp.DistanceTo(rebar.RaberEp);
        }

        /// <summary>
        /// 英尺化为整毫米
        /// </summary>
        private static double Mm(double feet)
        {
            // Math.Round uses banker's rounding by default, so exactly 2.5 mm becomes 2. A length
            // of 1 ft = 304.8 mm becomes 305.
            return Math.Round(feet.FeetToMM());
        }

        #endregion
    }
}
