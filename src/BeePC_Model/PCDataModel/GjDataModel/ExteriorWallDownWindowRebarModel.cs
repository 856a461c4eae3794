/*
 * Reads the below-window rebar settings of a family instance into read-only fields and builds one
 * straight LineRaber from them. The constructor looks up each parameter by name. GetLineRaber then
 * places the bar from the inherited Location and the parent's X direction, using the length,
 * diameter and grade. Opening width, left and right extension, distance to wall and leaf thickness
 * are exposed as properties.
 */
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.BaseRaberData;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public  class ExteriorWallDownWindowRebarModel:FSGjDataModel
    {
        private double _widthOfPortal;
        private double _rebarOfWindowDRLength;
        private double _rebarOfWindowDLLength;
        private double _rebarDisToWall;
        private double _dbanThinkness;
        private double _rebarDia;
        private double _rebarLength;
        private string _rebarLevel;

        public string RebarLevel => _rebarLevel;

        /// <summary>
        /// 洞口宽度
        /// </summary>
        public double WidthOfPortal => _widthOfPortal;

        /// <summary>
        /// 窗下筋右边伸出距离
        /// </summary>
        public double RebarOfWindowDRLength => _rebarOfWindowDRLength;

        /// <summary>
        /// 窗下筋左边伸出距离
        /// </summary>
        public double RebarOfWindowDLLength => _rebarOfWindowDLLength;

        /// <summary>
        /// 钢筋距墙边距离
        /// </summary>
        public double RebarDisToWall => _rebarDisToWall;

        /// <summary>
        /// 内叶板厚度
        /// </summary>
        public double DbanThinkness => _dbanThinkness;
        /// <summary>
        /// 钢筋长度
        /// </summary>
        public double RebarLength => _rebarLength;
        /// <summary>
        /// 窗下筋直径
        /// </summary>
        public double RebarDia => _rebarDia;

        /// <summary>
        /// Each value comes from the first match that GetParameters returns for that name. When
        /// there is no match, the field keeps its default, 0 for the numbers and null for the
        /// grade, and no error is raised. The base constructor runs first, so the inherited
        /// Location and Parent are already set.
        /// </summary>
        public ExteriorWallDownWindowRebarModel(FamilyInstance instance) : base(instance)
        {
            var pra = instance.GetParameters("洞口宽度").FirstOrDefault();
            if (pra != null)
            {
                _widthOfPortal = pra.AsDouble();
            }
            pra = instance.GetParameters("窗下筋右边伸出距离").FirstOrDefault();
            if (pra != null)
            {
                _rebarOfWindowDRLength = pra.AsDouble();
            }
            pra = instance.GetParameters("窗下筋左边伸出距离").FirstOrDefault();
            if (pra != null)
            {
                _rebarOfWindowDLLength = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋距墙边距离").FirstOrDefault();
            if (pra != null)
            {
                _rebarDisToWall = pra.AsDouble();
            }
            pra = instance.GetParameters("内叶板厚度").FirstOrDefault();
            if (pra != null)
            {
                _dbanThinkness = pra.AsDouble();
            }
            pra = instance.GetParameters("窗下筋直径").FirstOrDefault();
            if (pra != null)
            {
                _rebarDia = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋长度").FirstOrDefault();
            if (pra != null)
            {
                _rebarLength = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋等级").FirstOrDefault();
            if (pra != null)
            {
                _rebarLevel = pra.AsString();
            }
        }

        /// <summary>
        /// Centres the bar on Location along Parent.VecX, with half of RebarLength to each side: a
        /// length of 4 puts RaberSp at Location minus 2·VecX and RaberEp at Location plus 2·VecX.
        /// The name is fixed to "3c".
        /// </summary>
        public LineRaber GetLineRaber()
        {
            var result = new LineRaber();
            var dvec = Location - Parent.VecY * (DbanThinkness - _rebarDisToWall);
           
            
            result.Dia = _rebarDia;
            result.RaberSp = Location - Parent.VecX * _rebarLength / 2;
            result.RaberEp = Location + Parent.VecX * _rebarLength / 2;
            // Stays null when the instance has no grade parameter, and is passed on unchanged.
            result.RebarLevel = _rebarLevel;
            result.Name = "3c";
            return result;
        }
    }
}
