using Autodesk.Revit.DB;

namespace BeePC_BaseModel
{
    /// <summary>
    /// 构件在族坐标中的包围盒（毫米）：六个边界值都相对于族原点，
    /// Positive/Negative 为盒子之外还要伸出的长度（如现浇层、外叶板、伸出钢筋）
    /// </summary>
    public class BeePCCube
    {
        public BeePCCube(double xLength_Start, double yLength_Start, double zLength_Start, double xLength_End, double yLength_End, double zLength_End)
        {
            XLength_Start = xLength_Start;
            YLength_Start = yLength_Start;
            ZLength_Start = zLength_Start;
            XLength_End = xLength_End;
            YLength_End = yLength_End;
            ZLength_End = zLength_End;
        }

        /// <summary>
        /// 定位点：族原点，六个边界值都从这里量起
        /// </summary>
        public XYZ Location { get; } = XYZ.Zero;

        /// <summary>
        /// X方向起点
        /// </summary>
        public double XLength_Start { get; }

        /// <summary>
        /// Y方向起点
        /// </summary>
        public double YLength_Start { get; }

        /// <summary>
        /// Z方向起点
        /// </summary>
        public double ZLength_Start { get; }

        /// <summary>
        /// X方向终点
        /// </summary>
        public double XLength_End { get; }

        /// <summary>
        /// Y方向终点
        /// </summary>
        public double YLength_End { get; }

        /// <summary>
        /// Z方向终点
        /// </summary>
        public double ZLength_End { get; }

        /// <summary>
        /// X负方向伸出长度
        /// </summary>
        public double XNegative { get; set; }

        /// <summary>
        /// X正方向伸出长度
        /// </summary>
        public double XPositive { get; set; }

        /// <summary>
        /// Y负方向伸出长度
        /// </summary>
        public double YNegative { get; set; }

        /// <summary>
        /// Y正方向伸出长度
        /// </summary>
        public double YPositive { get; set; }

        /// <summary>
        /// Z负方向伸出长度
        /// </summary>
        public double ZNegative { get; set; }

        /// <summary>
        /// Z正方向伸出长度
        /// </summary>
        public double ZPositive { get; set; }
    }
}
