/*
 * Defines an abstract attached horizontal box component hosted through a family instance. Init
 * registers ten symbol parameters and marks the component horizontal. Created gives it the next
 * "XH" number among its siblings. GetInstanceParams encodes the instance's facing, relative to its
 * host's transform, as a "方向" code from 1 to 4 and adds "线盒厚度" in millimetres. OnCreateInstance
 * decodes that code into the direction vectors passed to CreateFamilyInstance and then writes the
 * thickness back.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 线盒基族类
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Box_Horizontal : BeePCComponentSymbolBase
    {
        /// <summary>
        /// 部件类型
        /// </summary>
        public override ComponentypeENUM ComponentType { get => ComponentypeENUM.Attached; }
        /// <summary>
        /// 是否需要选择族类型
        /// </summary>
        public override bool IsNeedFamilySymbolEdit => true;
        /// <summary>
        /// 构建函数
        /// </summary>
        /// <param name="fs"></param>
        public BeePCComponentSymbolBase_Box_Horizontal(FamilySymbol fs) : base(fs)
        {
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        public override void Init()
        {
            SymbolParams.Add(Fs.GetParameters("部件编号").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("备注").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("宽").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("长").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("JGJ").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("金").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("PVC").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("塑").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("线盒宽度").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("线盒长度").FirstOrDefault());

            ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }
        /// <summary>
        /// 创建后事件
        /// </summary>
        public override void Created()
        {
            int id = 0;

            foreach (IBeePCChildCreator item in Parent.ChildCreators)
            {
                int tid;

                // Each sibling's number has "XH" removed and is parsed, and the highest value is
                // kept. Example: siblings XH2 and XH5 make this component "XH6".
                if (int.TryParse(((BeePCComponentSymbolBase)item).SymbolParams.GetValue<string>("部件编号").Replace("XH", ""), out tid) && tid > id)
                {
                    id = tid;
                }
            }

            // The same number goes to SymbolParams and to the family symbol Fs.
            SymbolParams.SetValue("部件编号", "XH" + (id + 1));
            SetValue(Fs, "部件编号", "XH" + (id + 1));
        }
        /// <summary>
        /// 创建实例事件
        /// </summary>
        /// <param name="fi"></param>
        /// <param name="xyz"></param>
        /// <param name="instanceParams"></param>
        /// <returns></returns>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            // The origin comes from fi's super component, not from fi itself.
            XYZ fatherXYZ = (fi.SuperComponent.Location as LocationPoint).Point;

            XYZ yi = XYZ.Zero;
            XYZ ez = XYZ.Zero;
            // "方向" is matched against 1 to 4 with a tolerance of 0.00328. Code 1 gives +X, 3 gives
            // -X, 2 gives -Y with -Z, and 4 gives +Y with +Z. Any other value leaves both vectors
            // zero. The lookup throws if the key is absent.
            if (instanceParams["方向"].IsAlmostEqualTo(1, 0.00328))
            {
                yi = XYZ.BasisX;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(3, 0.00328))
            {
                yi = -XYZ.BasisX;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(2, 0.00328))
            {
                yi = -XYZ.BasisY;
                ez = -XYZ.BasisZ;
            }
            else if (instanceParams["方向"].IsAlmostEqualTo(4, 0.00328))
            {
                yi = XYZ.BasisY;
                ez = XYZ.BasisZ;
            }


            FamilyInstance fam = CreateFamilyInstance(Fs, fi, xyz, yi, ez, 0, true);

            // Thickness is written only when an instance was created, converting millimetres to
            // internal units. "线盒厚度" must be present in instanceParams.
            if (fam != null)
            {
                SetValue(fam, "线盒厚度", instanceParams["线盒厚度"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
            }

            return fam;
        }
        /// <summary>
        /// 获取实例属性集合
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var plist = new Dictionary<string, double>();

            if (fi != null)
            {
                // The instance normal is compared with the host's transformed axes: +X maps to 1,
                // -Y to 2, -X to 3 and +Y to 4. If none match, no "方向" key is added.
                XYZ i = RevitVersionCode.GetFamilyInstanceNormal(fi);

                Transform transform = (fi.Host as FamilyInstance).GetTotalTransform();

                if (i.IsAlmostEqualTo(transform.OfVector(XYZ.BasisX)))
                {
                    plist.Add("方向", 1);
                }
                else if (i.IsAlmostEqualTo(transform.OfVector(-XYZ.BasisY)))
                {
                    plist.Add("方向", 2);
                }
                else if (i.IsAlmostEqualTo(transform.OfVector(-XYZ.BasisX)))
                {
                    plist.Add("方向", 3);
                }
                else if (i.IsAlmostEqualTo(transform.OfVector(XYZ.BasisY)))
                {
                    plist.Add("方向", 4);
                }

                // Thickness is returned in millimetres, matching what OnCreateInstance converts
                // back.
                plist.Add("线盒厚度", GetValue(fi, "线盒厚度").ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
            }
            else
            {
                // With no instance, the defaults are direction code 2 and a thickness of 80 mm.
                plist.Add("方向", 2);
                plist.Add("线盒厚度", 80);
            }
            return plist;
        }
    }
}
