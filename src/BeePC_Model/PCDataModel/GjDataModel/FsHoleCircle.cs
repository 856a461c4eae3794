/*
 * Holds a round hole's thickness and diameter from instance parameters and extends the base
 * likeness test so two such holes match only when both sizes agree.
 */
using BeePC_Model.PCDataModel.Interface;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FsHoleCircle : FSGjDataModel
    {
        private double _dthickness;//厚度
        private double _dDia;//直径

        public double Dthickness => _dthickness;
        public double DDia => _dDia;

        public FsHoleCircle(FamilyInstance instance) : base(instance)
        {

            _dthickness = RevitExpand.ReadParamers(instance, "厚");
            _dDia = RevitExpand.ReadParamers(instance, "直径");
        }
        /// <summary>
        /// Runs the base test first; the type check and the size comparisons within 0.00328 run
        /// only when it passes. A target of another type gives false.
        /// </summary>
        public override bool SameFsGj(FSGjDataModel tagerFs)
        {
            bool isSame = base.SameFsGj(tagerFs);
            if(isSame)
            {
                FsHoleCircle tagercr = tagerFs as FsHoleCircle;
                if (tagercr == null || !CommonExpand.IsAlmostEqualTo(tagercr.DDia, _dDia, 0.00328) ||
                !CommonExpand.IsAlmostEqualTo(tagercr._dthickness, _dthickness, 0.00328))
                {
                    isSame = false;
                }
            }
            return isSame;
           
        }
    }
}
