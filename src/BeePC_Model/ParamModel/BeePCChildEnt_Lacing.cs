using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 拉筋：XYZ1 到 XYZ2 的直段，两端 135° 弯钩
    /// </summary>
    public class BeePCChildEnt_Lacing : BeePCChildEnt_Base_HaveID, IBeePCChild_Lacing
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Lacing;

        public XYZ XYZ1 { get; private set; }

        public XYZ XYZ2 { get; private set; }

        public double Diameter { get; private set; }

        /// <summary>
        /// 弯曲度数
        /// </summary>
        public double Angle { get; private set; } = 135;

        /// <summary>
        /// 弯钩平直段长度
        /// </summary>
        public double EndLength { get; private set; }

        /// <summary>
        /// 弯钩朝向：1 拉筋在所拉钢筋的 X 正向一侧（弯钩朝 X 负向），0 在 X 负向一侧
        /// </summary>
        public int Direction { get; private set; }

        /// <summary>
        /// 1 横向放置（两端同高），0 竖向放置
        /// </summary>
        public int IsHorizontal => Math.Abs(XYZ1.Z - XYZ2.Z) < 0.00328 ? 1 : 0;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="host">所属主体</param>
        /// <param name="xyz1">起点</param>
        /// <param name="xyz2">终点</param>
        /// <param name="diameter">直径</param>
        /// <param name="endLength">弯钩平直段长度</param>
        /// <param name="isRight">拉筋在所拉钢筋的 X 正向一侧</param>
        public BeePCChildEnt_Lacing(IBeePCHost host, XYZ xyz1, XYZ xyz2, double diameter, double endLength, bool isRight = false)
            : this(host, xyz1, xyz2, diameter, endLength, isRight ? 1 : 0)
        {
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="host">所属主体</param>
        /// <param name="xyz1">起点</param>
        /// <param name="xyz2">终点</param>
        /// <param name="diameter">直径</param>
        /// <param name="endLength">弯钩平直段长度</param>
        /// <param name="direction">弯钩朝向，见 Direction</param>
        public BeePCChildEnt_Lacing(IBeePCHost host, XYZ xyz1, XYZ xyz2, double diameter, double endLength, int direction) : base(host)
        {
            XYZ1 = xyz1;
            XYZ2 = xyz2;
            Diameter = diameter;
            EndLength = endLength;
            Direction = direction;
        }
    }
}
