/*
 * Turns a drop-slab hoop family instance into HoopRebar data: one outer hoop and, depending on the
 * leg count, an inner piece. The constructor reads sizes, vertical position, leg count, closure
 * form and inner offsets from instance parameters. GetHoopRebarData places the outer box, and
 * GetSmallRebar derives the inner one from the same Location and vertical position, so both share
 * one base line.
 */
using BeePC_Model.PCDataModel.Interface;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    /// <summary>
    /// 降板的箍筋
    /// </summary>
    public class FsHoopRebarModel : FSGjDataModel
    {
        /// <summary>
        /// 钩长
        /// </summary>
        public double HookLength
        {
            get; private set;
        }
        /// <summary>
        /// 箍筋高度
        /// </summary>
        public double HoopHeight
        {
            get; private set;
        }

        /// <summary>
        /// 箍筋宽
        /// </summary>
        public double HoopWidth
        {
            get; private set;
        }
        /// <summary>
        /// 箍筋类型:1：135度，2：90度，3：180度
        /// </summary>
        public int HoopType
        {
            get; private set;
        }
        /// <summary>
        /// 肢箍个数
        /// </summary>
        public int ZHoopCount
        {
            get; private set;
        }
        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double Dia
        {
            get; private set;
        }
        /// <summary>
        /// _vpos is how far below Location the bottom of each hoop box is placed.
        /// </summary>
        private double _vpos;
        private double _dwidthToleft;
        private double _dwidhtToRight;
        private double _dljhToLeft;
        public FsHoopRebarModel(FamilyInstance instance) : base(instance)
        {
            HookLength = RevitExpand.ReadParamers(instance, "2肢箍弯勾平直段长度");
            HoopHeight = RevitExpand.ReadParamers(instance, "箍筋高度");
            HoopWidth = RevitExpand.ReadParamers(instance, "箍筋宽度");
            Dia = RevitExpand.ReadParamers(instance, "箍筋直径");
            _vpos = RevitExpand.ReadParamers(instance, "箍筋竖向位置");
            // The leg count read here decides in GetSmallRebar whether an inner piece exists and
            // which kind it is.
            ZHoopCount = RevitExpand.ReadParamersInt(instance, "肢箍数");
            HoopType = RevitExpand.ReadParamersInt(instance, "封闭形式");
            _dwidhtToRight = RevitExpand.ReadParamers(instance, "宽度差右");
            _dwidthToleft = RevitExpand.ReadParamers(instance, "宽度差左");
            _dljhToLeft = RevitExpand.ReadParamers(instance, "水平拉筋位置1");
            
        }
        /// <summary>
        /// 获取普通的箍筋
        /// </summary>
        /// <returns></returns>
        public HoopRebar GetHoopRebarData()
        {
            HoopRebar hoopRebar = new HoopRebar();
            hoopRebar.Dia = Dia;
            hoopRebar.WgLength = HookLength;
            hoopRebar.IsFs = true;
            hoopRebar.Width = HoopWidth;
            hoopRebar.Height = HoopHeight;
            hoopRebar.HoopType = HoopType;
            // The box is centred on Location along VecY. With a width of 0.4, MinPt lies 0.2 back
            // along VecY and _vpos below Location, and MaxPt lies 0.4 further along VecY and
            // Height up.
            hoopRebar.MinPt = Location - Parent.VecY * hoopRebar.Width / 2 - XYZ.BasisZ * _vpos;
            hoopRebar.MaxPt = hoopRebar.MinPt+ Parent.VecY * hoopRebar.Width+ XYZ.BasisZ*hoopRebar.Height; 
            return hoopRebar;
        }

        /// <summary>
        /// 获取小箍筋
        /// </summary>
        /// <returns></returns>
        public HoopRebar GetSmallRebar()
        {
            // Fewer than three legs gives null, so callers must check the result. Counts above
            // four still return a hoop with the outer sizes, but no MinPt or MaxPt is assigned.
            if(ZHoopCount>=3)
            {
                HoopRebar hoopRebar = new HoopRebar();
                hoopRebar.Dia = Dia;
                hoopRebar.WgLength = HookLength;
                hoopRebar.Width = HoopWidth;
                hoopRebar.Height = HoopHeight;
                hoopRebar.IsFs = true;
                hoopRebar.HoopType = HoopType;
                // Three legs become a single vertical leg: width 0 and the HoopDirType.FsDirHoopHD
                // type mark it, and MaxPt sits straight above MinPt.
                if(ZHoopCount==3)
                {
                    hoopRebar.HoopType = (int)HoopDirType.FsDirHoopHD;//是否是肢箍
                    hoopRebar.Width = 0;
                    // The outer hoop width gives the left edge, so this puts the leg
                    // _dljhToLeft along +VecY from that edge.
                    hoopRebar.MinPt = Location - Parent.VecY * (HoopWidth / 2- _dljhToLeft) - XYZ.BasisZ * _vpos;
                    hoopRebar.MaxPt = hoopRebar.MinPt  + XYZ.BasisZ * hoopRebar.Height;
                }else if (ZHoopCount == 4)
                {
                    // Four legs give an inner hoop narrowed by both side offsets yet still centred
                    // on Location. For example, 0.4 minus 0.05 and 0.05 gives 0.3, so MinPt is
                    // 0.15 back along VecY.
                    hoopRebar.Width = HoopWidth-_dwidthToleft- _dwidhtToRight;
                    hoopRebar.MinPt = Location - Parent.VecY * (hoopRebar.Width / 2)-XYZ.BasisZ*_vpos;
                    hoopRebar.MaxPt = hoopRebar.MinPt + Parent.VecY * hoopRebar.Width + XYZ.BasisZ * hoopRebar.Height;
                }
                return hoopRebar;
            }
            return null;
        }
    }
}
