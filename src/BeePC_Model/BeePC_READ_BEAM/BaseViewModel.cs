/*
 * Abstract base for dialog view models. The constructor stores the Revit UI application and the
 * edited instance data, and neither can be replaced later because both properties are get-only.
 */
using Autodesk.Revit.UI;

namespace BeePC_READ_BEAM
{
    /// <summary>
    /// 构件实例对话框视图模型的基类：Revit 应用和所编辑的构件实例数据
    /// </summary>
    /// <typeparam name="T">构件实例数据</typeparam>
    public abstract class BaseViewModel<T>
    {
        protected BaseViewModel(UIApplication uiApp, T familyInstanceEnt)
        {
            this.uiApp = uiApp;
            FamilyInstanceEnt = familyInstanceEnt;
        }

        protected UIApplication uiApp { get; }

        /// <summary>
        /// 所编辑的构件实例数据
        /// </summary>
        public T FamilyInstanceEnt { get; }
    }
}
