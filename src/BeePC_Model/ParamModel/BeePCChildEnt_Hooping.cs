using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 箍筋：Min 到 Max 的矩形，两端 135° 弯钩
    /// </summary>
    public class BeePCChildEnt_Hooping : BeePCChildEnt_Base_HaveID, IBeePCChild_Hooping
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Hooping;

        public XYZ Min { get; private set; }

        public XYZ Max { get; private set; }

        public double Diameter { get; private set; }

        public double EndLength { get; private set; }

        /// <summary>
        /// 弯曲度数
        /// </summary>
        public double Angle { get; private set; } = 135;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="host">所属主体</param>
        /// <param name="min">最小点</param>
        /// <param name="max">最大点</param>
        /// <param name="diameter">直径</param>
        /// <param name="endLength">弯钩平直段长度</param>
        public BeePCChildEnt_Hooping(IBeePCHost host, XYZ min, XYZ max, double diameter, double endLength) : base(host)
        {
            Min = min;
            Max = max;
            Diameter = diameter;
            EndLength = endLength;
        }
    }
}
