/*
 * Contract for a view model that is given a WPF window and painter and a Revit FamilySymbol, and
 * that clears invalid objects, history and the window.
 */
using System.Windows;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel.Base
{
    public interface IBeePCViewModel
    {
        void SetShowingInfos(Window window,IUIPaint uiPaint);
        void SetFamilySymbol(Autodesk.Revit.DB.FamilySymbol fs);
        

        void RemoveNonValidObject();
        void RevokeHistory();

        void RemoveWindow();
    }
}
