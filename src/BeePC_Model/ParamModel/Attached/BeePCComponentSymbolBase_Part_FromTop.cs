/*
 * Places a face-based instance of Fs on an upward-facing face of a host family instance, at an
 * offset given in the host's plan axes, and turns it to follow the host or the slope of that face.
 * Init records the a, b, c, d, t, Φ and 转弯半径 type parameters and marks the orientation vertical.
 * GetInstanceParams returns only a zero 旋转角度, whatever fi is.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// BeePC构件基础抽象类 附属件 自顶部伸出 轴
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Part_FromTop : BeePCComponentSymbolBase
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
        /// <para>表面构件类型</para>
        /// <para>孔洞构件类型</para>
        /// </summary>
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Attached;

        /// <summary>
        /// 是否需要链接Revit族类型文件
        /// </summary>
        public override bool IsNeedFamilySymbolEdit => true;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fs"></param>
        public BeePCComponentSymbolBase_Part_FromTop(FamilySymbol fs) : base(fs) { }

        /// <summary>
        /// 初始化构件
        /// <para>获取构件类型所有的实例可修改属性的数值存储于SymbolParams</para>
        /// <para>每次创建后/编辑后直接重新生成</para>
        /// </summary>
        public override void Init()
        {
            //必要参数
            SymbolParams.Add(Fs.GetParameters("a").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("b").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("c").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("d").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("t").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("Φ").FirstOrDefault());
            //非必要参数
            SymbolParams.Add(Fs.GetParameters("转弯半径").FirstOrDefault());

            ComponentOrientation = ComponentOrientationENUM.Vertical;

        }

        /// <summary>
        /// xyz is an offset from fi's location point, not a world point; the result is null when no
        /// suitable face is found.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance newFI = null;
            var origin = ((fi as FamilyInstance).Location as LocationPoint).Point;
            Face faceT = null;
            // Families listed in StairSelectionFilter.SubNames are searched at the given height.
            // Others drop Z to 0 and fall back to an approximate normal and origin match when no
            // exact +Z face is found.
            if (StairSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
            {
                faceT = RevitExpand.GetFace_ByFaceNormalAndOrigin(fi, XYZ.BasisZ, xyz);
            }
            else
            {
                xyz = new XYZ(xyz.X, xyz.Y, 0);
                faceT = RevitExpand.GetFace_ByFaceNormalAndOrigin(fi, XYZ.BasisZ, xyz);
                if (faceT == null)
                {
                    faceT = RevitExpand.GetFace_ByAlmostNormal_AndAlmostOrigin(fi, XYZ.BasisZ, xyz);
                }
            }



            if (faceT != null)
            {
                // Rotates the offset about Z by the angle from X to fi's hand, mapping host plan
                // axes to world axes; with the hand along +Y, an offset of (1, 0, 0) becomes (0,
                // 1, 0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                newFI = fi.Document.Create.NewFamilyInstance(faceT.Reference, origin + xyz, XYZ.BasisX, Fs);

                var face = faceT as PlanarFace;
                // A planar face whose normal has any X or Y component counts as sloped: 角度
                // receives its tilt from vertical, and the instance turns about the face normal
                // toward the normal's horizontal projection. Otherwise the instance turns to fi's
                // hand orientation, which needs faceT to be a PlanarFace.
                if (face != null && (!CommonExpand.IsAlmostEqualTo(face.FaceNormal.X, 0) || !CommonExpand.IsAlmostEqualTo(face.FaceNormal.Y, 0)))
                {
                    newFI.SetParamValue("角度", face.FaceNormal.AngleTo(XYZ.BasisZ));

                    var normal = new XYZ(face.FaceNormal.X, face.FaceNormal.Y, 0).Normalize();
                    //绕着XYZ.BasisZ从XYZ.BasisX画到face.FaceNormal方向
                    ElementTransformUtils.RotateElement(fi.Document, newFI.Id, Line.CreateBound(origin + xyz, origin + xyz + (faceT as PlanarFace).FaceNormal), XYZ.BasisX.AngleOnPlaneTo(normal, XYZ.BasisZ));
                }
                else
                {
                    //绕着XYZ.BasisZ从XYZ.BasisX画到fi.HandOrientation方向
                    ElementTransformUtils.RotateElement(fi.Document, newFI.Id, Line.CreateBound(origin + xyz, origin + xyz + (faceT as PlanarFace).FaceNormal), XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
                }
            }
            else
            {
                // With no face found, the user sees a message naming Parent and this type, and
                // null is returned.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return newFI;

        }

        /// <summary>
        /// fi is ignored, and the rotation is always reported as 0.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> instanceParams = new Dictionary<string, double>
            {
                { "旋转角度", 0 }
            };
            return instanceParams;
        }



        #endregion
    }
}
