/*
 * Represents one row of a beam rebar schedule. Callers set the identity, grade, diameter, count
 * and single-bar length. The getters derive the display spec, the rounded total length, the weight
 * and a tag group holding the grade letter, count and diameter. Each derived value is recomputed
 * on every read, so it follows any later change to Dia, Count or Length.
 */
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.DetailTable;
using BeePC_BaseModel.CommonModel;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BeamRebarItem
    {
        /// <summary>
        /// Id以及名称
        /// </summary>
        public string RebarIdName
        { get; set; }

        /// <summary>
        /// 钢筋级别
        /// </summary>
        public string RebarLevel
        { get; set; }

        /// <summary>
        /// 钢筋规格
        /// </summary>
        public string Spec
        {
            get
            {
                // Rounds to one decimal with midpoints away from zero, so 12.25 gives "12.3" and
                // 12.0 gives "12".
                return Math.Round(Dia, 1, MidpointRounding.AwayFromZero).ToString();
            }
        }

        /// <summary>
        /// 直径
        /// </summary>
        public double Dia
        { get; set; }

        /// <summary>
        /// 钢筋标记
        /// </summary>
        public CustomTextTagType ImageTag
        { get; set; }

        /// <summary>
        /// 根数
        /// </summary>
        public int Count
        { get; set; }

        /// <summary>
        /// Backing field; the setter stores the value as given, with no check.
        /// </summary>
        private double _length;
        /// <summary>
        /// 单筋长
        /// </summary>
        public double Length
        {
            get
            {
                return _length;
            }
            set
            {
                _length = value;

            }
        }

        /// <summary>
        /// 总长
        /// </summary>
        public double TotalLength
        {
            get
            {
                // Rounds to a whole number with midpoints away from zero; for example, Length
                // 1234.5 and Count 3 give 3703.5, which becomes 3704. A Count of 0 gives 0.
                return Math.Round(_length * Count, MidpointRounding.AwayFromZero);
            }

        }

        /// <summary>
        /// 单根长度对应的行高
        /// </summary>
        public double RowHeight
        { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public double TotalWeight
        {
            get
            {
                // Uses 0.00617·d², the steel weight in kg/m for d in mm, on the already rounded
                // TotalLength divided by 1000. For example, 3704 and Dia 12 give 3.29093, which
                // becomes 3.29. This rounding uses the default midpoint rule, not AwayFromZero.
                return Math.Round(TotalLength * 0.00617 * Dia * Dia / 1000, 2);
            }
        }

        /// <summary>
        /// 钢筋规格标记
        /// </summary>
        public CustomTextTagType RebarSpec
        {
            get
            {
                // A new group is built on each read, so edits to the returned object are not kept.
                CustomTextTagType tags = new CustomTextTagType();
                // 钢筋标记字母
                TextTag tag = new TextTag(RevitGlobalUtils.RebarLevelChar(RebarLevel), TextInsertPtMode.RightUp, XYZ.Zero, FontSize.TW35);
                tags.AddTag(tag);

                // 钢筋根数
                tag = new TextTag(Count.ToString(), TextInsertPtMode.RightCenter, XYZ.Zero - XYZ.BasisX * 
                    RoutineMathod.MMToFeet(1), FontSize.TH30);
                tags.AddTag(tag);

                // 钢筋直径
                tag = new TextTag(Spec, TextInsertPtMode.LeftDown, XYZ.Zero + XYZ.BasisX * 
                    RoutineMathod.MMToFeet(1), FontSize.TH30);
                tags.AddTag(tag);
                return tags;
            }
        }
    }

    /// <summary>
    /// 楼梯分析基础数据
    /// </summary>
    public class StairBaseInfo : BeamBaseInfo
    {

    }
}
