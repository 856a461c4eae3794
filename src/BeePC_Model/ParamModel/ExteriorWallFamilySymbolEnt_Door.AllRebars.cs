/*
 * Collects the annotation and rebar children of a door-type exterior wall family symbol.
 * Get_TipExs places four tip markers around the element's bounding cube, and GetHoist_RingSetting
 * builds the hoisting ring setting from the class's ring properties. GetRebars_All and
 * GetRebarFlags_All concatenate the results of their part getters into one list each, so the
 * returned order follows the order of the AddRange calls.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt,
        IBeePCHost_ExteriorWall_Door
    {
        public IEnumerable<IBeePCChild_TipEx> Get_TipExs()
        {
            // Cube is read once, so all four markers are placed against the same bounds.
            var cube = Cube;
            // Markers labelled "1" are centered in X, 250 below the start Z and 250 above the end
            // Z. Markers labelled "2" are centered in Z, 300 outside the X start and end. For
            // example, X 0..1000 and Z 0..2000 give (500,0,-250), (500,0,2250), (-300,0,1000) and
            // (1300,0,1000).
            List<IBeePCChild_TipEx> res = new List<IBeePCChild_TipEx>()
            {
                new BeePCChildEnt_TipEx(this,new XYZ((cube.XLength_End+cube.XLength_Start)/2, 0, cube.ZLength_Start-250),1+"",new System.Windows.Vector(0,0),0,1),
                new BeePCChildEnt_TipEx(this,new XYZ((cube.XLength_End+cube.XLength_Start)/2, 0, cube.ZLength_End+250),1+"",new System.Windows.Vector(0,0),0,1),
                //X
                new BeePCChildEnt_TipEx(this,new XYZ(cube.XLength_Start - 300, 0, (cube.ZLength_End + cube.ZLength_Start) / 2), 2+"",new System.Windows.Vector(0,0),0,4),
                new BeePCChildEnt_TipEx(this,new XYZ(cube.XLength_End + 300, 0, (cube.ZLength_End + cube.ZLength_Start) / 2), 2+"",new System.Windows.Vector(0,0),0,4),
            };

            return res;
        }

        public override IBeePCChild_Hoist_RingSetting GetHoist_RingSetting()
        {
            return new BeePCChildEnt_Hoist_RingSetting(this, this, 1, Ring_DiameterProperty, Ring_Length_HProperty,
                Ring_Height_TopProperty,Ring_Height_BottomProperty, Ring_TurnDiameterProperty,Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty);
        }
        /// <summary>
        /// 获取所有钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_HaveID> GetRebars_All()
        {
            // Parts are appended in this order: header top bars, header bottom bars, hoops,
            // lacings, left column, right column, then outer leaf bars.
            List<IBeePCChild_HaveID> @return = new List<IBeePCChild_HaveID>();
            //1G冒头上钢筋
            @return.AddRange(GetRebarHs_1Za());
            //1G冒头下钢筋
            @return.AddRange(GetRebarHs_1Zb());

            //1G箍筋
            @return.AddRange(GetHoopingVs_1G());

            //1G拉钩
            @return.AddRange(GetLacings_1L());

            //左暗柱
            @return.AddRange(GetRebarVs_Left());//左竖筋
            // The left and right hoop getters both receive the same argument, 0.
            @return.AddRange(GetHoopingHs_Left(0));//左水平箍筋
            @return.AddRange(GetLacings_Left());//左拉钩

            //右暗柱
            @return.AddRange(GetRebarVs_Right());//右竖筋
            @return.AddRange(GetHoopingHs_Right(0));//右水平箍筋
            @return.AddRange(GetLacings_Right());//右拉钩

            //外叶板墙筋
            @return.AddRange(GetOuterleafRebar_Hs());//外叶板墙筋 水平
            @return.AddRange(GetOuterleafRebar_Vs());//外叶板墙筋 竖向

            return @return;
        }

        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All()
        {
            List<IBeePCChild_RebarFlag> @return = new List<IBeePCChild_RebarFlag>();

            //前面
            @return.AddRange(GetRebarFlags_Front());
            //顶面
            @return.AddRange(GetRebarFlags_Top());

            //右面
            @return.AddRange(GetRebarFlags_Right());
            // Outer leaf flags are appended after the front, top and right face flags.
            @return.AddRange(GetRebarFlags_FromFront_Outerleaf());

            return @return;
        }
    }
}
