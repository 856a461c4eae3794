/*
 * Keeps one cached view model per precast component kind (floor, balcony floor, beam, stair,
 * column, wall, exterior wall) for each Revit document, and prepares that model for a UI window
 * and painter. Each public Get method calls the matching private Init method, which looks up the
 * cached pair for the document, rebuilds it when missing or when the document holds none of that
 * kind's families, and applies the requested family symbol. The Get method then binds or clears
 * the selected FamilyInstance, rebuilds attached component entries where it needs to, sets the
 * preview rotation and calls Paint. All the cache lists belong to the single instance returned by
 * Instance, and RemoveViewModel is the only place that drops a cached pair. IsBeePCFamilyInstance
 * and IsBeePCElement are separate name checks against PCSelectionFilter.Names.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 【预制构件】逻辑功能类
    /// </summary>
    public class PCViewModelUtils : NotifyPropertyChangedClass
    {
        #region 管理器直接调用接口方法

        /// <summary>
        /// 获取指定族类型族符号容器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public FloorFamilySymbolEnt GetFloorFamilySymbolEnt(UIApplication uiApp, FamilySymbol fs)
        {
            // A null type returns null before any cache lookup, so no view model is created or
            // changed for a missing symbol.
            if (fs == null)
            {
                return null;
            }

            // isToChangeFs is false, so the cached floor view model is fetched or rebuilt without
            // switching its current family symbol; this call only reads its FamilyEnts.
            FloorViewModel viewModel = InitFloorViewModel(uiApp, null, null, fs, false);
            // FamilyEnts is a collection of groups, so both levels are scanned and the first entry
            // whose Fs has the same ElementId as fs is returned; if no entry matches, the loop
            // falls through to null.
            foreach (var item in viewModel.FamilyEnts)
            {
                foreach (var sItem in item)
                {
                    if (sItem.Fs.Id == fs.Id)
                    {
                        return sItem;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public FloorViewModel GetFloorViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Floor> uiPaint, FamilySymbol fs)
        {
            // Uses the active document of uiApp to pick the cached model and applies fs as the
            // current symbol when fs is non-null.
            FloorViewModel result = InitFloorViewModel(uiApp, window, uiPaint, fs);
            // Unbinding the instance keeps a placed instance bound by an earlier Component,
            // Attached or Adjust call from carrying over into this type-only view; the
            // null-conditional skips the step when no symbol entry is selected.
            result.FamilySymbolEnt?.SetFamilyInstance(null);
            // A type-only view has no placed orientation, so the preview rotation is reset to 0
            // degrees; the instance-based methods derive it from HandOrientation instead.
            result.UIPaint?.SetRotate(0);
            // Paint runs only when a symbol entry exists; otherwise the painter is left as it was.
            if (result.FamilySymbolEnt != null)
            {
                result.UIPaint?.Paint(result.FamilySymbolEnt, result.FamilySymbolEnt.ShowMode);
            }
            return result;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public FloorViewModel GetFloorViewModel(Document doc, Window window, IUIPaint<IBeePCHost_Floor> uiPaint, FamilySymbol fs)
        {
            // Same sequence as the UIApplication overload, but the cache is searched and filled
            // with the given Document rather than the active one.
            FloorViewModel result = InitFloorViewModel(doc, window, uiPaint, fs);
            result.FamilySymbolEnt?.SetFamilyInstance(null);
            result.UIPaint?.SetRotate(0);
            if (result.FamilySymbolEnt != null)
            {
                result.UIPaint?.Paint(result.FamilySymbolEnt, result.FamilySymbolEnt.ShowMode);
            }
            return result;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象-构件管理器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public FloorViewModel GetFloorViewModel_Component(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Floor> uiPaint, FamilyInstance fi, BeePCComponentManager beePCComponentManager)
        {
            // fi?.Symbol passes null through when fi is null, but the lines below dereference fi
            // and FamilySymbolEnt directly, so this method expects a placed instance.
            FloorViewModel viewModel = InitFloorViewModel(uiApp, window, uiPaint, fi?.Symbol);
            // SelectedFi is recorded on the view model before the symbol entry is bound to the
            // same instance.
            viewModel.SelectedFi = fi;
            viewModel.FamilySymbolEnt.SetFamilyInstance(fi);
            // The sub-component handed to SetComponent is found by turning each of fi's
            // sub-component ids into a FamilyInstance and keeping the first whose Name is in
            // FloorSelectionFilter.SubNames; if none matches, SetComponent receives null.
            beePCComponentManager.SetComponent(
                viewModel.FamilySymbolEnt,
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => FloorSelectionFilter.SubNames.Contains(p.Name)));
            // The angle is measured from HandOrientation to the X axis, counterclockwise about Z,
            // and converted from radians to degrees; a hand direction of (1,0,0) gives 0, and
            // (0,1,0) gives 3π/2 radians, which is 270 degrees.
            viewModel.UIPaint?.SetRotate(fi.HandOrientation.AngleOnPlaneTo(XYZ.BasisX, XYZ.BasisZ) * 180.0 / Math.PI);
            // Painting comes after SetRotate so the preview is drawn with the instance's
            // orientation.
            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);
            return viewModel;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public FloorViewModel GetFloorViewModel_Attached(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Floor> uiPaint, FamilyInstance fi, BeePCComponentCreator attachedCreator)
        {
            FloorViewModel viewModel = InitFloorViewModel(uiApp, window, uiPaint, fi?.Symbol);
            // Binding to null and then to fi puts the entry through a full unbind and rebind on
            // every call, even when the cached entry already held fi.
            viewModel.FamilySymbolEnt.SetFamilyInstance(null);
            viewModel.SelectedFi = fi;
            viewModel.FamilySymbolEnt.SetFamilyInstance(fi);
            
            // Attached entries are cleared before the refill so entries from an earlier call or
            // another instance do not build up; each ent returned by the helper is then added in
            // turn.
            viewModel.FamilySymbolEnt.ClearAttached();
            // The helper receives the first sub-component whose Name is in
            // FloorSelectionFilter.SubNames (or null), the current symbol entry and the creator
            // list taken from attachedCreator.
            BeePCComponentCreator.GetAllComponentEntsFormPC(
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => FloorSelectionFilter.SubNames.Contains(p.Name)),
                viewModel.FamilySymbolEnt,
                attachedCreator.ComponentCreators).ForEach(p => viewModel.FamilySymbolEnt.AddAttached(p));

            // Same radians-to-degrees rotation as in the Component path, applied before painting.
            viewModel.UIPaint?.SetRotate(fi.HandOrientation.AngleOnPlaneTo(XYZ.BasisX, XYZ.BasisZ) * 180.0 / Math.PI);
            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);
            return viewModel;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public FloorViewModel GetFloorViewModel_Adjust(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Floor> uiPaint, FamilyInstance fi, BeePCComponentCreator floorAdjustCreator)
        {
            // Follows the same steps as GetFloorViewModel_Attached; only the source of the
            // component creators differs, coming from floorAdjustCreator.
            FloorViewModel viewModel = InitFloorViewModel(uiApp, window, uiPaint, fi?.Symbol);
            viewModel.FamilySymbolEnt.SetFamilyInstance(null);
            viewModel.SelectedFi = fi;
            viewModel.FamilySymbolEnt.SetFamilyInstance(fi);
            // Clearing first means the entry ends up holding only the ents built from this
            // instance's sub-component.
            viewModel.FamilySymbolEnt.ClearAttached();
            BeePCComponentCreator.GetAllComponentEntsFormPC(
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => FloorSelectionFilter.SubNames.Contains(p.Name)),
                viewModel.FamilySymbolEnt,
                floorAdjustCreator.ComponentCreators).ForEach(p => viewModel.FamilySymbolEnt.AddAttached(p));
            viewModel.UIPaint?.SetRotate(fi.HandOrientation.AngleOnPlaneTo(XYZ.BasisX, XYZ.BasisZ) * 180.0 / Math.PI);
            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);
            return viewModel;
        }

        #endregion

        /// <summary>
        /// The private constructor leaves Instance as the only way to obtain this class, so every
        /// caller shares the same cache lists.
        /// </summary>
        private PCViewModelUtils() { }
        private static PCViewModelUtils instance;
        /// <summary>
        /// Created on the first read and reused afterwards; no lock is taken around the null check.
        /// </summary>
        public static PCViewModelUtils Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PCViewModelUtils();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each list pairs a Document with the view model built for it; the Init methods search and
        /// append, and RemoveViewModel removes. A view model is looked up through its Document,
        /// never by index.
        /// </summary>
        private List<Tuple<Document, FloorViewModel>> floorTuples = new List<Tuple<Document, FloorViewModel>>();
        private List<Tuple<Document, BalconyFloorViewModel>> balconyFloorTuples = new List<Tuple<Document, BalconyFloorViewModel>>();
        private List<Tuple<Document, BeamViewModel>> beamTuples = new List<Tuple<Document, BeamViewModel>>();
        private List<Tuple<Document, StairViewModel>> stairTuples = new List<Tuple<Document, StairViewModel>>();
        private List<Tuple<Document, ColumnViewModel>> columnTuples = new List<Tuple<Document, ColumnViewModel>>();
        private List<Tuple<Document, WallViewModel>> wallTuples = new List<Tuple<Document, WallViewModel>>();
        private List<Tuple<Document, ExteriorWallViewModel>> exteriorWallTuples = new List<Tuple<Document, ExteriorWallViewModel>>();

        #region 楼板

        /// <summary>
        /// 初始化或获取楼板的数据-构件管理器条件下
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="window"></param>
        /// <param name="uiPaint"></param>
        /// <param name="fs"></param>
        /// <param name="isToChangeFs"></param>
        /// <returns></returns>
        private FloorViewModel InitFloorViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Floor> uiPaint, FamilySymbol fs, bool isToChangeFs = true)
        {
            // Scans the cached pairs and stops at the first one whose document matches the active
            // document.
            FloorViewModel viewModel = null;
            foreach (var item in floorTuples)
            {
                // Documents that are closed or otherwise invalid are skipped before
                // GetDocumentVersion is called on them; their pairs stay in the list.
                if (item.Item1.IsValidObject)
                {
                    // A match requires the VersionGUID reported by Document.GetDocumentVersion to
                    // be equal for the active document and the cached one.
                    if (Document.GetDocumentVersion(uiApp.ActiveUIDocument.Document).VersionGUID == Document.GetDocumentVersion(item.Item1).VersionGUID)
                    {
                        viewModel = item.Item2;
                        break;
                    }
                }
            }
            // A new model is built when no pair matched or when the active document contains no
            // Family whose Name is in FloorSelectionFilter.Names; since || short-circuits, the
            // collector only runs once a cached model was found. Example: a matching model exists
            // but none of the floor families are loaded any more, so the old model is discarded
            // and rebuilt.
            if (viewModel == null ||
                new FilteredElementCollector(uiApp.ActiveUIDocument.Document)
                .OfClass(typeof(Family))
                .FirstOrDefault(p => FloorSelectionFilter.Names.Contains(p.Name)) == null)
            {
                if (viewModel != null)
                {
                    // Removing the old pair before adding the new one keeps the list from holding
                    // two models for the same document.
                    RemoveViewModel(viewModel);
                }
                // The new model gets window and uiPaint exactly as passed, including null, and is
                // registered under the active document.
                viewModel = new FloorViewModel(uiApp, window, uiPaint);
                floorTuples.Add(new Tuple<Document, FloorViewModel>(uiApp.ActiveUIDocument.Document, viewModel));
            }
            else
            {
                // On reuse only non-null arguments overwrite, so callers such as
                // GetFloorFamilySymbolEnt that pass null keep the window and painter from the
                // earlier call.
                if (window != null) { viewModel.Window = window; }
                if (uiPaint != null) { viewModel.UIPaint = uiPaint; }
            }
            // Runs on both the new and the reused path, before any symbol is applied.
            viewModel.RemoveNonValidObject();
            // The symbol changes only when one is given and the caller allows it; otherwise the
            // model keeps its current selection.
            if ((fs != null) && isToChangeFs)
            {
                viewModel.SetFamilySymbol(fs);
            }
            return viewModel;
        }

        /// <summary>
        /// 初始化或获取楼板的数据-构件管理器条件下
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="window"></param>
        /// <param name="uiPaint"></param>
        /// <param name="fs"></param>
        /// <param name="isToChangeFs"></param>
        /// <returns></returns>
        private FloorViewModel InitFloorViewModel(Document doc, Window window, IUIPaint<IBeePCHost_Floor> uiPaint, FamilySymbol fs, bool isToChangeFs = true)
        {
            // Same lookup and rebuild rules as the UIApplication overload, keyed on doc; both
            // overloads share floorTuples, so a model registered by one can be found by the other
            // when the version GUIDs are equal.
            FloorViewModel viewModel = null;
            foreach (var item in floorTuples)
            {
                if (item.Item1.IsValidObject)
                {
                    if (Document.GetDocumentVersion(doc).VersionGUID == Document.GetDocumentVersion(item.Item1).VersionGUID)
                    {
                        viewModel = item.Item2;
                        break;
                    }
                }
            }
            // The family check runs against doc, not the active document.
            if (viewModel == null ||
                new FilteredElementCollector(doc)
                .OfClass(typeof(Family))
                .FirstOrDefault(p => FloorSelectionFilter.Names.Contains(p.Name)) == null)
            {
                if (viewModel != null)
                {
                    RemoveViewModel(viewModel);
                }
                // Built with the Document constructor and registered under doc.
                viewModel = new FloorViewModel(doc, window, uiPaint);
                floorTuples.Add(new Tuple<Document, FloorViewModel>(doc, viewModel));
            }
            else
            {
                if (window != null) { viewModel.Window = window; }
                if (uiPaint != null) { viewModel.UIPaint = uiPaint; }
            }
            viewModel.RemoveNonValidObject();
            if ((fs != null) && isToChangeFs)
            {
                viewModel.SetFamilySymbol(fs);
            }
            return viewModel;
        }

        #endregion

        #region 阳台楼板

        /// <summary>
        /// 获取指定族类型族符号容器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public BalconyFloorFamilySymbolEnt GetBalconyFloorFamilySymbolEnt(UIApplication uiApp, FamilySymbol fs)
        {
            // A null type returns null without touching the balcony floor cache.
            if (fs == null)
            {
                return null;
            }

            // Read-only lookup: the cached model is fetched or rebuilt but its symbol is not
            // switched, then its grouped FamilyEnts are searched by ElementId.
            BalconyFloorViewModel viewModel = InitBalconyFloorViewModel(uiApp, null, null, fs, false);
            foreach (var item in viewModel.FamilyEnts)
            {
                foreach (var sItem in item)
                {
                    if (sItem.Fs.Id == fs.Id)
                    {
                        return sItem;
                    }
                }
            }

            // Reached when no entry's Fs has the same id as fs.
            return null;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public BalconyFloorViewModel GetBalconyFloorViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_BalconyFloor> uiPaint, FamilySymbol fs)
        {
            // Same flow as the floor type-only view: unbind any instance, reset rotation to 0, and
            // paint only when a symbol entry exists.
            BalconyFloorViewModel result = InitBalconyFloorViewModel(uiApp, window, uiPaint, fs);
            result.FamilySymbolEnt?.SetFamilyInstance(null);
            result.UIPaint?.SetRotate(0);
            if (result.FamilySymbolEnt != null)
            {
                result.UIPaint?.Paint(result.FamilySymbolEnt, result.FamilySymbolEnt.ShowMode);
            }
            return result;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象-构件管理器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public BalconyFloorViewModel GetBalconyFloorViewModel_Component(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_BalconyFloor> uiPaint, FamilyInstance fi, BeePCComponentManager beePCComponentManager)
        {
            // Expects a placed instance; fi and FamilySymbolEnt are dereferenced below without
            // checks.
            BalconyFloorViewModel viewModel = InitBalconyFloorViewModel(uiApp, window, uiPaint, fi?.Symbol);
            viewModel.SelectedFi = fi;
            viewModel.FamilySymbolEnt.SetFamilyInstance(fi);
            // The sub-component is the first nested instance whose Name is in
            // BalconyFloorSelectionFilter.SubNames, or null when none matches.
            beePCComponentManager.SetComponent(
                viewModel.FamilySymbolEnt,
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => BalconyFloorSelectionFilter.SubNames.Contains(p.Name)));
            // Rotation in degrees from HandOrientation to the X axis about Z, as in the floor
            // methods.
            viewModel.UIPaint?.SetRotate(fi.HandOrientation.AngleOnPlaneTo(XYZ.BasisX, XYZ.BasisZ) * 180.0 / Math.PI);
            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);
            return viewModel;
        }

        /// <summary>
        /// 初始化或获取阳台楼板的数据-构件管理器条件下
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="window"></param>
        /// <param name="uiPaint"></param>
        /// <param name="fs"></param>
        /// <param name="isToChangeFs"></param>
        /// <returns></returns>
        private BalconyFloorViewModel InitBalconyFloorViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_BalconyFloor> uiPaint, FamilySymbol fs, bool isToChangeFs = true)
        {
            // Looks up, rebuilds or reuses the balcony floor model with the same rules as
            // InitFloorViewModel, using balconyFloorTuples and BalconyFloorSelectionFilter.Names.
            BalconyFloorViewModel viewModel = null;
            foreach (var item in balconyFloorTuples)
            {
                if (item.Item1.IsValidObject)
                {
                    if (Document.GetDocumentVersion(uiApp.ActiveUIDocument.Document).VersionGUID == Document.GetDocumentVersion(item.Item1).VersionGUID)
                    {
                        viewModel = item.Item2;
                        break;
                    }
                }
            }
            // Rebuild when nothing matched or no balcony floor family is loaded in the active
            // document.
            if (viewModel == null ||
               new FilteredElementCollector(uiApp.ActiveUIDocument.Document)
               .OfClass(typeof(Family))
               .FirstOrDefault(p => BalconyFloorSelectionFilter.Names.Contains(p.Name)) == null)
            {
                if (viewModel != null)
                {
                    RemoveViewModel(viewModel);
                }
                viewModel = new BalconyFloorViewModel(uiApp, window, uiPaint);
                balconyFloorTuples.Add(new Tuple<Document, BalconyFloorViewModel>(uiApp.ActiveUIDocument.Document, viewModel));
            }
            else
            {
                // Null window or painter leaves the earlier ones in place.
                if (window != null) { viewModel.Window = window; }
                if (uiPaint != null) { viewModel.UIPaint = uiPaint; }
            }
            viewModel.RemoveNonValidObject();
            if ((fs != null) && isToChangeFs)
            {
                viewModel.SetFamilySymbol(fs);
            }
            return viewModel;
        }

        #endregion

        #region 梁

        /// <summary>
        /// 获取指定族类型族符号容器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public BeamFamilySymbolEnt GetBeamFamilySymbolEnt(UIApplication uiApp, FamilySymbol fs)
        {
            // A null type returns null before any beam cache lookup.
            if (fs == null)
            {
                return null;
            }

            // The symbol is not switched; only FamilyEnts is read.
            BeamViewModel viewModel = InitBeamViewModel(uiApp, null, null, fs, false);
            foreach (var item in viewModel.FamilyEnts)
            {
                foreach (var sItem in item)
                {
                    if (sItem.Fs.Id == fs.Id)
                    {
                        return sItem;
                    }
                }
            }

            // Reached when no entry's Fs matches fs by ElementId.
            return null;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public BeamViewModel GetBeamViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Beam> uiPaint, FamilySymbol fs)
        {
            // Beam type-only view; unlike the floor, no instance is unbound here.
            BeamViewModel result = InitBeamViewModel(uiApp, window, uiPaint, fs);

            // Hoist product data is always set with false on this type-only path.
            result.SetHoistProductData(false);

            // Rotation reset to 0 degrees, followed by a paint only when a symbol entry exists.
            result.UIPaint?.SetRotate(0);
            if (result.FamilySymbolEnt != null)
            {
                result.UIPaint?.Paint(result.FamilySymbolEnt, result.FamilySymbolEnt.ShowMode);
            }
            return result;
        }


        /// <summary>
        /// 获取指定指针对应的ViewModel对象-构件管理器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public BeamViewModel GetBeamViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Beam> uiPaint, FamilyInstance fi, BeePCComponentCreator beamAttachedCreator)
        {
            // Instance path: fi is dereferenced below, so a placed beam instance is expected.
            BeamViewModel viewModel = InitBeamViewModel(uiApp, window, uiPaint, fi?.Symbol);
            // SelectedFi is set, but the symbol entry is not bound to fi on this path.
            viewModel.SelectedFi = fi;

            // Attached entries are rebuilt from scratch from the first sub-component whose Name is
            // in BeamSelectionFilter.SubNames, using beamAttachedCreator's creators.
            viewModel.FamilySymbolEnt.ClearAttached();
            BeePCComponentCreator.GetAllComponentEntsFormPC(
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => BeamSelectionFilter.SubNames.Contains(p.Name)),
                viewModel.FamilySymbolEnt,
                beamAttachedCreator.ComponentCreators).ForEach(p => viewModel.FamilySymbolEnt.AddAttached(p));

            // Rotation from HandOrientation in degrees, set before painting.
            viewModel.UIPaint?.SetRotate(fi.HandOrientation.AngleOnPlaneTo(XYZ.BasisX, XYZ.BasisZ) * 180.0 / Math.PI);
            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);
            return viewModel;
        }

        /// <summary>
        /// 初始化或获取梁的数据-构件管理器条件下
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="window"></param>
        /// <param name="uiPaint"></param>
        /// <param name="fs"></param>
        /// <param name="isToChangeFs"></param>
        /// <returns></returns>
        private BeamViewModel InitBeamViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Beam> uiPaint, FamilySymbol fs, bool isToChangeFs = true)
        {
            // Same lookup and rebuild rules as InitFloorViewModel, using beamTuples and
            // BeamSelectionFilter.Names.
            BeamViewModel viewModel = null;
            foreach (var item in beamTuples)
            {
                if (item.Item1.IsValidObject)
                {
                    if (Document.GetDocumentVersion(uiApp.ActiveUIDocument.Document).VersionGUID == Document.GetDocumentVersion(item.Item1).VersionGUID)
                    {
                        viewModel = item.Item2;
                        break;
                    }
                }
            }
            if (viewModel == null ||
               new FilteredElementCollector(uiApp.ActiveUIDocument.Document)
               .OfClass(typeof(Family))
               .FirstOrDefault(p => BeamSelectionFilter.Names.Contains(p.Name)) == null)
            {
                if (viewModel != null)
                {
                    RemoveViewModel(viewModel);
                }
                viewModel = new BeamViewModel(uiApp, window, uiPaint);
                beamTuples.Add(new Tuple<Document, BeamViewModel>(uiApp.ActiveUIDocument.Document, viewModel));
            }
            else
            {
                // Null arguments keep the model's existing window and painter.
                if (window != null) { viewModel.Window = window; }
                if (uiPaint != null) { viewModel.UIPaint = uiPaint; }
            }
            viewModel.RemoveNonValidObject();
            if ((fs != null) && isToChangeFs)
            {
                viewModel.SetFamilySymbol(fs);
            }
            return viewModel;
        }

        #endregion

        #region 楼梯

        /// <summary>
        /// 获取指定族类型族符号容器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public StairFamilySymbolEnt GetStairFamilySymbolEnt(UIApplication uiApp, FamilySymbol fs)
        {
            // A null type returns null before any stair cache lookup.
            if (fs == null)
            {
                return null;
            }

            // The symbol is not switched; the nested FamilyEnts are searched by ElementId.
            StairViewModel viewModel = InitStairViewModel(uiApp, null, null, fs, false);
            foreach (var item in viewModel.FamilyEnts)
            {
                foreach (var sItem in item)
                {
                    if (sItem.Fs.Id == fs.Id)
                    {
                        return sItem;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public StairViewModel GetStairViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Stair> uiPaint, FamilySymbol fs)
        {
            // Stair type-only view: no instance unbinding and no product data step, just rotation
            // reset to 0 and a paint when a symbol entry exists.
            StairViewModel result = InitStairViewModel(uiApp, window, uiPaint, fs);
            result.UIPaint?.SetRotate(0);
            if (result.FamilySymbolEnt != null)
            {
                result.UIPaint?.Paint(result.FamilySymbolEnt, result.FamilySymbolEnt.ShowMode);
            }
            return result;
        }


        /// <summary>
        /// 获取指定指针对应的ViewModel对象-构件管理器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public StairViewModel GetStairViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Stair> uiPaint, FamilyInstance fi, BeePCComponentCreator stairAttachedCreator)
        {
            // Instance path; fi is dereferenced below, so a placed stair instance is expected.
            StairViewModel viewModel = InitStairViewModel(uiApp, window, uiPaint, fi?.Symbol);
            viewModel.SelectedFi = fi;

            // Attached entries are cleared and refilled from the first sub-component whose Name is
            // in StairSelectionFilter.SubNames, using stairAttachedCreator's creators.
            viewModel.FamilySymbolEnt.ClearAttached();
            BeePCComponentCreator.GetAllComponentEntsFormPC(
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => StairSelectionFilter.SubNames.Contains(p.Name)),
                viewModel.FamilySymbolEnt,
                stairAttachedCreator.ComponentCreators).ForEach(p => viewModel.FamilySymbolEnt.AddAttached(p));

            // Rotation in degrees from HandOrientation, applied before painting.
            viewModel.UIPaint?.SetRotate(fi.HandOrientation.AngleOnPlaneTo(XYZ.BasisX, XYZ.BasisZ) * 180.0 / Math.PI);
            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);
            return viewModel;
        }

        /// <summary>
        /// 初始化或获取楼梯的数据-构件管理器条件下
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="window"></param>
        /// <param name="uiPaint"></param>
        /// <param name="fs"></param>
        /// <param name="isToChangeFs"></param>
        /// <returns></returns>
        private StairViewModel InitStairViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Stair> uiPaint, FamilySymbol fs, bool isToChangeFs = true)
        {
            // Same lookup and rebuild rules as InitFloorViewModel, using stairTuples and
            // StairSelectionFilter.Names.
            StairViewModel viewModel = null;
            foreach (var item in stairTuples)
            {
                if (item.Item1.IsValidObject)
                {
                    if (Document.GetDocumentVersion(uiApp.ActiveUIDocument.Document).VersionGUID == Document.GetDocumentVersion(item.Item1).VersionGUID)
                    {
                        viewModel = item.Item2;
                        break;
                    }
                }
            }
            if (viewModel == null ||
            new FilteredElementCollector(uiApp.ActiveUIDocument.Document)
            .OfClass(typeof(Family))
            .FirstOrDefault(p => StairSelectionFilter.Names.Contains(p.Name)) == null)
            {
                if (viewModel != null)
                {
                    RemoveViewModel(viewModel);
                }
                viewModel = new StairViewModel(uiApp, window, uiPaint);
                stairTuples.Add(new Tuple<Document, StairViewModel>(uiApp.ActiveUIDocument.Document, viewModel));
            }
            else
            {
                if (window != null) { viewModel.Window = window; }
                if (uiPaint != null) { viewModel.UIPaint = uiPaint; }
            }
            viewModel.RemoveNonValidObject();
            if ((fs != null) && isToChangeFs)
            {
                viewModel.SetFamilySymbol(fs);
            }
            return viewModel;
        }

        #endregion

        #region 框架柱

        /// <summary>
        /// 获取指定族类型族符号容器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public ColumnFamilySymbolEnt GetColumnFamilySymbolEnt(UIApplication uiApp, FamilySymbol fs)
        {
            // A null type returns null before any column cache lookup.
            if (fs == null)
            {
                return null;
            }

            // The symbol is not switched; only the grouped FamilyEnts are searched.
            ColumnViewModel viewModel = InitColumnViewModel(uiApp, null, null, fs, false);
            foreach (var item in viewModel.FamilyEnts)
            {
                foreach (var sItem in item)
                {
                    if (sItem.Fs.Id == fs.Id)
                    {
                        return sItem;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象-构件管理器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public ColumnViewModel GetColumnViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Column> uiPaint, FamilyInstance fi, BeePCComponentCreator stairAttachedCreator)
        {
            // Instance path; the symbol entry is not bound to fi and no rotation is set, so the
            // painter keeps the rotation from its previous use.
            ColumnViewModel viewModel = InitColumnViewModel(uiApp, window, uiPaint, fi?.Symbol);
            viewModel.SelectedFi = fi;

            // Attached entries are rebuilt from the first sub-component whose Name is in
            // ColumnSelectionFilter.SubNames, using the creators of the passed creator.
            viewModel.FamilySymbolEnt.ClearAttached();
            BeePCComponentCreator.GetAllComponentEntsFormPC(
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => ColumnSelectionFilter.SubNames.Contains(p.Name)),
                viewModel.FamilySymbolEnt,
                stairAttachedCreator.ComponentCreators).ForEach(p => viewModel.FamilySymbolEnt.AddAttached(p));

            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);
            return viewModel;
        }


        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public ColumnViewModel GetColumnViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Column> uiPaint, FamilySymbol fs, bool isToCheckFactoryProduct)
        {
            // isToCheckFactoryProduct is passed as isToChangeFs, so with false the current symbol
            // stays selected even when fs is non-null.
            ColumnViewModel result = InitColumnViewModel(uiApp, window, uiPaint, fs, isToCheckFactoryProduct);

            // Sleeve and hoist product data both receive the same flag.
            result.SetSleeveProductData(isToCheckFactoryProduct);
            result.SetHoistProductData(isToCheckFactoryProduct);

            // Rotation is reset to 0 on both branches of the flag.
            result.UIPaint?.SetRotate(0);

            // Only with the flag set and a symbol entry present are the rule adjustment and the
            // paint run; with false this method does not repaint.
            if ((result.FamilySymbolEnt != null) && isToCheckFactoryProduct)
            {
                // Runs before Paint, so the paint sees whatever state the adjustment leaves.
                result.FamilySymbolEnt.AdjustToRule_AfterInit();
                result.UIPaint?.Paint(result.FamilySymbolEnt, result.FamilySymbolEnt.ShowMode);
            }

            return result;
        }

        /// <summary>
        /// 初始化或获取框架柱的数据-构件管理器条件下
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="window"></param>
        /// <param name="uiPaint"></param>
        /// <param name="fs"></param>
        /// <param name="isToChangeFs"></param>
        /// <returns></returns>
        private ColumnViewModel InitColumnViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Column> uiPaint, FamilySymbol fs, bool isToChangeFs = true)
        {
            // Same lookup and rebuild rules as InitFloorViewModel, using columnTuples and
            // ColumnSelectionFilter.Names.
            ColumnViewModel viewModel = null;
            foreach (var item in columnTuples)
            {
                if (item.Item1.IsValidObject)
                {
                    if (Document.GetDocumentVersion(uiApp.ActiveUIDocument.Document).VersionGUID == Document.GetDocumentVersion(item.Item1).VersionGUID)
                    {
                        viewModel = item.Item2;
                        break;
                    }
                }
            }
            if (viewModel == null ||
                new FilteredElementCollector(uiApp.ActiveUIDocument.Document)
                .OfClass(typeof(Family))
                .FirstOrDefault(p => ColumnSelectionFilter.Names.Contains(p.Name)) == null)
            {
                if (viewModel != null)
                {
                    RemoveViewModel(viewModel);
                }
                viewModel = new ColumnViewModel(uiApp, window, uiPaint);
                columnTuples.Add(new Tuple<Document, ColumnViewModel>(uiApp.ActiveUIDocument.Document, viewModel));
            }
            else
            {
                // Null arguments keep the model's existing window and painter.
                if (window != null) { viewModel.Window = window; }
                if (uiPaint != null) { viewModel.UIPaint = uiPaint; }
            }
            viewModel.RemoveNonValidObject();
            if ((fs != null) && isToChangeFs)
            {
                viewModel.SetFamilySymbol(fs);
            }
            return viewModel;
        }

        #endregion

        #region 墙

        /// <summary>
        /// 获取指定族类型族符号容器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public WallFamilySymbolEnt GetWallFamilySymbolEnt(UIApplication uiApp, FamilySymbol fs)
        {
            // A null type returns null before any wall cache lookup.
            if (fs == null)
            {
                return null;
            }

            // The symbol is not switched; the nested FamilyEnts are searched by ElementId.
            WallViewModel viewModel = InitWallViewModel(uiApp, null, null, fs, false);
            foreach (var item in viewModel.FamilyEnts)
            {
                foreach (var sItem in item)
                {
                    if (sItem.Fs.Id == fs.Id)
                    {
                        return sItem;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// 获取指定指针对应的ViewModel对象-构件管理器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public WallViewModel GetWallViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Wall> uiPaint, FamilyInstance fi, BeePCComponentManager beePCComponentManager)
        {
            // Instance path; the symbol entry is not bound to fi and no rotation is set before
            // painting.
            WallViewModel viewModel = InitWallViewModel(uiApp, window, uiPaint, fi?.Symbol);
            viewModel.SelectedFi = fi;

            // SetComponent receives the first sub-component whose Name is in
            // WallSelectionFilter.SubNames, or null when none matches.
            beePCComponentManager.SetComponent(
                viewModel.FamilySymbolEnt,
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => WallSelectionFilter.SubNames.Contains(p.Name)));

            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);
            return viewModel;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public WallViewModel GetWallViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Wall> uiPaint, FamilySymbol fs, bool isToCheckFactoryProduct)
        {
            // As in the column method, the flag also decides whether fs becomes the current
            // symbol.
            WallViewModel result = InitWallViewModel(uiApp, window, uiPaint, fs, isToCheckFactoryProduct);
            result.SetSleeveProductData(isToCheckFactoryProduct);
            result.SetHoistProductData(isToCheckFactoryProduct);

            // Rotation is reset to 0 regardless of the flag.
            result.UIPaint?.SetRotate(0);

            // Rule adjustment and painting happen only when the flag is set and a symbol entry
            // exists.
            if ((result.FamilySymbolEnt != null) && isToCheckFactoryProduct)
            {
                result.FamilySymbolEnt.AdjustToRule_AfterInit();
                result.UIPaint?.Paint(result.FamilySymbolEnt, result.FamilySymbolEnt.ShowMode);
            }

            return result;
        }

        /// <summary>
        /// 初始化或获取墙的数据-构件管理器条件下
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="window"></param>
        /// <param name="uiPaint"></param>
        /// <param name="fs"></param>
        /// <param name="isToChangeFs"></param>
        /// <returns></returns>
        private WallViewModel InitWallViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Wall> uiPaint, FamilySymbol fs, bool isToChangeFs = true)
        {
            // Same lookup and rebuild rules as InitFloorViewModel, using wallTuples and
            // WallSelectionFilter.Names.
            WallViewModel viewModel = null;
            foreach (var item in wallTuples)
            {
                if (item.Item1.IsValidObject)
                {
                    if (Document.GetDocumentVersion(uiApp.ActiveUIDocument.Document).VersionGUID == Document.GetDocumentVersion(item.Item1).VersionGUID)
                    {
                        viewModel = item.Item2;
                        break;
                    }
                }
            }
            if (viewModel == null ||
                new FilteredElementCollector(uiApp.ActiveUIDocument.Document)
                .OfClass(typeof(Family))
                .FirstOrDefault(p => WallSelectionFilter.Names.Contains(p.Name)) == null)
            {
                if (viewModel != null)
                {
                    RemoveViewModel(viewModel);
                }
                viewModel = new WallViewModel(uiApp, window, uiPaint);
                wallTuples.Add(new Tuple<Document, WallViewModel>(uiApp.ActiveUIDocument.Document, viewModel));
            }
            else
            {
                if (window != null) { viewModel.Window = window; }
                if (uiPaint != null) { viewModel.UIPaint = uiPaint; }
            }
            viewModel.RemoveNonValidObject();
            if ((fs != null) && isToChangeFs)
            {
                viewModel.SetFamilySymbol(fs);
            }
            return viewModel;
        }
        #endregion

        #region 外墙
        /// <summary>
        /// 获取指定族类型族符号容器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public ExteriorWallFamilySymbolEnt GetExteriorWallFamilySymbolEnt(UIApplication uiApp, FamilySymbol fs)
        {
            // A null type returns null before any exterior wall cache lookup.
            if (fs == null)
            {
                return null;
            }

            // The symbol is not switched; only the grouped FamilyEnts are read.
            ExteriorWallViewModel viewModel = InitExteriorWallViewModel(uiApp, null, null, fs, false);
            foreach (var item in viewModel.FamilyEnts)
            {
                foreach (var sItem in item)
                {
                    if (sItem.Fs.Id == fs.Id)
                    {
                        return sItem;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象-构件管理器
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public ExteriorWallViewModel GetExteriorWallViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Wall> uiPaint, FamilyInstance fi, BeePCComponentManager beePCComponentManager)
        {
            // Instance path; fi is dereferenced below, so a placed exterior wall instance is
            // expected.
            ExteriorWallViewModel viewModel = InitExteriorWallViewModel(uiApp, window, uiPaint, fi?.Symbol);
            viewModel.SelectedFi = fi;

            // Unlike the plain wall path, the symbol entry is bound to the instance before
            // SetComponent runs.
            viewModel.FamilySymbolEnt.SetFamilyInstance(fi);

            // The sub-component is the first nested instance whose Name is in
            // ExteriorWallSelectionFilter.SubNames, or null.
            beePCComponentManager.SetComponent(
                viewModel.FamilySymbolEnt,
                fi.GetSubComponentIds()
                .Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => ExteriorWallSelectionFilter.SubNames.Contains(p.Name)));

            // No rotation is set on this path, so the painter keeps its previous rotation.
            viewModel.UIPaint?.Paint(viewModel.FamilySymbolEnt, viewModel.FamilySymbolEnt.ShowMode);

            return viewModel;
        }

        /// <summary>
        /// 获取指定指针对应的ViewModel对象
        /// </summary>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        public ExteriorWallViewModel GetExteriorWallViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Wall> uiPaint, FamilySymbol fs, bool isToCheckFactoryProduct)
        {
            // The flag both gates the symbol change and is passed to the sleeve and hoist data
            // steps.
            ExteriorWallViewModel result = InitExteriorWallViewModel(uiApp, window, uiPaint, fs, isToCheckFactoryProduct);
            result.SetSleeveProductData(isToCheckFactoryProduct);
            result.SetHoistProductData(isToCheckFactoryProduct);

            result.UIPaint?.SetRotate(0);

            // Rule adjustment and paint only when the flag is set and a symbol entry exists.
            if ((result.FamilySymbolEnt != null) && isToCheckFactoryProduct)
            {
                result.FamilySymbolEnt.AdjustToRule_AfterInit();
                result.UIPaint?.Paint(result.FamilySymbolEnt, result.FamilySymbolEnt.ShowMode);
            }

            return result;
        }

        /// <summary>
        /// 初始化或获取墙的数据-构件管理器条件下
        /// </summary>
        /// <param name="uiApp"></param>
        /// <param name="window"></param>
        /// <param name="uiPaint"></param>
        /// <param name="fs"></param>
        /// <param name="isToChangeFs"></param>
        /// <returns></returns>
        private ExteriorWallViewModel InitExteriorWallViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Wall> uiPaint, FamilySymbol fs, bool isToChangeFs = true)
        {
            // Same lookup and rebuild rules as InitFloorViewModel, using exteriorWallTuples and
            // ExteriorWallSelectionFilter.Names.
            ExteriorWallViewModel viewModel = null;
            foreach (var item in exteriorWallTuples)
            {
                if (item.Item1.IsValidObject)
                {
                    if (Document.GetDocumentVersion(uiApp.ActiveUIDocument.Document).VersionGUID == Document.GetDocumentVersion(item.Item1).VersionGUID)
                    {
                        viewModel = item.Item2;
                        break;
                    }
                }
            }
            if (viewModel == null ||
                new FilteredElementCollector(uiApp.ActiveUIDocument.Document)
                .OfClass(typeof(Family))
                .FirstOrDefault(p => ExteriorWallSelectionFilter.Names.Contains(p.Name)) == null)
            {
                if (viewModel != null)
                {
                    RemoveViewModel(viewModel);
                }
                // The model is constructed with a null window and the window is then assigned
                // through the Window property, so the property setter runs for the new model, even
                // when window is null.
                viewModel = new ExteriorWallViewModel(uiApp, null, uiPaint);
                viewModel.Window = window;
                exteriorWallTuples.Add(new Tuple<Document, ExteriorWallViewModel>(uiApp.ActiveUIDocument.Document, viewModel));
            }
            else
            {
                // On reuse, null arguments keep the existing window and painter.
                if (window != null) { viewModel.Window = window; }
                if (uiPaint != null) { viewModel.UIPaint = uiPaint; }
            }
            viewModel.RemoveNonValidObject();
            if ((fs != null) && isToChangeFs)
            {
                viewModel.SetFamilySymbol(fs);
            }
            return viewModel;
        }
        #endregion

        /// <summary>
        /// 判断是否为预制构件族实例
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public bool IsBeePCFamilyInstance(FamilyInstance fi)
        {
            // Checks the family name of the instance's type against PCSelectionFilter.Names; fi
            // and its Symbol must be non-null.
            return PCSelectionFilter.Names.Contains(fi.Symbol.FamilyName);
        }

        /// <summary>
        /// 判断是否为预制构件族实例
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public bool IsBeePCElement(Element element)
        {
            // Tried in order instance, symbol, family, each compared by family name; example: a
            // Family whose Name is listed returns true, while any other element type returns
            // false.
            if (element is FamilyInstance)
            {
                return PCSelectionFilter.Names.Contains((element as FamilyInstance).Symbol.FamilyName);
            }
            if (element is FamilySymbol)
            {
                return PCSelectionFilter.Names.Contains((element as FamilySymbol).FamilyName);
            }
            if (element is Family)
            {
                return PCSelectionFilter.Names.Contains((element as Family).Name);
            }
            return false;
        }

        /// <summary>
        /// 移除ViewModelTuple中不会用到的ViewModel
        /// </summary>
        /// <param name="viewModel"></param>
        public void RemoveViewModel(IBeePCViewModel viewModel)
        {
            // The caller passes only the interface, so all seven lists are scanned; == compares
            // references, and at most the first matching pair in each list is removed. A model
            // that is not cached leaves every list unchanged.
            var temp1 = floorTuples.FirstOrDefault(p => p.Item2 == viewModel);
            if (temp1 != null)
            {
                floorTuples.Remove(temp1);
            }
            var temp2 = beamTuples.FirstOrDefault(p => p.Item2 == viewModel);
            if (temp2 != null)
            {
                beamTuples.Remove(temp2);
            }
            var temp3 = stairTuples.FirstOrDefault(p => p.Item2 == viewModel);
            if (temp3 != null)
            {
                stairTuples.Remove(temp3);
            }
            var temp4 = balconyFloorTuples.FirstOrDefault(p => p.Item2 == viewModel);
            if (temp4 != null)
            {
                balconyFloorTuples.Remove(temp4);
            }
            var temp5 = columnTuples.FirstOrDefault(p => p.Item2 == viewModel);
            if (temp5 != null)
            {
                columnTuples.Remove(temp5);
            }
            var temp6 = wallTuples.FirstOrDefault(p => p.Item2 == viewModel);
            if (temp6 != null)
            {
                wallTuples.Remove(temp6);
            }
            var temp7 = exteriorWallTuples.FirstOrDefault(p => p.Item2 == viewModel);
            if (temp7 != null)
            {
                exteriorWallTuples.Remove(temp7);
            }
        }
    }
}
