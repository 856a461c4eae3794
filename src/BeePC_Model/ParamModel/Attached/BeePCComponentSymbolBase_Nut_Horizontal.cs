/*
 * Places horizontally oriented instances of Fs on a sub-element of a host and reads their
 * placement back. Init collects nine type parameters of Fs into SymbolParams. OnCreateInstance
 * turns the 方向 code into a hand vector and copies 斜拉筋平面角度 onto the new instance. GetInstanceParams
 * recovers 方向 from the instance normal relative to the host transform, and its dictionary carries
 * both keys OnCreateInstance reads.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// BeePC构件基础抽象类 螺母 水平方向
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Nut_Horizontal : BeePCComponentSymbolBase
    {
        #region Private

        #endregion

        #region Public

        /// <summary>
        /// 构件类型 叶子节点类型
        /// <para>张拉构件类型</para>
        /// <para>锚板/锚盘构件</para>
        /// <para>螺母构件类型</para>
        /// <para>预埋件构件类型</para>
        /// <para>附件构件类型</para>
        /// <para>表面凸起构件类型</para>
        /// <para>孔洞构件类型</para>
        /// </summary>
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Attached;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fs"></param>
        public BeePCComponentSymbolBase_Nut_Horizontal(FamilySymbol fs) : base(fs) { }

        /// <summary>
        /// 初始化构件
        /// <para>获取构件类型所有的实例可修改属性的数值存储于SymbolParams</para>
        /// <para>每次创建后/编辑后直接重新生成</para>
        /// </summary>
        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Horizontal;
            //基础参数
            SymbolParams.Add(Fs.GetParameters("ΦD").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("RD").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("锚固筋dbr").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("锚固筋Φds").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("斜拉筋L").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("斜拉筋Φdbr").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("斜拉筋Φds").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("斜拉筋角度").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("是否需要斜拉筋").FirstOrDefault());
        }

        /// <summary>
        /// Requires 方向 and 斜拉筋平面角度 in instanceParams; 旋转角度 is not read here.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {

            var origin = (fi.SuperComponent.Location as LocationPoint).Point;
            XYZ hand = new XYZ();
            // This is the same mapping as the hole classes: 1 to +X, 3 to -X, 2 to -Y and 4 to +Y,
            // with unmatched codes leaving the zero vector.
            if (CommonExpand.IsAlmostEqualTo(instanceParams["方向"], 1))
            {
                hand = XYZ.BasisX;
            }
            else if (CommonExpand.IsAlmostEqualTo(instanceParams["方向"], 3))
            {
                hand = -XYZ.BasisX;
            }
            else if (CommonExpand.IsAlmostEqualTo(instanceParams["方向"], 2))
            {
                hand = -XYZ.BasisY;
            }
            else if (CommonExpand.IsAlmostEqualTo(instanceParams["方向"], 4))
            {
                hand = XYZ.BasisY;
            }
            // The facing vector here is XYZ.BasisX, unlike the -Z used when placing holes.
            var newFI = CreateFamilyInstance(Fs, fi, xyz, hand, XYZ.BasisX, 0, true);
            newFI.SetParamValue("斜拉筋平面角度", instanceParams["斜拉筋平面角度"]);
            return newFI;
        }
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> instanceParams = new Dictionary<string, double>();
            if (fi != null)
            {
                // The host of fi must be a FamilyInstance; its total transform expresses the four
                // candidate axes in the host's frame, so a host turned 90° about Z still reports
                // the same code.
                var faceTran = (fi.Host as FamilyInstance).GetTotalTransform();
                var faceNormal = fi.GetFamilyInstanceNormal();
                // Codes follow the normal: +X gives 1, -Y gives 2, -X gives 3 and +Y gives 4, all
                // in host axes; a normal matching none of them adds no 方向 entry.
                if (faceNormal.IsAlmostEqualTo(faceTran.OfVector(XYZ.BasisX)))
                {
                    instanceParams.Add("方向", 1);
                }
                else if (faceNormal.IsAlmostEqualTo(faceTran.OfVector(-XYZ.BasisY)))
                {
                    instanceParams.Add("方向", 2);
                }
                else if (faceNormal.IsAlmostEqualTo(faceTran.OfVector(-XYZ.BasisX)))
                {
                    instanceParams.Add("方向", 3);
                }
                else if (faceNormal.IsAlmostEqualTo(faceTran.OfVector(XYZ.BasisY)))
                {
                    instanceParams.Add("方向", 4);
                }
                // The angle runs from -Z to the hand orientation, measured about the face normal,
                // in radians within [0, 2π); a hand pointing along -Z gives 0.
                instanceParams.Add("旋转角度", (-XYZ.BasisZ).AngleOnPlaneTo(fi.HandOrientation, faceNormal));
                instanceParams.Add("斜拉筋平面角度", GetValue(fi, "斜拉筋平面角度"));
            }
            else
            {
                // Without an instance, the defaults are code 2 and both angles zero.
                instanceParams.Add("方向", 2);
                instanceParams.Add("旋转角度", 0);
                instanceParams.Add("斜拉筋平面角度", 0);
            }
            return instanceParams;
        }

        #endregion
    }
}
