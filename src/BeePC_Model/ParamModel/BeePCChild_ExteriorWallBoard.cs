using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// Size data for a layered exterior wall board. It holds edge extensions and thicknesses for
    /// the inner insulation and outer leaf layers, plus notch dimensions at the door opening. Every
    /// value starts at 0 until it is set.
    /// </summary>
    public class BeePCChild_ExteriorWallBoard : BeePCChildEnt_Base_HaveID, IBeePCChild_ExteriorWallBoard
    {
        public BeePCChild_ExteriorWallBoard(IBeePCHost host) : base(host)
        {
        }

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.ExteriorWall;

        /// <summary>
        /// 内保温层外部线条左侧长度
        /// </summary>
        public double KeepWarm_OutLeft { get; set; }

        /// <summary>
        /// 内保温层外部线条右侧长度
        /// </summary>
        public double KeepWarm_OutRight { get; set; }

        /// <summary>
        /// 内保温层外部线条上侧长度
        /// </summary>
        public double KeepWarm_OutUp { get; set; }

        /// <summary>
        /// 内保温层外部线条下侧长度
        /// </summary>
        public double KeepWarm_OutDown { get; set; }

        /// <summary>
        /// 内保温层厚度
        /// </summary>
        public double KeepWarm_Thickness { get; set; }

        /// <summary>
        /// 外页岩层外部线条左侧长度
        /// </summary>
        public double Outerleaf_OutLeft { get; set; }

        /// <summary>
        /// 外页岩层外部线条右侧长度
        /// </summary>
        public double Outerleaf_OutRight { get; set; }

        /// <summary>
        /// 外页岩层外部线条上侧长度
        /// </summary>
        public double Outerleaf_OutUp { get; set; }

        /// <summary>
        /// 外页岩层外部线条下侧长度
        /// </summary>
        public double Outerleaf_OutDown { get; set; }

        /// <summary>
        /// 外页岩层厚度
        /// </summary>
        public double Outerleaf_Thickness { get; set; }

        /// <summary>
        /// 墙体门洞左侧开孔尺寸下部长度
        /// </summary>
        public double Qikou_Downa { get; set; }

        /// <summary>
        /// 墙体门洞左侧开孔尺寸下部高度
        /// </summary>
        public double Qikou_Downb { get; set; }

        /// <summary>
        /// 墙体门洞左侧开孔尺寸上部长度
        /// </summary>
        public double Qikou_Upa { get; set; }

        /// <summary>
        /// 墙体门洞左侧开孔尺寸上部高度
        /// </summary>
        public double Qikou_Upb { get; set; }

        /// <summary>
        /// 墙体门洞左侧开孔尺寸上部高度
        /// </summary>
        public double Qikou_HeightUp { get; set; }

        /// <summary>
        /// 墙体门洞左侧开孔尺寸下部高度
        /// </summary>
        public double Qikou_HeightDown { get; set; }

    }
}
