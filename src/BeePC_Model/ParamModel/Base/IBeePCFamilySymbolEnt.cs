/*
 * Contract for the parameter entity of a FamilySymbol. Init_FamilySymbol and
 * WriteParamValues_FamilySymbol handle its values, and JudgeIsChnaged_FamilySymbol checks for
 * edits. Defaults can be set or restored. Values move between entities as key-value pairs through
 * GetKeyValues, Paste and IsSimilarTo. The hoist and sleeve-hoist sub-interfaces add adjustment
 * steps.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using System.Windows;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel.Base
{
    public interface IBeePCFamilySymbolEnt
    {
        string Name { get; }
        string NameMark { get; }

        FamilySymbol Fs { get; }

        void ClearAttached();
        void AddAttached(IBeePCChild_Attached attached);

        void Init_FamilySymbol();
        void WriteParamValues_FamilySymbol();

        /// <summary>
        /// Change时，不判断SymbolParams.Ent(因为此时会变化,不判断避免再次开窗会提示一次)
        /// Apply时，判断SymbolParams.Ent  Close时,不判断SymbolParams.Ent
        /// Close时，不判断SymbolParams.Ent
        /// </summary>
        bool JudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType);

        void SetDefaultValues_FamilySymbol();
        void RestoreToDefaultValues_FamilySymbol();//还原默认值

        void PasteValues_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs);

        bool IsSimilarTo_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs);


        /// <summary>
        /// Yields pairs in the same shape that PasteValues_FamilySymbol and
        /// IsSimilarTo_FamilySymbol accept.
        /// </summary>
        IEnumerable<KeyValuePair<string, object>> GetKeyValues_FamilySymbol();
    }

    public interface IBeePCFamilySymbolEnt_Hoist : IBeePCFamilySymbolEnt
    {
        void AdjustHoist();

    }

    public interface IBeePCFamilySymbolEnt_Sleeve_Hoist : IBeePCFamilySymbolEnt
    {
        void AdjustSleeve();
        void AdjustHoist();
        
    }
}
