/*
 * Turns a tie-bar family instance into a BraceRebar: a straight leg along the parent's VecY,
 * centred on Location and lowered by the vertical position parameter. Hook length and diameter are
 * copied across unchanged.
 */
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    /// <summary>
    /// 楼层降板筋
    /// </summary>
    public class FsBraceRebarModel : FSGjDataModel
    {
        /// <summary>
        /// 钩长
        /// </summary>
        public double HookLength
        {
            get; private set;
        }
        /// <summary>
        /// 宽度
        /// </summary>
        public double Braceb3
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
        private double _vpos;

        public FsBraceRebarModel(FamilyInstance instance) : base(instance)
        {
             HookLength = RevitExpand.ReadParamers(instance, "拉筋弯勾平直段长度");
            Braceb3 = RevitExpand.ReadParamers(instance, "拉筋-b3");
            Dia= RevitExpand.ReadParamers(instance, "拉筋直径");
            _vpos = RevitExpand.ReadParamers(instance, "拉筋竖向位置");
        }

        public BraceRebar GetBraceRebarData()
        {
            BraceRebar braceRebar = new BraceRebar();
            braceRebar.EndLength = HookLength;
            braceRebar.Dia = Dia;
            // The straight part is four diameters shorter than Braceb3: a b3 of 0.3 and a diameter
            // of 0.01 give 0.26. Below 4*Dia it turns negative, and the start and end swap sides.
            braceRebar.CLength= Braceb3-4*Dia;
            braceRebar.RaberSp = Location-XYZ.BasisZ* _vpos-Parent.VecY* braceRebar.CLength/2;
            braceRebar.RaberEp = braceRebar.RaberSp + Parent.VecY * braceRebar.CLength;
            braceRebar.Name = "LJ-1";
            return braceRebar;
        }
    }
}
