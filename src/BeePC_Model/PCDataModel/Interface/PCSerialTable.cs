using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonInterface.Serial;

namespace BeePC_Model.PCDataModel.Interface
{
    /// <summary>
    /// 观察方向枚举
    /// </summary>
    public enum LookDir
    {
        /// <summary>
        /// 正
        /// </summary>
        Front,
        /// <summary>
        /// 后
        /// </summary>
        Back,
        /// <summary>
        /// 左
        /// </summary>
        Left,
        /// <summary>
        /// 右
        /// </summary>
        Right ,
        /// <summary>
        /// 空
        /// </summary>
        NONE
    }
    /// <summary>
    /// The outline origin differs by part kind, as described below.
    /// </summary>
    public interface IProfile
    {
        /// <summary>
        /// 获取图纸轮廓信息
        /// 墙板:墙板视图具有正左后右四个方向 CAD图框以墙板底部中点为(0,0)坐标
        /// 楼板:楼板为一个具有长宽二维的视图  CAD图框以楼板左下角为(0,0)坐标
        /// </summary>
        /// <param name="atlaVStyle"></param>
        /// <returns></returns>
        List<Curve> GetPCProfile(BeePC_BaseModel.Enum.AtlaViewStyle atlaVStyle);
    }
    /// <summary>
    /// Outline curves selected by viewing direction.
    /// </summary>
    public interface IFsProfile
    {
        List<Curve> GetProFileByDir(LookDir lookDir);
    }
    /// <summary>
    /// 构件序列化接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IPCSerialNum<T>:IOrderpcData
    {
        /// <summary>
        /// X轴方向
        /// </summary>
        XYZ VecX { get; }
        /// <summary>
        /// Y轴方向
        /// </summary>
        XYZ VecY { get; }
        /// <summary>
        /// 构件 
        /// </summary>
        string GjName { get; }

        ElementId PCEleId {get;}
        
        Line CenLine { get; }
        /// <summary>
        /// 距离起点距离（填缝区需要用到）
        /// </summary>
        double distancToSp { get; set; }
        int SymbolTypeID();
        /// <summary>
        /// 序号 
        /// </summary>
        int Index { get; set; }

        List<FSGjDataModel> FsGj { get; }

        /// <summary>
        /// 各构件相同性比较
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        bool Compare(T Model);
        
        /// <summary>
        /// 附件总数量
        /// </summary>
        int FjCount { get; }
        int MJCount { get; }
        int DDType { get; }
        int DDType1 { get; }
        int MJCount1 { get; }
        bool IsFJ { get; }
        /// <summary>
        /// 砼方量
        /// </summary>
        double Volume { get; }
        /// <summary>
        /// 构件重量
        /// </summary>
        double Weight { get; }

        string XX { get; set; }
    }
}

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// 墙板孔洞相对位置
    /// 洞口方向设置  洞口参数属性设置 往往是同一颜色颜色越高优先级越高 下面是洞口优先级:
    /// 顶部--->左侧--->右侧--->底部--->中心孔洞  门窗洞口设置中排序靠前的优先级高 排序可通过属性进行调整且会影响桁架钢筋添加规则
    /// 在将洞口属性进行类型化时 有些属性冲突再进行设置的时候按照熟悉规则忽略
    /// 例如:如果我设置了下洞口点位信息是以中心点 为基点的就收集了改属性数据
    /// 下洞口点位信息是以右点为基点的 数据无法识别，此时就会被忽略
    /// </summary>
    public enum BHoleLocationMode
    {
        /// <summary>
        /// 左点的垂线与洞口顶点线的交点到原点的垂直距离
        /// </summary>
        LT = 0,
        /// <summary>
        /// 右点的垂线与洞口顶点的交点到原点的垂直距离(门窗洞口)
        /// </summary>
        RT = 1,
        /// <summary>
        /// 左点的垂线与洞口底点线的交点到原点的垂直距离
        /// </summary>
        LB = 2,
        /// <summary>
        /// 右点的垂线与洞口底点线的交点到原点端垂直距离(门窗洞口)
        /// </summary>
        RB = 3,
        /// <summary>
        /// 中心点到原点的垂直距离
        /// </summary>
        Center = 4,
        /// <summary>
        /// 阳台外页板、全面砖等构件由于钩缝洞口的存在方式
        /// 左右两点在洞宽方向占整个洞口宽度的1/3 顶边距离向下400、底边距离向上400范围内
        /// 中心左右500区域的面积范围内都存在钩缝洞口
        /// </summary>
        BalconyHJHole = 5,
        /// <summary>
        /// 同 LT（BanHoleModel 的写法）
        /// </summary>
        Lt = LT
    }
    /// <summary>
    /// 门窗洞口方向
    /// </summary>
    public enum BHoleDirection
    {
        /// <summary>
        /// 顶部
        /// </summary>
        Up,
        /// <summary>
        /// 正面
        /// </summary>
        Front,
        /// <summary>
        /// 侧面
        /// </summary>
        Left,
        /// <summary>
        /// 同 Up（BanHoleModel 的写法）
        /// </summary>
        UP = Up
    }
}
