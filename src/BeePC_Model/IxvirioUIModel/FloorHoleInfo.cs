using Autodesk.Revit.DB;

using BeePC_BaseModel.Enum;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 洞口信息
    /// </summary>
    public class FloorHoleInfo
    {
        #region 属性

        /// <summary>
        /// 洞口长
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// 洞口宽
        /// </summary>
        public double Width { get; set; }
        /// <summary>
        /// 洞口配筋放大属性-第一筋
        /// </summary>
        public double? OutRebarLengthOfFst { get; set; }

        /// <summary>
        /// 洞口配筋放大属性-第二筋
        /// </summary>
        public double? OutRebarLengthOfSed { get; set; }

        /// <summary>
        /// 洞口钢筋处理方式 true:自定义 false:按规则
        /// </summary>
        public bool IsOutRebarCustom { get; set; }

        /// <summary>
        /// 洞口加强筋布置方向
        /// </summary>
        public DirectionType DirectionType { get; set; }
        #endregion
    }
}
