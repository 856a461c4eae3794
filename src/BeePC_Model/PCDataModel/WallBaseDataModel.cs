/*
 * Wraps a Revit wall family instance and its symbol description as a precast component model,
 * exposing its bounding box, direction vectors, dimensions, center line and hoist data. Two walls
 * are compared by symbol type and then by matching their reinforcement entries one by one. The
 * symbol description passed to the constructor is kept in _wallViewData, which the rebar lookups
 * use to map between rebar ids and flag texts. SameColumnCap is a plain pair of a diameter and a
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_BaseModel.CommonModel;
using BeePC_BaseModel.CommonInterface.Serial;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_Model.PCDataModel.Interface;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// Holds one diameter with how many bars of it occur; it carries no behaviour beyond its two
    /// settable values.
    /// </summary>
    public class SameColumnCap 
    {
        /// <summary>
        /// 直径
        /// </summary>
        public int Dia
        {
            get; set;
        }
        /// <summary>
        /// 数量
        /// </summary>
        public int Count
        {
            get; set;
        }
    }   

    public class WallBaseDataModel : PCBaseModel, IPCSerialNum<WallBaseDataModel>, BeePC_BaseModel.CommonInterface.Serial.IOrderpcData
    {
        public BeePC_BaseModel.CommonModel.ModelBoundBox WallBoundBox
        {
            get
            {
                return _boundBox;
            }
        }

        /// <summary>
        /// 构件x方向向量
        /// </summary>
        public XYZ VecX
        {
            get { return _vecX; }
        }
        /// <summary>
        /// 构件y方向向量
        /// </summary>
        public XYZ VecY
        {
            get { return _vecY; }
        }
        public ElementId EleId
        {
            get
            {
                return _eleID;
            }
        }
        /// <summary>
        /// 构件的宽
        /// </summary>
        public double WallWidth
        {
            get { return _dwidth; }
        }
        /// <summary>
        /// 构件的长度
        /// </summary>
        public double WallLength
        {
            get { return _dlength; }
        }
        /// <summary>
        /// 构件的高度
        /// </summary>
        public double WallHeight
        {
            get { return _dheight; }
        }
        /// <summary>
        /// Set once in the constructor; the rebar lookups below test its runtime type to decide
        /// which flag list to search.
        /// </summary>
        protected BeePC_Model.ParamModel.WallFamilySymbolEnt _wallViewData;

        public virtual string DHRebarLevel
        {
            get;
        }
        public virtual double DHDiameter
        {
            get;
        }

        /// <summary>
        /// Exposed read-only through DDType and MJCount.
        /// </summary>
        protected int _hoistType;
        protected int _hoistCount;

        public virtual List<HoistModel> LsHoist
        { get;  }

        /// <summary>
        /// The base constructor receives FMode.WallFamily, and the symbol description is also
        /// stored locally so this class can reach the door and unholed variants directly.
        /// </summary>
        public WallBaseDataModel(FamilyInstance instance, WallFamilySymbolEnt wallViewModel)
            : base(instance, FMode.WallFamily, wallViewModel)
        {
            _wallViewData = wallViewModel;
        }

        #region 需要的接口
        public Bound XYBound
        {
            get { return art; }
        }

        public string GjName
        {
            get
            {
                return GJName;
            }
        }

        public ElementId PCEleId
        {
            get
            {
                return _eleID;
            }
        }

        public Line CenLine
        {
            get;
            protected set;
        }
        public XYZ CenterP
        {
            get
            {
                // Evaluates the normalized midpoint of CenLine, so a line from (0,0,0) to (10,0,0)
                // gives (5,0,0); reading this before CenLine is assigned throws a
                // NullReferenceException.
                return CenLine.Evaluate(0.5, true);
            }
        }
        public int MJCount
        {
            get
            {
                return _hoistCount;
            }
        }
        public int DDType
        {
            get
            {
                return _hoistType;
            }
        }

        /// <summary>
        /// Always -1 for every instance, as is MJCount1 below.
        /// </summary>
        public int DDType1
        {
            get
            {
                return -1;
            }
        }
        public int MJCount1
        {
            get
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns false whenever the symbol type ids differ. With the same type but different
        /// reinforcement counts it also returns false, since isSame starts false and is only set
        /// inside the count check.
        /// </summary>
        public bool Compare(WallBaseDataModel Model)
        {
            if (Model.SymbolTypeID() == SymbolTypeID())
            {
                bool isSame = false;
                // The lists are compared only when their counts are equal, so differing lengths
                // leave isSame false.
                if (Model.FsGj.Count == FsGj.Count)
                {
                  
                    int sameCout = 0;
                    // Each entry of Model.FsGj counts once if any entry of FsGj matches it, but
                    // one FsGj entry may serve several, so with Model [A, A] and this [A, B] the
                    // count reaches 2 and the result is true.
                    foreach (var sourceFs in Model.FsGj)
                    {
                        foreach (var fs in FsGj)
                        {       
                            if (sourceFs.Compare(fs))
                            {
                                sameCout++;
                                break;
                               
                            }
                        }
                    }
                    if (sameCout == Model.FsGj.Count)
                        isSame = true;
                    else
                        isSame = false;
                }
                return isSame;
            }
            else
                return false;
        }
        protected override string FindRebarName(int id)
        {
           
            // Only the door and unholed symbol variants are searched; any other variant falls
            // through to the empty string.
            if (_wallViewData is WallFamilySymbolEnt_Door)
            {
                // Returns the text of the first flag whose RelationIds contains the id.
                var v1 = (_wallViewData as WallFamilySymbolEnt_Door).GetRebarFlags_All().FirstOrDefault(x => x.RelationIds.Contains(id));
                if (v1 != null)
                    return v1.Text;
            }
            else if (_wallViewData is WallFamilySymbolEnt_UnHole)
            {
                var v1 = (_wallViewData as WallFamilySymbolEnt_UnHole).GetRebarFlags_All().FirstOrDefault(x => x.RelationIds.Contains(id));
                if (v1 != null)
                    return v1.Text;
            }

            return "";
        }

        protected List<IBeePCChild_HaveID> FindAllRebarByName(string name)
        {
            if(_wallViewData is WallFamilySymbolEnt_Door)
            {
                var cv = _wallViewData as WallFamilySymbolEnt_Door;
                // Only the first flag with exactly this text is used, and every rebar whose ID
                // appears in that flag's RelationIds is returned.
                var rebarflag = cv.GetRebarFlags_All().FirstOrDefault(x => x.Text == name);
                if (rebarflag != null)
                    return cv.GetRebars_All().ToList().FindAll(x => rebarflag.RelationIds.Contains(x.ID));
            }
            // Null, not an empty list, is returned for non-door symbols or when no flag has the
            // name, so callers must check for null.
            return null;
        }

        public virtual List<SleeveInfo> Sleeves
        {
            get;
        }
        #endregion
    }
}
