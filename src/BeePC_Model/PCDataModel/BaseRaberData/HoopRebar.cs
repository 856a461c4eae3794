using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace BeePC_Model.PCDataModel.BaseRaberData
{
    /// <summary>
    /// 箍筋：对角点、宽高、直径、弯钩与开口形式（长度为内部单位）
    /// </summary>
    public class HoopRebar
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 最小点
        /// </summary>
        public XYZ MinPt { get; set; }

        /// <summary>
        /// 最大点
        /// </summary>
        public XYZ MaxPt { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        /// <summary>
        /// 直径
        /// </summary>
        public double Dia { get; set; }

        /// <summary>
        /// 弯钩平直段长度
        /// </summary>
        public double WgLength { get; set; }

        /// <summary>
        /// 转弯半径
        /// </summary>
        public double Radtrun { get; set; }

        /// <summary>
        /// 箍筋形式（封闭形式，或 HoopDirType 的值）
        /// </summary>
        public int HoopType { get; set; }

        /// <summary>
        /// 开口方向（按位：1 最小端，2 最大端）
        /// </summary>
        public int Opendir { get; set; }

        /// <summary>
        /// 最小端的箍筋形式
        /// </summary>
        public int MinHoopType { get; set; }

        /// <summary>
        /// 最大端的箍筋形式
        /// </summary>
        public int MaxHoopType { get; set; }

        /// <summary>
        /// 肢数
        /// </summary>
        public int RebarFb { get; set; }

        /// <summary>
        /// 是否附属（附加）箍筋
        /// </summary>
        public bool IsFs { get; set; }

        /// <summary>
        /// 箍筋内的纵筋中心点
        /// </summary>
        public List<XYZ> CenterRebarPt { get; set; }
    }
}
