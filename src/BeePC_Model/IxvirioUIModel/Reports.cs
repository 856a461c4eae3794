/*
 * Defines the shared pieces of the statistics reports. ReportBaseData is the row base class, and
 * each report row type overrides its integer indexer to turn columns into text. ColumnData
 * describes a WPF grid column, and StatisticsReportData<T> bundles a report name, columns, rows
 * and remarks while remembering a sort direction per column name. WallRebarInfo carries the widths
 * and pattern type of a wall rebar drawing.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// Base for the report row classes that derive from it. It stores identity, Revit element ids,
    /// level, per-piece and total quantities, and its indexer returns an empty string until a
    /// subclass overrides it.
    /// </summary>
    public class ReportBaseData
    {
        //ID
        public int Id { get; set; }

        //Revit元素ID
        public List<ElementId> ElementIds { get; set; } = new List<ElementId>();

        //层id
        public int LevelId { get; set; }

        //标准层个数
        public int LevelCount { get; set; }

        //层名
        public string LevelName { get; set; }

        //编号
        public string Code { get; set; }

        //预制构件编码
        public string PCCode { get; set; }

        //预制构件名称
        public string PCName { get; set; }

        //预制构件3D图片
        public string PC3DImagePath { get; set; }

        //单层构件数量
        public int PCCountOfLevel { get; set; }

        //单个构件面积
        public double AreaOfSinglePC { get; set; }

        //单个构件的钢筋量
        public double RebarWeightOfSinglePC { get; set; }

        //单个构件的桁架量
        public double TrussWeightOfSinglePC { get; set; }

        //单个构件的总量
        public double WeightOfSinglePC { get; set; }

        //构件总数
        public int TotalCount { get; set; }

        //构件总面积
        public double TotalArea { get; set; }

        //构件钢筋总含量
        public double TotalRebarWeigth { get; set; }

        //构件桁架总含量
        public double TotalTrussWeight { get; set; }

        //构件总重量
        public double TotalPCWeigth { get; set; }

        /// <summary>
        /// The indexer is virtual so that code holding a row as ReportBaseData still gets the
        /// subclass's column text.
        /// </summary>
        public virtual string this[int index]
        {
            get
            {
                return "";
            }
        }
    }

    /// <summary>
    /// 列数据
    /// </summary>
    public class ColumnData
    {
        /// <summary>
        /// Leaves every property at its default, so Backgroud is null and RowSpan and ColumnSpan
        /// are 0.
        /// </summary>
        public ColumnData()
        {
        }

        /// <summary>
        /// Builds a header cell whose width is a star share of the available space; 2 beside two
        /// columns of 1 takes half the width. The background is the fixed colour #92D050, the cell
        /// spans two rows from row 0 and cannot be edited. ColumnIndex and ColumnSpan stay 0.
        /// </summary>
        public ColumnData(string name, string bindProperty, double widthStar)
        {
            ColumnName = name;
            BindProperty = bindProperty;
            Width = new GridLength(widthStar, GridUnitType.Star);
            Backgroud = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#92D050"));
            RowSpan = 2;
            RowIndex = 0;
            CanEdit = false;
        }

        /// <summary>
        /// 列表名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 列背景色
        /// </summary>
        public Brush Backgroud { get; set; }

        /// <summary>
        /// 列宽
        /// </summary>
        public GridLength Width { get; set; }

        /// <summary>
        /// 行
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 列
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// 行合并
        /// </summary>
        public int RowSpan { get; set; }

        /// <summary>
        /// 列合并
        /// </summary>
        public int ColumnSpan { get; set; }

        /// <summary>
        /// 绑定的属性
        /// </summary>
        public string BindProperty { get; set; }

        /// <summary>
        /// 是否可以编辑
        /// </summary>
        public bool CanEdit { get; set; }
    }

    /// <summary>
    /// Report container whose rows must derive from ReportBaseData, and which also remembers per
    /// column name whether sorting is ascending.
    /// </summary>
    public class StatisticsReportData<T> where T : ReportBaseData
    {
        /// <summary>
        /// 报表名
        /// </summary>
        public string ReportName { get; set; }

        /// <summary>
        /// 列配置
        /// </summary>
        public List<ColumnData> ColumnsDatas { get; set; }

        /// <summary>
        /// 内容行
        /// </summary>
        public List<T> Contents { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public List<string> Remark { get; set; }

        /// <summary>
        /// Keyed by ColumnName rather than index, so columns sharing a name share one sort
        /// direction.
        /// </summary>
        Dictionary<string, bool> PropertySortDic = new Dictionary<string, bool>();
        /// <summary>
        /// Returns the stored direction for the column at columnIndex. The first time a name is
        /// seen, it records and returns true, meaning ascending. With ColumnsDatas null it returns
        /// true and stores nothing, and an index outside the list throws from the List indexer.
        /// </summary>
        public bool GetPropertySort(int columnIndex)
        {
            if (ColumnsDatas != null && PropertySortDic != null)
            {
                if (PropertySortDic.ContainsKey(ColumnsDatas[columnIndex].ColumnName))
                {
                    return PropertySortDic[ColumnsDatas[columnIndex].ColumnName];
                }
                else
                {
                    PropertySortDic.Add(ColumnsDatas[columnIndex].ColumnName, true);
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Stores isAsc under the column's name, adding or overwriting. When ColumnsDatas is null
        /// nothing is stored, so a later GetPropertySort still returns true.
        /// </summary>
        public void SetPropertySort(int columnIndex, bool isAsc)
        {
            if (ColumnsDatas != null && PropertySortDic != null)
            {
                if (PropertySortDic.ContainsKey(ColumnsDatas[columnIndex].ColumnName))
                {
                    PropertySortDic[ColumnsDatas[columnIndex].ColumnName] = isAsc;
                }
                else
                {
                    PropertySortDic.Add(ColumnsDatas[columnIndex].ColumnName, isAsc);
                }
            }
        }

        //重量排序false是倒序
        public bool IsWeightAsc { get; set; }
    }

    /// <summary>
    /// Holds the six width segments of a wall rebar drawing, from left edge to right edge, plus its
    /// pattern type. The class neither checks nor sums them.
    /// </summary>
    public class WallRebarInfo
    {
        /// <summary>
        /// 墙体族名
        /// </summary>
        public string WallFamilyName { get; set; }

        /// <summary>
        /// 预制墙体符号名
        /// </summary>
        public string WallSymbolName { get; set; }

        /// <summary>
        /// 左边缘边距
        /// </summary>
        public double LeftWidth { get; set; }

        /// <summary>
        /// 左侧内部边距
        /// </summary>
        public double LeftInsideWidth { get; set; }

        /// <summary>
        /// 圆弧宽度
        /// </summary>
        public double LeftArcWidth { get; set; }

        /// <summary>
        /// 中间区域宽度
        /// </summary>
        public double CurWidth { get; set; }

        /// <summary>
        /// 右侧内部边距
        /// </summary>
        public double RightInsideWidth { get; set; }

        /// <summary>
        /// 右边缘边距
        /// </summary>
        public double RightWidth { get; set; }

        /// <summary>
        /// 墙体钢筋图样类型
        /// </summary>

        public WallRebarType RebarType { get; set; }
    }
}
