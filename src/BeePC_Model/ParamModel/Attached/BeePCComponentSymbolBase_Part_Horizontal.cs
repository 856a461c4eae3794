/*
 * Side-face placement for parts whose instance data is only a direction code and a rotation angle.
 * OnCreateInstance turns the code into a host-local face normal. It places the part on that face
 * with a downward reference direction turned by the angle. GetInstanceParams reverses this from a
 * placed instance, so the two methods form a round trip.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 侧面预埋件基类：放在主体侧面上，尺寸取族类型参数。
    /// "方向" 1 到 4 为所在面的法向 +X、-Y、-X、+Y（主体局部坐标），"旋转角度"（弧度）为在面内从 -Z 转到实例 X 轴的角度
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Part_Horizontal : BeePCComponentSymbolBase
    {
        protected BeePCComponentSymbolBase_Part_Horizontal(FamilySymbol fs) : base(fs)
        {
        }

        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }

        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            XYZ normal = XYZ.Zero;
            // The code is a double, so it is compared with tolerance; a missing key makes the
            // dictionary indexer throw, and a value outside 1 to 4 leaves the zero vector.
            if (instanceParams["方向"].IsAlmostEqualTo(1))
                normal = XYZ.BasisX;
            else if (instanceParams["方向"].IsAlmostEqualTo(2))
                normal = -XYZ.BasisY;
            else if (instanceParams["方向"].IsAlmostEqualTo(3))
                normal = -XYZ.BasisX;
            else if (instanceParams["方向"].IsAlmostEqualTo(4))
                normal = XYZ.BasisY;
            // The reference direction -Z is the instance's X axis at angle 0; the angle then turns
            // it about the face normal.
            FamilyInstance newFI = CreateFamilyInstance(Fs, fi, xyz, normal, -XYZ.BasisZ, instanceParams["旋转角度"], true);
            if (newFI == null)
            {
                // Parent must be set, since its name goes into the message.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return newFI;
        }

        /// <summary>
        /// 没有实例时为 方向 2、旋转角度 0；有实例时由实例法向与主体各轴比较得到方向
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var instanceParams = new Dictionary<string, double>();
            if (fi == null)
            {
                instanceParams.Add("方向", 2);
                instanceParams.Add("旋转角度", 0);
                return instanceParams;
            }
            // The host's total transform maps its local axes to world, so each code is checked
            // against the transformed axis; a normal matching none of the four adds no "方向" entry.
            Transform transform = (fi.Host as FamilyInstance).GetTotalTransform();
            XYZ normal = RevitVersionCode.GetFamilyInstanceNormal(fi);
            if (normal.IsAlmostEqualTo(transform.OfVector(XYZ.BasisX)))
                instanceParams.Add("方向", 1);
            else if (normal.IsAlmostEqualTo(transform.OfVector(-XYZ.BasisY)))
                instanceParams.Add("方向", 2);
            else if (normal.IsAlmostEqualTo(transform.OfVector(-XYZ.BasisX)))
                instanceParams.Add("方向", 3);
            else if (normal.IsAlmostEqualTo(transform.OfVector(XYZ.BasisY)))
                instanceParams.Add("方向", 4);
            // The angle is measured about the normal from -Z to the hand orientation, the inverse
            // of the placement step; a hand orientation pointing straight down gives 0.
            instanceParams.Add("旋转角度", (-XYZ.BasisZ).AngleOnPlaneTo(fi.HandOrientation, normal));
            return instanceParams;
        }
    }
}
