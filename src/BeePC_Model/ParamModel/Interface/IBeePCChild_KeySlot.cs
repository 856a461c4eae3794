using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_KeySlot : IBeePCChild
    {
        /// <summary>
        /// A key slot or groove, set by normal, box, depth and angle.
        /// </summary>
        KeySlotTypeENUM KeySlotType { get; }

        //勾缝\线槽
        //Wall ：  1/3高   半高
        //		  正      反
        //	 长度， 	宽度   否预埋铁件 厚度

        //Beam：	上   下   变截面
        //		  正   反   
        //		长度， 宽度; //厚度
        // Column ： 距上 距下
        //：上 下   正  反
        //长度， 宽度; //厚度 

        XYZ Normal { get; }
        XYZ Min { get; }
        XYZ Max { get; }
        double Depth { get; }//预埋铁件厚度
        double Angle { get; }

        /// <summary>
        /// Tag holds extra data that depends on the host.
        /// </summary>
        object Tag { get; }
    }
}
