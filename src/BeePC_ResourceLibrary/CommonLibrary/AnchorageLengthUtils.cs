using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 受拉钢筋锚固长度（GB 50010-2010（2015年版）第 8.3 节、第 11.1.7 条，16G101-1 第 57~58 页）。
    /// 长度单位 mm。
    /// lab = α·fy/ft·d，α 光圆 0.16、带肋 0.14；混凝土高于 C60 时 ft 按 C60 取值。
    /// la = ζa·lab，带肋钢筋直径大于 25 时 ζa = 1.10，且 la 不小于 200。
    /// laE = ζaE·la，一、二级抗震 1.15，三级 1.05，四级 1.00。
    /// 与 16G101 表格一致，每一步的 d 倍数均取整。
    /// 钢筋牌号或混凝土等级不识别时抛出 ArgumentException。
    /// </summary>
    public class AnchorageLengthUtils
    {
        /// <summary>
        /// 混凝土轴心抗拉强度设计值 ft（N/mm²），C15~C60
        /// </summary>
        private static readonly Dictionary<int, double> ConcreteFt = new Dictionary<int, double>
        {
            { 15, 0.91 }, { 20, 1.10 }, { 25, 1.27 }, { 30, 1.43 }, { 35, 1.57 }, { 40, 1.71 },
            { 45, 1.80 }, { 50, 1.89 }, { 55, 1.96 }, { 60, 2.04 }
        };

        /// <summary>
        /// 钢筋抗拉强度设计值 fy（N/mm²）与是否光圆钢筋。CRB550 按 JGJ 95 取 fy = 400，外形系数按带肋钢筋。
        /// </summary>
        private static readonly Dictionary<string, Tuple<double, bool>> RebarFy = new Dictionary<string, Tuple<double, bool>>(StringComparer.OrdinalIgnoreCase)
        {
            { "HPB300", Tuple.Create(270.0, true) },
            { "HRB335", Tuple.Create(300.0, false) },
            { "HRBF335", Tuple.Create(300.0, false) },
            { "HRB400", Tuple.Create(360.0, false) },
            { "HRBF400", Tuple.Create(360.0, false) },
            { "RRB400", Tuple.Create(360.0, false) },
            { "HRB500", Tuple.Create(435.0, false) },
            { "HRBF500", Tuple.Create(435.0, false) },
            { "CRB550", Tuple.Create(400.0, false) }
        };

        public static AnchorageLengthUtils Instance { get; } = new AnchorageLengthUtils();

        private AnchorageLengthUtils()
        {
        }

        /// <summary>
        /// 受拉钢筋锚固长度 la
        /// </summary>
        /// <param name="rebarLevel">钢筋牌号，如 HRB400</param>
        /// <param name="concreteStrength">混凝土等级，如 C30 或 “同C30取值”</param>
        /// <param name="diameter">钢筋直径</param>
        public double GetLength_La(string rebarLevel, string concreteStrength, double diameter)
        {
            return Math.Max(GetMultiple_La(rebarLevel, concreteStrength, diameter) * diameter, 200);
        }

        /// <summary>
        /// 抗震锚固长度 laE
        /// </summary>
        /// <param name="anti">抗震等级 1~4，其余按一级</param>
        public double GetLength_LaE(string rebarLevel, string concreteStrength, double diameter, int anti)
        {
            double zetaAE = anti == 3 ? 1.05 : anti == 4 ? 1.00 : 1.15;
            double multiple = Math.Round(GetMultiple_La(rebarLevel, concreteStrength, diameter) * zetaAE, MidpointRounding.AwayFromZero);
            return Math.Max(multiple * diameter, 200);
        }

        /// <summary>
        /// la 的 d 倍数
        /// </summary>
        private double GetMultiple_La(string rebarLevel, string concreteStrength, double diameter)
        {
            Tuple<double, bool> rebar;
            if (rebarLevel == null || !RebarFy.TryGetValue(rebarLevel.Trim(), out rebar))
            {
                throw new ArgumentException("未知的钢筋等级：" + rebarLevel);
            }
            double alpha = rebar.Item2 ? 0.16 : 0.14;
            double lab = Math.Round(alpha * rebar.Item1 / GetFt(concreteStrength), MidpointRounding.AwayFromZero);
            double zetaA = !rebar.Item2 && diameter > 25 ? 1.10 : 1.00;
            return Math.Round(lab * zetaA, MidpointRounding.AwayFromZero);
        }

        private static double GetFt(string concreteStrength)
        {
            Match match = concreteStrength == null ? Match.Empty : Regex.Match(concreteStrength, @"C(\d+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new ArgumentException("未知的混凝土等级：" + concreteStrength);
            }
            int grade = Math.Min(int.Parse(match.Groups[1].Value), 60);
            double ft;
            if (!ConcreteFt.TryGetValue(grade, out ft))
            {
                throw new ArgumentException("未知的混凝土等级：" + concreteStrength);
            }
            return ft;
        }
    }
}
