/*
 * Declares the two creators behind attached components on a Revit host. The symbol creator holds a
 * FamilySymbol and its parameter collection. It places instances in three ways: at a point with
 * named double values, in proportion to an existing attached child, or by user drawing through the
 * UIApplication. It also returns instance creators, built from a string or from a placed
 * FamilyInstance. An instance creator holds angle, parent and mirror state and can copy itself.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 构件实例生成器
    /// </summary>
    public interface IComponentInstanceCreator
    {
        double GlobalAngle { get; set; }

        int Parent { get; set; }
        bool IsHasParent { get; }

        void Mirror(bool isHorizontal);

        IComponentInstanceCreator GetCopy();
    }

    /// <summary>
    /// 符号生成器
    /// </summary>
    public interface IComponentSymbolCreator
    {
        /// <summary>
        /// 保存 Symbol参数
        /// </summary>
        event Action<BeePCComponentSymbolBase> ParamToSaved;

        FamilySymbol Fs { get; }

        bool IsMultiCreator { get; }
        bool IsNeedFamilySymbolEdit { get; }//是否需要设置FamilySymbol参数界面 默认否
        ComponentOrientationENUM ComponentOrientation { get; }
        ComponentypeENUM ComponentType { get; }
        RevitParamCollection SymbolParams { get; }


        /// <summary>
        /// 构造Symbol
        /// </summary>
        void CreateInstance(FamilyInstance host, XYZ xyz, Dictionary<string, double> instanceParams);

        /// <summary>
        /// 等比构造实例
        /// </summary>
        void CreateInstance(FamilyInstance host, IBeePCChild_Attached instance, BaseElementParamEnt baseElementParamEnt);


        /// <summary>
        /// 根据绘制构造实例
        /// </summary>
        void CreateInstance_User(UIApplication app);

        /// <summary>
        /// 保存参数到构件
        /// </summary>
        void SaveSymbolParams();
        /// <summary>
        /// Returns the same name-to-double shape that the point overload of CreateInstance accepts.
        /// </summary>
        Dictionary<string, double> GetInstanceParams(FamilyInstance fi);

        IComponentInstanceCreator GetInstanceCreator(string objectStr);
        IComponentInstanceCreator GetInstanceCreator(FamilyInstance fi);
    }
}
