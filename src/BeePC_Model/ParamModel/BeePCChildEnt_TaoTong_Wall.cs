using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 套筒
    /// </summary>
    public class BeePCChildEnt_TaoTong_Wall : BeePCChildEnt_Base_HaveID, IBeePCChild_TaoTong_Wall
    {
        /// <summary>
        /// A wall sleeve always reports the wall sleeve mode.
        /// </summary>
        private BeePCChildModeEnum _childeMode = BeePCChildModeEnum.Wall_TAOTONG;
        /// <summary>
        /// Assigned from the constructor argument; the host is also passed to the base class.
        /// </summary>
        private IBeePCHost _beePcHost;
        private XYZ _minXyz;
        private XYZ _maxXyz;


        public BeePCChildEnt_TaoTong_Wall(IBeePCHost host, XYZ minxyz, XYZ maxxyz) : base(host)
        {
            _beePcHost = host;
            _minXyz = minxyz;
            _maxXyz = maxxyz;
        }

        public override BeePCChildModeEnum BeePCChildModeEnum => _childeMode;
        public IBeePCHost BeePCHost => _beePcHost;
        public XYZ MaxXyz => _maxXyz;
        public XYZ MinXyz => _minXyz;
    }
}
