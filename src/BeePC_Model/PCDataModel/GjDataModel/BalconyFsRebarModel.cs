/*
 * Describes a straight balcony slab bar with optional end upturns, built from a family instance.
 * The constructor adds slab thickness, face distance and a position-mode string to what
 * FsRebarModel reads. GetSpecialLineRebar lowers Location into the slab and hands the point to
 * CreateSLRebar. CreateSLRebar sets the bar's ends and hooks, then calls SetRebarLevel to pick a
 * layer from the parent's BalconyFloorFSymbol. Subclasses reuse CreateSLRebar with their own
 * centre points.
 */
using System;
using BeePC_Model.PCDataModel.Interface;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class BalconyFsRebarModel : FsRebarModel
    {

        #region ==变量声明==
        private double _dbanThinkness;//板厚
        private double _dDisToFace;//距离表面的距离
        private string _srebarPosMode;//1W、2N、3SPW、4SNW、11W、21N
        #endregion
        #region ==属性==
        public double DbanThinkness => _dbanThinkness;
        public double DDisToFace => _dDisToFace;
        public string SrebarPosMode => _srebarPosMode;
        #endregion

        #region ==构造函数块==
        public BalconyFsRebarModel(FamilyInstance instance) : base(instance)
        {
           
            _dbanThinkness = RevitExpand.ReadParamers(instance, "板厚");
            _dDisToFace = RevitExpand.ReadParamers(instance, "板筋位置");
            // SetRebarLevel acts only on the strings "1" and "2"; any other value leaves the bar's
            // level unassigned.
            _srebarPosMode = RevitExpand.ReadSchemaPFromElement(instance, "RebarPositonMode");
        }

        #endregion
        #region ==函数块==

        /// <summary>
        /// 获取特殊的钢筋
        /// </summary>
        /// <returns></returns>
        public SpecialLineRebar GetSpecialLineRebar()
        {
            // The bar sits DDisToFace above a point DbanThinkness below Location. With a thickness
            // of 0.15 and a face distance of 0.03, it ends up 0.12 below Location.
            XYZ cenpt = Location - XYZ.BasisZ * (DbanThinkness - DDisToFace);
            return CreateSLRebar(cenpt);
        }
        /// <summary>
        /// Centres the bar on cenpt along RebarVec, so the start end lies on the +RebarVec side,
        /// then fills hook data from RebarType. A RebarType matching none of the five forms leaves
        /// the hook fields unassigned.
        /// </summary>
        protected SpecialLineRebar CreateSLRebar(XYZ cenpt)
        {
            SpecialLineRebar speRabser = new SpecialLineRebar();
            speRabser.RaberSp = cenpt + RebarVec * CenterLength / 2;
            speRabser.RaberEp = cenpt - RebarVec * CenterLength / 2;
            speRabser.Dia = RebarDia;
            speRabser.TurnRadius = AngleRad;
           
            speRabser.Name = "加强筋";
            if (RebarType == (int)RebarForm.Level)
            {
                speRabser.SHookDir = XYZ.Zero;
                speRabser.SHooklength = 0;
                speRabser.SRad = 0;
                speRabser.EHookDir = XYZ.Zero;
                speRabser.EHooklength = 0;
                speRabser.ERad = 0;
            }
            else if (RebarType == (int)RebarForm.StartAndEndUpends)
            {
                speRabser.SHookDir = XYZ.BasisZ;
                speRabser.SHooklength = UpendLength;
                speRabser.SRad = Math.PI / 2;
                speRabser.EHookDir = XYZ.BasisZ;
                speRabser.EHooklength = UpendLength;
                speRabser.ERad = Math.PI / 2;
            }
            else if (RebarType == (int)RebarForm.StartAndEndDownUpends)
            {
                speRabser.SHookDir = -XYZ.BasisZ;
                speRabser.SHooklength = UpendLength;
                speRabser.SRad = -Math.PI / 2;
                speRabser.EHookDir = -XYZ.BasisZ;
                speRabser.EHooklength = UpendLength;
                speRabser.ERad = -Math.PI / 2;
            }
            else if (RebarType == (int)RebarForm.DefStartUpends)
            {
                speRabser.SHookDir = XYZ.Zero;
                speRabser.SHooklength = 0;
                speRabser.SRad = 0;
                speRabser.EHookDir = XYZ.BasisZ;
                speRabser.EHooklength = UpendLength;
                speRabser.ERad = Math.PI / 2;
            }
            else if (RebarType == (int)RebarForm.DefStartDownUpends)
            {
                speRabser.SHookDir = XYZ.Zero;
                speRabser.SHooklength = 0;
                speRabser.SRad = 0;
                speRabser.EHookDir = -XYZ.BasisZ;
                speRabser.EHooklength = UpendLength;
                speRabser.ERad = -Math.PI / 2;
            }
            SetRebarLevel(speRabser);//设置钢筋的层次
            return speRabser;
        }
        /// <summary>
        /// A bar along VecX (tested within 0.001) takes Rebar2Level for mode "1" or Rebar4Level for
        /// mode "2". A bar along VecY (tested with IsAlmostEqualTo's default tolerance) takes
        /// Rebar1Level or Rebar3Level. A bar along neither axis keeps whatever level it had. Parent
        /// must be a BalconyDataModel for the cast to succeed.
        /// </summary>
        protected void SetRebarLevel(SpecialLineRebar slrebar)
        {

            BalconyDataModel pdata = (BalconyDataModel)(this.Parent);
            if(RebarVec.IsAlmostEqualTo(Parent.VecX, 0.001) || RebarVec.IsAlmostEqualTo(-Parent.VecX, 0.001))
            {
                if (_srebarPosMode == "1")
                {
                    slrebar.RebarLevel = pdata.BalconyFloorFSymbol.Rebar2Level;
                }else if (_srebarPosMode == "2")
                {
                    slrebar.RebarLevel = pdata.BalconyFloorFSymbol.Rebar4Level;
                }

            }else if (RebarVec.IsAlmostEqualTo(Parent.VecY) || RebarVec.IsAlmostEqualTo(-Parent.VecY))
            {
                if (_srebarPosMode == "1")
                {
                    slrebar.RebarLevel = pdata.BalconyFloorFSymbol.Rebar1Level;
                }
                else if (_srebarPosMode == "2")
                {
                    slrebar.RebarLevel = pdata.BalconyFloorFSymbol.Rebar3Level;
                }

            }
        }
        #endregion
    }
}
