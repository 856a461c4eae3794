/*
 * Turns a balcony hoop-bar family instance into two HoopRebar boxes, an upper one and a lower one.
 * The constructor reads sizes from instance parameters and a group id from schema data.
 * GetUpHoopRebar and GetDownHoopRebar each widen the stored sizes by 2.5 bar diameters on each
 * side. They then call HoopPosMode to decide whether the box spans the parent's VecX or VecY.
 * Parent must be a BalconyDataModel, since HoopPosMode casts it.
 */
using BeePC_Model.PCDataModel.Interface;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class BalconyFsHoopRebarModel : FSGjDataModel
    {

        #region ==变量声明==
        private double _dhoopWidth;//箍筋宽度
        private double _duphoopHeight;//上箍筋高
        private double _ddownhoopHeight;//下箍筋高
        private double _dupHookLength;//上弯钩长度
        private double _ddownHookLength;//下弯钩长度
        private double _ddia;//箍筋直径
        private double _ddis;//保护层位置
        //考虑筋的方向与构件X还是Y方向
        private XYZ _mhandDir;//手性方向
        private int _groupid;//箍筋分组Id
        #endregion

        #region ==属性块==
        public int Groupid { get => _groupid;}
        public double Ddia { get => _ddia;}

        #endregion

        #region ==构造函数块==
        /// <summary>
        /// Classifies the hoop layout from the instance's hand direction. If it is parallel to the
        /// parent's VecY in either sense (within 0.001), the result is FY. Otherwise the bounding
        /// box points TLDPt and TRDPt decide: Location farther from TLDPt than from TRDPt gives
        /// FXFacFY, and a tie or a nearer TLDPt gives FX. The value is recomputed on every call, so
        /// it follows any change in Location or the parent.
        /// </summary>
        public int HoopPosMode()
        {
            BalconyDataModel bdata = (BalconyDataModel) this.Parent;
            if (_mhandDir.IsAlmostEqualTo(bdata.VecY, 0.001) || _mhandDir.IsAlmostEqualTo(-bdata.VecY, 0.001))
            {
                return (int)BalconyHoopPositonModle.FY;
            }
            else
            {
                double TLlen = this.Location.DistanceTo(bdata.BoundBox.TLDPt);
                double TRlen = this.Location.DistanceTo(bdata.BoundBox.TRDPt);
                if(TLlen>TRlen)
                {
                    return (int)BalconyHoopPositonModle.FXFacFY;
                }
                else
                {
                    return (int)BalconyHoopPositonModle.FX;
                }
            }
        }
        public BalconyFsHoopRebarModel(FamilyInstance instance) : base(instance)
        {
            _mhandDir = instance.HandOrientation;
            _dhoopWidth = RevitExpand.ReadParamers(instance, "箍筋宽度");
            _duphoopHeight = RevitExpand.ReadParamers(instance, "上箍筋高度");
            _ddownhoopHeight = RevitExpand.ReadParamers(instance, "下箍筋高度");
            _dupHookLength = RevitExpand.ReadParamers(instance, "上弯钩长度");
            _ddownHookLength = RevitExpand.ReadParamers(instance, "下弯钩长度");
            _ddia = RevitExpand.ReadParamers(instance, "箍筋直径");
            _ddis = RevitExpand.ReadParamers(instance, "箍筋位置");
            // int.Parse throws if the schema value is missing or not an integer, so construction
            // fails for an instance without a valid HoopingId.
            _groupid = int.Parse(RevitExpand.ReadSchemaPFromElement(instance, "HoopingId"));
        }

        #endregion
        #region ==函数块==
        /// <summary>
        /// 获取阳台的上面的箍筋
        /// </summary>
        /// <returns></returns>
        public HoopRebar GetUpHoopRebar()
        {
            // Example: a diameter of 0.02 gives 0.05 here, so Width becomes the stored width plus
            // 0.1 and Height the stored upper height plus 0.1.
            double hprotecdis = _ddia*2.5;
            HoopRebar hoopRebar = new HoopRebar();
            hoopRebar.Dia = _ddia;
            hoopRebar.Width = _dhoopWidth+hprotecdis*2;
            hoopRebar.Height = _duphoopHeight + hprotecdis*2;
            hoopRebar.WgLength = _dupHookLength;
            hoopRebar.HoopType = (int)HoopDirType.UpHoop;
            int hoopPosMode = HoopPosMode();
            // The box starts one margin below Location and its Height reaches the stored upper
            // height plus one margin above it, so the upper hoop sits mostly above Location.
            hoopRebar.MinPt = Location - XYZ.BasisZ * hprotecdis;
            // FX and FXFacFY share a layout: they offset along VecY by the position value and span
            // VecX. FY instead offsets back along VecX and spans VecY.
            if (hoopPosMode==(int)BalconyHoopPositonModle.FX|| hoopPosMode == (int)BalconyHoopPositonModle.FXFacFY)
            {
                hoopRebar.MinPt = hoopRebar.MinPt + Parent.VecY*_ddis;
                hoopRebar.MaxPt = hoopRebar.MinPt+ Parent.VecX*hoopRebar.Width+XYZ.BasisZ* hoopRebar.Height;
            }
            else
            {
                hoopRebar.MinPt = hoopRebar.MinPt - Parent.VecX*_ddis;
                hoopRebar.MaxPt =hoopRebar.MinPt+ Parent.VecY* hoopRebar.Width + XYZ.BasisZ * hoopRebar.Height;
            }
            return hoopRebar;
        }
        /// <summary>
        /// 获取阳台下面的箍筋
        /// </summary>
        /// <returns></returns>
        public HoopRebar GetDownHoopRebar()
        {
            double hprotecdis = _ddia * 2.5;
            HoopRebar hoopRebar = new HoopRebar();
            hoopRebar.Dia = _ddia;
            hoopRebar.Width = _dhoopWidth+ hprotecdis * 2;
            hoopRebar.Height = _ddownhoopHeight+hprotecdis*2;
            hoopRebar.WgLength = _ddownHookLength;
            hoopRebar.HoopType = (int)HoopDirType.DownHoop;
            int hoopPosMode = HoopPosMode();
            // The bottom is placed so the top ends one margin above Location. With a margin of
            // 0.05 and a stored lower height of 0.3, Height is 0.4, MinPt is 0.35 below Location
            // and MaxPt is 0.05 above it.
            hoopRebar.MinPt = Location - XYZ.BasisZ * (hoopRebar.Height- hprotecdis);
            if (hoopPosMode == (int)BalconyHoopPositonModle.FX|| hoopPosMode == (int)BalconyHoopPositonModle.FXFacFY)
            {
                hoopRebar.MinPt = hoopRebar.MinPt + Parent.VecY * _ddis;
                hoopRebar.MaxPt = hoopRebar.MinPt + Parent.VecX * hoopRebar.Width + XYZ.BasisZ * hoopRebar.Height;
            }
            else
            {
                hoopRebar.MinPt = hoopRebar.MinPt - Parent.VecX * _ddis;
                hoopRebar.MaxPt = hoopRebar.MinPt + Parent.VecY * hoopRebar.Width + XYZ.BasisZ * hoopRebar.Height;
            }
            return hoopRebar;
        }

        #endregion
    }
}
