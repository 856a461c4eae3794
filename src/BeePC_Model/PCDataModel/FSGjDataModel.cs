/*
 * Describes an accessory family instance attached to a host: its tag text, remark, type id, host
 * id, location and a facing direction, plus tests that match two accessories. The constructor
 * reads all of these from the FamilyInstance, while Parent and Vec are set from outside. GetDir
 * and Compare read Parent's axes, so Parent must be assigned before either is called, and Compare
 * also needs Vec on both objects.
 */
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_ResourceLibrary.CommonLibrary;
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.Interface;
using BeePC_BaseModel.Enum;
using Newtonsoft.Json;
using System;

namespace BeePC_Model.PCDataModel
{
    public class FSGjDataModel : GJModel
    {
        /// <summary>
        /// Cross product of the instance's hand and facing orientations, set in the constructor and
        /// classified by GetDir.
        /// </summary>
        protected XYZ _dir;
        public XYZ Vec { get; set; }
        public int Id { get; set; }
        public int TypeId { get; set; }
        public string TagText { get; set; }
        public string Remark { get; set; }
        public PCBaseModel Parent { get; set; }

        /// <summary>
        /// Matches on the family type id alone, ignoring Vec and direction.
        /// </summary>
        public virtual bool SameFsGj(FSGjDataModel tagerFs)
        {
            var thiszjData = this;
            var testData = tagerFs;
            if (thiszjData.TypeId == testData.TypeId)
                return true;
            return false;
        }
        /// <summary>
        /// Two accessories match when their type ids agree, their Vec lengths differ by less than
        /// 0.001, and each Vec makes the same angle with its own parent's VecX to within 0.00328.
        /// Any failed step returns false at once.
        /// </summary>
        public virtual bool Compare(FSGjDataModel tagerFs)
        {
            FSGjDataModel baseFs = this;
            FSGjDataModel testFs = tagerFs;
            bool reuslt = false;
            if (baseFs.TypeId == testFs.TypeId)
            {
                if (Math.Abs(baseFs.Vec.GetLength() - testFs.Vec.GetLength()) < 0.001)
                {
                    XYZ bv = baseFs.Vec.Normalize();
                    XYZ tv = testFs.Vec.Normalize();
                    XYZ cv = bv.CrossProduct(this.Parent.VecX).Normalize();
                    double baseA = 0.0;
                    double testA = 0.0;
                    // When Vec is parallel to VecX the cross product vanishes and gives no plane,
                    // so the angle is taken as 0.
                    if (!cv.IsAlmostEqualTo(new XYZ(0, 0, 0)))
                    {
                        baseA = bv.AngleOnPlaneTo(this.Parent.VecX, cv);
                    }
                    else
                    {
                        baseA = 0;
                    }
                    cv = tv.CrossProduct(testFs.Parent.VecX).Normalize();
                    if (!cv.IsAlmostEqualTo(new XYZ(0, 0, 0)))
                    {
                        testA = tv.AngleOnPlaneTo(testFs.Parent.VecX, cv);
                    }
                    else
                    {
                        testA = 0;
                    }
                    bv.Add(tv);
                    if (CommonExpand.IsAlmostEqualTo(baseA, testA, 0.00328))
                    {
                        reuslt = true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return reuslt;
        }
        public FSGjDataModel(FamilyInstance instance)
        {
            // Location is the origin of the instance's total transform.
            XYZ thiBase = instance.GetTotalTransform().Origin;
            string tag = instance.ReadShareParamValue(ShareParameterAss.FsGjTag);
            // The remark comes from the type's 备注 parameter; failing that, from 说明 for families
            // whose name contains 八角线盒; and failing that, from the instance's own 备注.
            this.Remark = instance.Symbol.ReadShareParamValue("备注");
            if (string.IsNullOrEmpty(this.Remark))
            {
                if (instance.Symbol.FamilyName.IndexOf("八角线盒") != -1)
                {
                    this.Remark = instance.Symbol.ReadShareParamValue("说明");
                }
            }
            if (string.IsNullOrEmpty(this.Remark))
            {
                this.Remark = instance.ReadShareParamValue("备注");
            }
            // A missing tag is replaced by text that carries the instance and host ids.
            if (tag == null)
            {
                this.TagText = string.Format("附属名称为Null Id={0},主体Id={1}", instance.Id.IntegerValue, instance.Host.Id.IntegerValue);
            }
            else
            {
                this.TagText = tag;
            }
            TypeId = instance.Symbol.Id.IntegerValue;
            this.GJName = instance.Name;
            this.Id = instance.Id.IntegerValue;
            this.HostId = instance.Host.Id.IntegerValue;
            this.Location = thiBase;
            XYZ hvdir = instance.HandOrientation;
            XYZ fvdir = instance.FacingOrientation;
            _dir = hvdir.CrossProduct(fvdir);
        }

        /// <summary>
        /// Maps _dir onto the parent's ±VecX and ±VecY; any other direction stays NONE.
        /// </summary>
        public LookDir GetDir()
        {
            LookDir lookDir = LookDir.NONE;
            if (_dir.IsAlmostEqualTo(this.Parent.VecX))
            {
                lookDir = LookDir.Right;
            }
            else if (_dir.IsAlmostEqualTo(this.Parent.VecY))
            {
                lookDir = LookDir.Back;
            }
            else if (_dir.IsAlmostEqualTo(-this.Parent.VecX))
            {
                lookDir = LookDir.Left;
            }
            else if (_dir.IsAlmostEqualTo(-this.Parent.VecY))
            {
                lookDir = LookDir.Front;
            }
            return lookDir;
        }
    }
}
