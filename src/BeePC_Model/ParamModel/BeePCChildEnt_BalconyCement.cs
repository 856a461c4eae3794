using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// Plain settings holder that does not derive from the ID base class, so it only carries the
    /// host and the enum value required by its interface.
    /// </summary>
    public class BeePCChildEnt_BalconyCement : IBeePCChild_BalconyCement
    {

        private IBeePCHost _beePcHost;

        public BeePCChildEnt_BalconyCement(IBeePCHost host)
        {
            _beePcHost = host;
        }

        /// <summary>
        /// 阳台水泥板范围
        /// </summary>
        public BeePCCube Cube { get; set; }

        /// <summary>
        /// 阳台宽度
        /// </summary>
        public double BalconyWidth { get; set; }

        /// <summary>
        /// 阳台长度
        /// </summary>
        public double BalconyLength { get; set; }

        /// <summary>
        /// 阳台类型
        /// </summary>
        public int BalconyType { get; set; }

        /// <summary>
        /// 反边类型
        /// </summary>
        public int FlangingType { get; set; }

        /// <summary>
        /// 桁架排数
        /// </summary>
        public double TrussRows { get; set; }

        /// <summary>
        /// 混凝土板厚
        /// </summary>
        public double BalconyThickness { get; set; }

        /// <summary>
        /// 现浇板厚
        /// </summary>
        public double PouringThickness { get; set; }

        /// <summary>
        /// 阳台左侧Q1上
        /// </summary>
        public double LeftQ1_Up { get; set; }

        /// <summary>
        /// 阳台左侧Q1下
        /// </summary>
        public double LeftQ1_Down { get; set; }

        /// <summary>
        /// 阳台右侧Q1上
        /// </summary>
        public double RightQ1_Up { get; set; }

        /// <summary>
        /// 阳台右侧Q1下
        /// </summary>
        public double RightQ1_Down { get; set; }

        /// <summary>
        /// 过梁上部通长筋大小
        /// </summary>
        public double Q2 { get; set; }

        /// <summary>
        /// 过梁下部通长筋大小
        /// </summary>
        public double Q3 { get; set; }

        /// <summary>
        /// 迎水面第一道封边筋
        /// </summary>
        public double Q5 { get; set; }

        /// <summary>
        /// 迎水面第二道封边筋
        /// </summary>
        public double Q6 { get; set; }

        /// <summary>
        /// 过梁上部左侧封头筋
        /// </summary>
        public double TopEdgebandingLeft { get; set; }

        /// <summary>
        /// 过梁上部右侧封头筋
        /// </summary>
        public double TopEdgebandingRight { get; set; }

        /// <summary>
        /// 过梁下部左侧封头筋
        /// </summary>
        public double BottomEdgebandingLeft { get; set; }

        /// <summary>
        /// 过梁下部右侧封头筋
        /// </summary>
        public double BottomEdgebandingRight { get; set; }

        /// <summary>
        /// 反边筋宽度
        /// </summary>
        public double EdgebandingWidth { get; set; }

        /// <summary>
        /// 左侧反边筋宽度
        /// </summary>
        public double EdgebandingWidthLeft { get; set; }

        /// <summary>
        /// 右侧反边筋宽度
        /// </summary>
        public double EdgebandingWidthRight { get; set; }

        /// <summary>
        /// 反边筋高度
        /// </summary>
        public double EdgebandingHeight { get; set; }

        /// <summary>
        /// 左侧结构梁高
        /// </summary>
        public double LeftBeamHeight { get; set; }

        /// <summary>
        /// 右侧结构梁高
        /// </summary>
        public double RightBeamHeight { get; set; }

        /// <summary>
        /// 梁高
        /// </summary>
        public double BeamHeight { get; set; }

        /// <summary>
        /// 梁宽
        /// </summary>
        public double BeamWidth { get; set; }

        /// <summary>
        /// 左侧梁边到模型边值
        /// </summary>
        public double FloorEdgeLeft { get; set; }

        /// <summary>
        /// 右侧梁边到模型边值
        /// </summary>
        public double FloorEdgeRight { get; set; }


        #region IBeePCChild_BalconyCement 成员

        /// <summary>
        /// Reports BalconyFloor, the same mode as the front outline class.
        /// </summary>
        public BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.BalconyFloor;
        public IBeePCHost BeePCHost => _beePcHost;

        #endregion
    }
}
