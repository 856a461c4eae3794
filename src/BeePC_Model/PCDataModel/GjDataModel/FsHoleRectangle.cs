/*
 * Holds a rectangular hole's thickness, width and length from instance parameters and narrows the
 * base likeness test to holes whose three sizes all agree.
 */
using BeePC_Model.PCDataModel.Interface;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FsHoleRectangle : FSGjDataModel
    {
        private double _dthickness;//厚度
        private double _dwidth;//宽度
        private double _dlength;//长度

        public double Dthickness => _dthickness;
        public double Dwidth => _dwidth;
        public double DLength => _dlength;

        public FsHoleRectangle(FamilyInstance instance) : base(instance)
        {
            _dthickness = RevitExpand.ReadParamers(instance, "厚");
            _dwidth = RevitExpand.ReadParamers(instance, "宽");
            _dlength = RevitExpand.ReadParamers(instance, "长");
        }
        public override bool SameFsGj(FSGjDataModel tagerFs)
        {
            // Starts from base.Compare. Only when that returns true are the target's type and its
            // length, thickness and width checked within 0.00328, and a non-rectangle target gives
            // false.
            bool isSame = base.Compare(tagerFs);
            if (isSame)
            {
                FsHoleRectangle tr = tagerFs as FsHoleRectangle;
                if (tr == null || !CommonExpand.IsAlmostEqualTo(tr.DLength, this.DLength, 0.00328) || !CommonExpand.IsAlmostEqualTo(tr.Dthickness, this.Dthickness, 0.00328) ||
                    !CommonExpand.IsAlmostEqualTo(tr.Dwidth, this.Dwidth, 0.00328))
                {
                    isSame = false;
                }
            }
            return isSame;
        }

    }
}
