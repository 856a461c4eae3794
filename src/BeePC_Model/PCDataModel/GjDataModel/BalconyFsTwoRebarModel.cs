/*
 * Extends the balcony slab bar to a pair of parallel bars set a centre distance apart, reading
 * that distance as an extra instance parameter. Its GetSpecialLineRebar hides the base one.
 * Through this type it returns two bars, each built by the base CreateSLRebar, while through a
 * BalconyFsRebarModel reference the single-bar version runs.
 */
using BeePC_Model.PCDataModel.Interface;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class BalconyFsTwoRebarModel : BalconyFsRebarModel
    {
        #region ==变量==
        private double _dcenterDis;//两个筋的中心

        #endregion

        #region ==构造函数块==
        public BalconyFsTwoRebarModel(FamilyInstance instance) : base(instance)
        {

            _dcenterDis = RevitExpand.ReadParamers(instance, "钢筋中心距");
        }

        #endregion
        #region ==属性块==
        public double DcenterDis => _dcenterDis;
        #endregion
        #region ==函数块==

        public List<SpecialLineRebar> GetSpecialLineRebar()
        {
            List <SpecialLineRebar > lsdata = new List<SpecialLineRebar>();
            XYZ cenpt = Location - XYZ.BasisZ * (DbanThinkness - DDisToFace);
            // The pair is spread across the bar direction: a bar along VecX is offset along VecY,
            // and one along VecY is offset along VecX. A direction matching neither keeps the VecX
            // default.
            XYZ dir = Parent.VecX;
            //考虑筋的方向
            if (RebarVec.IsAlmostEqualTo(Parent.VecX, 0.001) || RebarVec.IsAlmostEqualTo(-Parent.VecX, 0.001))
            {
                dir = Parent.VecY;
            }
            else if (RebarVec.IsAlmostEqualTo(Parent.VecY) || RebarVec.IsAlmostEqualTo(-Parent.VecY))
            {
                dir = Parent.VecX;
            }
            // The first bar is half a centre distance back from the start point and the second
            // half a centre distance forward, so the pair is centred on the part.
            cenpt = cenpt - dir * (_dcenterDis / 2);
            lsdata.Add(CreateSLRebar(cenpt));
            cenpt = cenpt + dir * _dcenterDis;
            lsdata.Add(CreateSLRebar(cenpt));
            return lsdata;
        }
        #endregion
    }
}
