/*
 * Adds one more parameter, '钢筋中心距', to everything FsRebarModel reads; it stays 0 when the instance
 * lacks it.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FsRebarTwoModel : FsRebarModel
    {

        private double _cenDis;
        public FsRebarTwoModel(FamilyInstance instance)
            : base(instance)
        {
            // Runs after the base constructor has already read all of its values from the same
            // instance.
            var x = instance.GetParameters("钢筋中心距").FirstOrDefault();
            if (x != null)
            {
                _cenDis = x.AsDouble();
            }

        }
        public double CenDis { get { return _cenDis; } }
    }

}
