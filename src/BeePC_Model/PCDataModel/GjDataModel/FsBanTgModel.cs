/*
 * Holds the diameter of a rebar-type family instance and adds it to the inherited SameFsGj
 * comparison.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;

using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public  class FsBanTgModel:FSGjDataModel
    {
        private double _dia;
        public FsBanTgModel(FamilyInstance instance):base(instance)
        {
            _dia = instance.ReadParamers("直径");
        }

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double Dia => _dia;

        /// <summary>
        /// Returns false for any other type. Otherwise the base result is ANDed with a diameter
        /// match within 0.00328, so both must hold.
        /// </summary>
        public override bool SameFsGj(FSGjDataModel tagerFs)
        {
            if (!(tagerFs is FsBanTgModel targerBanPg))
            {
                return false;
            }
            bool sameResult = base.SameFsGj(tagerFs);
            sameResult &= targerBanPg.Dia.IsAlmostEqualTo(Dia, 0.00328);

            return sameResult;
        }
    }
}
