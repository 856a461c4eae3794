/*
 * Records a balcony slab front as an outer box and an inner box, each given by min and max points.
 * It also holds the flanging type and whether the inner border is dashed. All of these are
 * read-only after construction.
 */
using BeePC_BaseModel;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChild_BalconyCement_Front : BeePCChildEnt_Base_HaveID, IBeePCChild_BalconyCement_Front
    {

        public BeePCChild_BalconyCement_Front(IBeePCHost host, XYZ outMinXYZ, XYZ outMaxXYZ, XYZ inMinXYZ, XYZ inMaxXYZ, int flangingType, bool inBorderDashed) : base(host)
        {
            OutMinXYZ = outMinXYZ;
            OutMaxXYZ = outMaxXYZ;
            InMinXYZ = inMinXYZ;
            InMaxXYZ = inMaxXYZ;
            FlangingType = flangingType;
            InBorderDashed = inBorderDashed;
        }


        #region 相关参数（外框范围，内框范围，反边类型）



        public XYZ OutMinXYZ { get; private set; }
        public XYZ OutMaxXYZ { get; private set; }
        public XYZ InMinXYZ { get; private set; }
        public XYZ InMaxXYZ { get; private set; }
        public int FlangingType { get; private set; }
        public bool InBorderDashed { get; private set; }
        

        #endregion

        #region IBeePCChild_BalconyCement_Front 成员

        /// <summary>
        /// Reports the same balcony floor mode as the balcony cement parameter class.
        /// </summary>
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.BalconyFloor;

        #endregion


    }
}
