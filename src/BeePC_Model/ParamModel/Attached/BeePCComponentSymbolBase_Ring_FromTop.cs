/*
 * Places a ring family symbol onto a face of a host family instance and derives the parameters
 * that orient it. Init must run first: it picks RingType from substrings of the family name and
 * fills SymbolParams with the parameter set for that type. GetInstanceParams turns an existing
 * ring's hand direction into a "旋转角度" entry. OnCreateInstance reads that entry when it places a
 * ring on an upward face. For a face that is not upward, it ignores the entry and aligns the ring
 * with the face's horizontal direction.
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
    /// Reports every ring as a Hoist component and requests family symbol editing.
    /// </summary>
    [Serializable]
    public abstract class BeePCComponentSymbolBase_Ring_FromTop : BeePCComponentSymbolBase
    {
        /// <summary>
        /// Stays -1 when the family name contains none of the three markers. Init then adds no
        /// parameters but still sets the orientation to vertical.
        /// </summary>
        public int RingType { get; private set; } = -1;

        public override bool IsNeedFamilySymbolEdit => true;

        public override ComponentypeENUM ComponentType
        {
            get
            {
                return ComponentypeENUM.Hoist;
            }
        }

        public BeePCComponentSymbolBase_Ring_FromTop(FamilySymbol fs) : base(fs)
        {
        }

        public override void Init()
        {
            // The checks run in order, so a name containing more than one marker gets the lowest
            // matching type.
            if (Fs.FamilyName.Contains("吊环1"))
                RingType = 1;
            else if (Fs.FamilyName.Contains("吊环2"))
                RingType = 2;
            else if (Fs.FamilyName.Contains("吊环3"))
                RingType = 3;

            if (RingType == 1)
            {
                // FirstOrDefault passes null to Add when the symbol lacks the named parameter, so
                // the entry count per type stays fixed at seven, six or seven.
                this.SymbolParams.Add(this.Fs.GetParameters("弯折内径").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("直径").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("突出高度").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("钢筋等级").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("下部高度").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("转弯直径2").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("吊环下部弯勾平直段长度").FirstOrDefault());
            }

            else if (RingType == 2)
            {
                this.SymbolParams.Add(this.Fs.GetParameters("弯折内径").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("直径").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("突出高度").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("水平段长度").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("下部高度").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("钢筋等级").FirstOrDefault());
            }

            else if (RingType == 3)
            {
                this.SymbolParams.Add(this.Fs.GetParameters("直径").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("突出高度").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("下部高度").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("上转弯半径").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("下转弯半径").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("水平段长度").FirstOrDefault());
                this.SymbolParams.Add(this.Fs.GetParameters("钢筋等级").FirstOrDefault());
            }
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fi_Ring = null;
            Face face = null;
            // The offset xyz is applied relative to this point, the location of the host's parent
            // component.
            var p = (fi.SuperComponent.Location as LocationPoint).Point;
            // A face is searched for only when the host's family name is in SubNames. Otherwise
            // face stays null and the message branch runs.
            if (BeePC_ResourceLibrary.RevitLibrary.BalconyFloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
            {
                // The exact normal-and-origin match is tried first, and the approximate match only
                // if it finds nothing.
                face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);
                if (face == null)
                {
                    face = fi.GetFace_ByAlmostNormal_AndAlmostOrigin(XYZ.BasisZ, xyz);
                }
            }
            if (face != null && (face as PlanarFace).FaceNormal.IsAlmostEqualTo(XYZ.BasisZ))
            {
                // Turns the local offset into world axes by rotating it about Z by the host's hand
                // angle. With HandOrientation = (0,1,0) the angle is π/2, and an offset (1,0,0)
                // becomes (0,1,0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                fi_Ring = fi.Document.Create.NewFamilyInstance(face.Reference, p + xyz, XYZ.BasisY, Fs);
                SetValue(fi_Ring, "角度", 0);
                var doc = fi.Document;
                var p1 = (fi.SuperComponent.Location as LocationPoint).Point + xyz;
                var p2 = p1 + XYZ.BasisZ;
                // Spins the ring about a vertical axis through its placement point. The angle is
                // the stored angle plus the host's hand angle. The key is always present when the
                // dictionary comes from GetInstanceParams.
                ElementTransformUtils.RotateElement(doc, fi_Ring.Id, Line.CreateBound(p1, p2), instanceParams["旋转角度"] + XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
            }
            else if (face != null && !(face as PlanarFace).FaceNormal.IsAlmostEqualTo(XYZ.BasisZ))
            {
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                fi_Ring = fi.Document.Create.NewFamilyInstance(face.Reference, p + xyz, XYZ.BasisY, Fs);
                var plFace = face as PlanarFace;
                if (plFace != null)
                {
                    // Requires the face normal to have a horizontal component; a straight-down
                    // normal leaves the ring unrotated with "角度" unset.
                    if (!(plFace.FaceNormal.X.IsAlmostEqualTo(0) && plFace.FaceNormal.Y.IsAlmostEqualTo(0)))
                    {
                        // "角度" is the tilt from vertical. For a normal (1,0,1)/√2 it is π/4.
                        fi_Ring.SetParamValue("角度", plFace.FaceNormal.AngleTo(XYZ.BasisZ));
                        var XYZ_normal = new XYZ(plFace.FaceNormal.X, plFace.FaceNormal.Y, 0);
                        XYZ_normal = XYZ_normal.Normalize();
                        var doc = fi.Document;

                        var p1 = (fi.SuperComponent.Location as LocationPoint).Point + xyz;
                        var p2 = p1 + (face as PlanarFace).FaceNormal;

                        // The ring rotates about the face normal by the angle from X to the
                        // normal's horizontal projection. A projection of (0,1,0) gives π/2.
                        ElementTransformUtils.RotateElement(doc, fi_Ring.Id, Line.CreateBound(p1, p2), XYZ.BasisX.AngleOnPlaneTo(XYZ_normal, XYZ.BasisZ));
                    }
                }
            }
            else
            {
                // No face was found, so the method shows a message and returns null.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return fi_Ring;
        }

        /// <summary>
        /// 旋转吊环，使其符合设计逻辑
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            // The "旋转角度" key is added in both branches, so OnCreateInstance can always read it.
            var instanceParams = new Dictionary<string, double>();
            if (fi != null)
            {
                // Revit's AngleOnPlaneTo gives values in [0, 2π), so the difference lies in (-2π,
                // 2π). A ring with hand (1,0,0) on a host with hand (1,0,0) gives 3π/2 − 0 = 3π/2.
                var ang = XYZ.BasisY.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ) - XYZ.BasisX.AngleOnPlaneTo((fi.Host as FamilyInstance).HandOrientation, XYZ.BasisZ);
                instanceParams.Add("旋转角度", ang);
            }
            else
            {
                instanceParams.Add("旋转角度", 0);
            }
            return instanceParams;
        }


    }
}
