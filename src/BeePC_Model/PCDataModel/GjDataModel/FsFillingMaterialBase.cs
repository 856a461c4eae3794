/*
 * Gives filling-material items a length, a width and a profile lookup by view direction through
 * IFsProfile; the base class returns an empty profile for every direction.
 * FSFillingMaterialModelB_5 reads its sizes from the family type and draws a rectangle for the
 * back view.
 */
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FsFillingMaterialBase : FSGjDataModel,IFsProfile
    {
        public FsFillingMaterialBase(FamilyInstance instance):base(instance) { }
        public virtual double Length { get; set; }

        public virtual double Width { get; set; }

        public virtual List<Curve> GetProFileByDir(LookDir lookDir)
        {
            return new List<Curve>();
        }
    }

    public class FSFillingMaterialModelB_5 : FsFillingMaterialBase
    {
        public XYZ HandDir { get; private set; }
        public FSFillingMaterialModelB_5(FamilyInstance instance) : base(instance) {
            ParamIni(instance);
        }

        /// <summary>
        /// Length and Width are read from the instance's Symbol, so every instance of one type
        /// shares them. HandDir comes from the instance itself.
        /// </summary>
        private void ParamIni(FamilyInstance instance)
        {
            var families = instance.Symbol;
            HandDir = instance.HandOrientation;
            Length = families.ReadParamers("聚苯板长度");
            Width = families.ReadParamers("聚苯板宽度");
        }
        /// <summary>
        /// 获取投影面线
        /// </summary>
        /// <param name="lookDir">投影方向</param>
        /// <returns></returns>
        public override List<Curve> GetProFileByDir(LookDir lookDir)
        {
            // Traces a closed rectangle, Length along HandDir by Width along global Z, centred on
            // Location. With Length 2 and Width 1 the corners are (−1,−0.5), (1,−0.5), (1,0.5) and
            // (−1,0.5) in (HandDir, Z). The last line returns to the start. Other directions give
            // an empty list.
            var result = new List<Curve>();
            if (lookDir == LookDir.Back)
            {
                var basePt = Location - XYZ.BasisZ * Width / 2 - HandDir * Length / 2;
                var ept = basePt + HandDir * Length;
                var line = Line.CreateBound(basePt, ept);
                result.Add(line);
                basePt = ept;
                ept= basePt + XYZ.BasisZ * Width;
                line = Line.CreateBound(basePt, ept);
                result.Add(line);
                basePt = ept;
                ept = basePt- HandDir * Length;
                line = Line.CreateBound(basePt, ept);
                result.Add(line);
                basePt = ept;
                ept = basePt - XYZ.BasisZ * Width;
                line = Line.CreateBound(basePt, ept);
                result.Add(line);
            }
            

            return result;
        }
    }
}
