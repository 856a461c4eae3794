using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_Model.RevitUICommand;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace BeePC.Tests
{
    /// <summary>
    /// 启动：Revit 对选中的构件运行加载项的命令（IExternalCommand.Execute），对话框内容写到标准输出；
    /// 文档为 examples/RevitHost/sample.json（梁 1001、柱 2001、墙 3001、楼梯 4001、外墙 5001、阳台板 6001）
    /// </summary>
    public class CommandTests
    {
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.json");

        /// <summary>
        /// Runs against the sample document. Any ids given become the selection.
        /// </summary>
        private static Result Run(IExternalCommand command, out string shown, params int[] ids)
        {
            return Run(command, out shown, Sample, ids);
        }

        private static Result Run(IExternalCommand command, out string shown, string file, params int[] ids)
        {
            // Each run gets a new host, so no open document or selection carries over from an
            // earlier run.
            UIApplication uiApp = new UIApplication(new Application());
            UIDocument uiDoc = uiApp.OpenAndActivateDocument(file);
            // SetElementIds drops repeated ids. Passing no ids leaves the selection empty, which
            // the cancelled-command test relies on.
            uiDoc.Selection.SetElementIds(ids.Select(p => new ElementId(p)).ToList());
            // Console.Out is process-wide. The previous writer is kept here and put back in
            // finally, even when Execute throws, and the captured text is read after that.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                string message = "";
                // The message and the empty element set are never inspected afterwards. Only the
                // result and the printed text are checked.
                return command.Execute(new ExternalCommandData { Application = uiApp }, ref message, new ElementSet());
            }
            finally
            {
                Console.SetOut(console);
                shown = output.ToString();
            }
        }

        [Fact]
        public void ComponentData_OfTheBeam_GivesSizeAttachedPartsAndRebarRows()
        {
            Assert.Equal(Result.Succeeded, Run(new PCComponentDataCommand(), out string shown, 1001));

            Assert.Contains("叠合梁 KL-6000/3060(47)-J01 (Id 1001)", shown);
            Assert.Contains("长×宽×高 6000×300×470 mm，体积 0.842 m³，重量 2.105 t，标高 标高 1", shown);
            Assert.Contains("附属构件 2 个", shown);
            Assert.Contains("箍筋 58 个 HRB400 Φ8，拉筋 HPB300 Φ6", shown);
            // 3 bars × 6570 mm = 19710 mm total length. For the 腰筋 row below, 2 × 6330 = 12660.
            Assert.Contains("底筋-1 HRB400 Φ20 3 6570 19710 48.64 [正视 5970 300 5970 300]", shown);
            Assert.Contains("腰筋-1 HRB400 Φ12 2 6330 12660 11.25", shown);

            // 底筋直径不一（01钢筋直径 25 mm，其余 20 mm）时每行带它自己钢筋的直径与重量
            string mixed = Path.Combine(Path.GetTempPath(), "sample_mixed_diameter.json");
            // Changes the 01 bar diameter in the JSON from the feet value of 20 mm (20 / 304.8) to
            // that of 25 mm (25 / 304.8). If the search text stops matching, the copy is left
            // unchanged and the mixed-diameter asserts fail.
            File.WriteAllText(mixed, File.ReadAllText(Sample).Replace("\"01钢筋直径\", \"Value\": 0.06561679790026247", "\"01钢筋直径\", \"Value\": 0.08202099737532809"));
            Assert.Equal(Result.Succeeded, Run(new PCComponentDataCommand(), out shown, mixed, 1001));
            // The three 底筋 now split into one row per diameter: 2 × 6570 = 13140 and 1 × 6570 =
            // 6570. The Φ20 weight of 32.43 is two thirds of the earlier 48.64.
            Assert.Contains("底筋-1 HRB400 Φ20 2 6570 13140 32.43", shown);
            Assert.Contains("底筋-2 HRB400 Φ25 1 6570 6570 25.34", shown);
        }

        /// <summary>
        /// 墙上的附属构件按族名取数据类（线盒、圆形洞口、配管）；外墙板的尺寸与体积
        /// </summary>
        [Fact]
        public void ComponentData_OfTheWall_TakesTheFittingClassByFamilyName()
        {
            Assert.Equal(Result.Succeeded, Run(new PCComponentDataCommand(), out string shown, 3001));

            Assert.Contains("附属构件 3 个", shown);
            Assert.Contains("（FsXHModel）", shown);
            Assert.Contains("圆形洞口（FsHoleCircle）", shown);
            Assert.Contains("配管（FSWallPgModel）", shown);
            Assert.Contains("3a-2 HRB400 Φ16 7 3000 21000 33.17 [3000]", shown);
            // 3.0 × 0.2 × 2.75 m = 1.65 m³. Here and for the beam, the expected weight is 2.5
            // times the volume (0.842 → 2.105, 1.65 → 4.125).
            Assert.Equal(Result.Succeeded, Run(new PCComponentDataCommand(), out shown, 5001));
            Assert.Contains("长×宽×高 3000×200×2750 mm，体积 1.65 m³，重量 4.125 t", shown);
        }

        [Fact]
        public void AttachedComponents_OfTheBeam_AreListedInSubComponentMm()
        {
            Assert.Equal(Result.Succeeded, Run(new PCAttachedComponentCommand(), out string shown, 1001));

            Assert.Contains("附属构件 1 个", shown);
            Assert.Contains("预埋管道套管 DN100 (2000, 0, -430)", shown);
            Assert.Equal(Result.Succeeded, Run(new PCAttachedComponentCommand(), out shown, 6001));
            Assert.Contains("阳台板 YTB-D-1224-04 (Id 6001)", shown);
        }

        /// <summary>
        /// 只切换选中的各类构件（梁、外墙属墙类；阳台板不属任何一类）的钢筋显示，并逐类报告
        /// </summary>
        [Fact]
        public void RebarVisible_TogglesTheSelectedKindsAndReportsThem()
        {
            Assert.Equal(Result.Succeeded, Run(new PCRebarVisibleCommand(), out string shown, 1001, 5001, 6001));

            // Splitting on both '\r' and '\n' with empty entries removed makes the check
            // independent of newline style. The exact array means the balcony slab adds no line
            // and the beam line comes before the wall line.
            Assert.Equal(new[] { "钢筋显示", "梁钢筋隐藏", "墙钢筋隐藏" }, shown.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// 没有选中预制构件（空选择、只选了附属构件）时提示并取消
        /// </summary>
        [Fact]
        public void Commands_WithoutAPrecastComponentSelected_AreCancelled()
        {
            // An empty selection and a selection holding only an attached component both give
            // Cancelled and print the same prompt.
            Assert.Equal(Result.Cancelled, Run(new PCComponentDataCommand(), out string shown));
            Assert.Contains("请先选择一个预制构件", shown);
            Assert.Equal(Result.Cancelled, Run(new PCRebarVisibleCommand(), out shown, 1002));
            Assert.Contains("请先选择一个预制构件", shown);
        }
    }
}
