/*
 * Holds a water-stop part's diameter and tightens the base likeness test so only parts of the same
 * type with diameters within 0.00328 match.
 */
using BeePC_Model.PCDataModel.Interface;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_ResourceLibrary.CommonLibrary;


namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FsWaterShtopModel : FSGjDataModel
    {

        #region ==变量声明==
        double _dia;
        #endregion

        #region ==构造函数块==
        public FsWaterShtopModel(FamilyInstance instance) : base(instance)
        {
            _dia = RevitExpand.ReadParamers(instance, "直径");
        }

        #endregion

        #region ==属性块==
        public double Dia { get => _dia; }
        #endregion

        #region ==函数块==
        public override bool SameFsGj(FSGjDataModel tagerFs)
        {
            // The type check comes first so the cast below always succeeds; the base test and
            // diameter comparison run only for a matching type.
            if (!(tagerFs is FsWaterShtopModel))
            {
                return false;
            }
            FsWaterShtopModel tagerwg = (FsWaterShtopModel)tagerFs;
            return (base.SameFsGj(tagerFs) && CommonExpand.IsAlmostEqualTo(tagerwg.Dia, Dia, 0.00328));
        }

        #endregion
    }
}
