/*
 * Reads one beam cut-out from a beam family instance's parameters and turns it into a cutting box.
 * The constructor looks up the instance from the BeamDataModel's document and id.
 * IntersectShapeDataRead then fills in the cut sizes, the stirrup hole values and the cut flag,
 * and builds IntersecShape. ReadIsCutRebar sets IsNoCutRebar from sixteen waist-rebar cut
 * positions. paramIndex chooses which numbered set of parameters is read, so one beam can carry
 * several such cut-outs.
 */
using BeePC_BaseModel.CommonModel;
using BeePC_ResourceLibrary.RevitLibrary;
using Autodesk.Revit.DB;

namespace BeePC_Model.PCDataModel
{
    public class BeamHole
    {
        /// <summary>
        /// Supplies the document, element id, bounding box, VecX and RightAside used to read and
        /// place the cut.
        /// </summary>
        BeamDataModel _beamDataModel;

        //参数读取

        #region 读取梁开洞数据
        double _hoopHolePos;
        double _hoopHoleWidth;
        int _bodyIsCut;
        public ModelBoundBox IntersecShape { get; private set; }
        public double beamCutWidth { get; private set; }
        public double beamCutHPos { get; private set; }
        public double beamCutDepth { get; private set; }
        public double beamCutDepthPos { get; private set; }
        public double beamCutVPos { get; private set; }
        public double beamCutHeight { get; private set; }
        public bool IsNoCutRebar { get; private set; }
        public double HoopHolePos { get { return _hoopHolePos; } }
        public double HoopHoleWidth { get { return _hoopHoleWidth; } }
        public int BodyIsCut { get { return _bodyIsCut; } }
        /// <summary>
        /// 读取梁开洞数据
        /// </summary>
        public BeamHole(BeamDataModel beamModel, int paramIndex)
        {
            _beamDataModel = beamModel;
            FamilyInstance instance = _beamDataModel.Doc.GetElement(_beamDataModel.Id) as FamilyInstance;
            this.IntersectShapeDataRead(instance, paramIndex);
            this.IsNoCutRebar = ReadIsCutRebar(instance, paramIndex);
        }
        /// <summary>
        /// 附属梁切断数据读取
        /// </summary>
        private void IntersectShapeDataRead(FamilyInstance instance, int paramindex)
        {
            // Index 0 reads the names with no suffix, while index 2 reads names such as "梁身切断宽度2".
            // ReadIsCutRebar uses the same suffix rule.
            string index = paramindex == 0 ? "" : paramindex.ToString();
            beamCutWidth = instance.ReadParamers("梁身切断宽度" + index);
            beamCutHPos = instance.ReadParamers("梁身切断横向位置" + index);
            beamCutDepth = instance.ReadParamers("梁身切断深度" + index);
            beamCutDepthPos = instance.ReadParamers("梁身切断深度位置" + index);
            beamCutVPos = instance.ReadParamers("梁身切断竖向位置" + index);
            beamCutHeight = instance.ReadParamers("梁身切断高度" + index);
            _hoopHolePos = instance.ReadParamers("箍筋洞口位置" + index);
            _hoopHoleWidth = instance.ReadParamers("箍筋洞口宽度" + index);
            _bodyIsCut = instance.ReadParamersInt("梁身是否需要切断" + index);
            // The right-hand corners start at the box's BRUPt and BRDPt, step back along VecX by
            // the horizontal position plus RightAside, and rise by the vertical position. The
            // left-hand corners lie a further cut width back along VecX.
            XYZ RBupPt = _beamDataModel.BoundBox.BRUPt - _beamDataModel.VecX * (beamCutHPos + _beamDataModel.RightAside) 
                + XYZ.BasisZ * beamCutVPos;
            XYZ RBdwPt = _beamDataModel.BoundBox.BRDPt - _beamDataModel.VecX * (beamCutHPos + _beamDataModel.RightAside) 
                + XYZ.BasisZ * beamCutVPos;
            XYZ LBupPt = RBupPt - _beamDataModel.VecX * beamCutWidth;
            XYZ LBdwPt = RBdwPt - _beamDataModel.VecX * beamCutWidth;
            // IntersecShape is built only when the cut flag reads 1; otherwise it stays null,
            // although the sizes above are still read and exposed.
            if (_bodyIsCut == 1)
            {
                IntersecShape = new ModelBoundBox(LBdwPt, RBdwPt, RBupPt, LBupPt, beamCutHeight, XYZ.BasisZ);
            }
        }

        /// <summary>
        /// ReadIsCutRebar
        /// </summary>
        private bool ReadIsCutRebar(FamilyInstance instance, int paramindex)
        {
            string index = paramindex == 0 ? "" : paramindex.ToString();
            double p10 = instance.ReadParamers("腰筋00切断终点位置" + index);
            double p11 = instance.ReadParamers("腰筋00切断起点位置" + index);
            double p12 = instance.ReadParamers("腰筋01切断终点位置" + index);
            double p13 = instance.ReadParamers("腰筋01切断起点位置" + index);
            double p20 = instance.ReadParamers("腰筋10切断终点位置" + index);
            double p21 = instance.ReadParamers("腰筋10切断起点位置" + index);
            double p22 = instance.ReadParamers("腰筋11切断终点位置" + index);
            double p23 = instance.ReadParamers("腰筋11切断起点位置" + index);
            double p30 = instance.ReadParamers("腰筋20切断终点位置" + index);
            double p31 = instance.ReadParamers("腰筋20切断起点位置" + index);
            double p32 = instance.ReadParamers("腰筋21切断终点位置" + index);
            double p33 = instance.ReadParamers("腰筋21切断起点位置" + index);
            double p40 = instance.ReadParamers("腰筋30切断终点位置" + index);
            double p41 = instance.ReadParamers("腰筋30切断起点位置" + index);
            double p42 = instance.ReadParamers("腰筋31切断终点位置" + index);
            double p43 = instance.ReadParamers("腰筋31切断起点位置" + index);
            // Returns true only when all sixteen start and end positions read 0, meaning no waist
            // bar in this parameter set is cut; any non-zero value gives false.
            if (p10 == 0 && p11 == 0 && p12 == 0 && p13 == 0 && p20 == 0 && p21 == 0 && p22 == 0 && p23 == 0 &&
                p30 == 0 && p31 == 0 && p32 == 0 && p33 == 0 && p40 == 0 && p41 == 0 && p42 == 0 && p43 == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
